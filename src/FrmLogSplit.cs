/*
 * Splits a text log into files according to several substring keys. Four TextFileMatchControl rows
 * are stacked in groupBox1, and choosing a source file gives each row that path through
 * SetMainFile. Run reads the source, normalises every line and tests it for hex content. Lines
 * that fail go to the "_Corrupted" file. Lines that pass go to every row whose key they contain,
 * or to the "_NoMatch" file if none accepts them. Each row's collected lines are then written to
 * its main file, split into numbered parts when a line limit is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
	public partial class FrmLogSplit : Form
	{
		List<TextFileMatchControl> FileMatchControls = new List<TextFileMatchControl>();
		public FrmLogSplit()
		{
			InitializeComponent();
			for (int i = 0; i < 4; ++i)
			{
				TextFileMatchControl MatchControl = new TextFileMatchControl(i);
				// Rows stack downwards at y = i * Height + 15, so row 2 sits two row heights below
				// row 0.
				MatchControl.Location = new Point(10, i * MatchControl.Height + 15);
				FileMatchControls.Add(MatchControl);
			}

			foreach (var control in FileMatchControls)
			{
				groupBox1.Controls.Add(control);
			}
		}

		private void FrmLogSplit_Load(object sender, EventArgs e)
		{

		}

		private void btnOpenUpdateDirectory_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog() != DialogResult.OK)
				return;
			tbxFilePathSource.Text = openFileDialog.FileName;
			// Output paths are the source path plus a suffix, e.g. "a.log" gives "a.log_NoMatch"
			// and "a.log_Corrupted".
			tbxFilePathDestMisc.Text = tbxFilePathSource.Text + "_NoMatch";
			tbxFilePathCorrupted.Text = tbxFilePathSource.Text + "_Corrupted";
			foreach (var control in FileMatchControls)
			{
				control.SetMainFile(tbxFilePathSource.Text);
			}
		}

		private void btnOpenUpdateDirectoryCorrupted_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog() != DialogResult.OK)
				return;
			tbxFilePathCorrupted.Text = openFileDialog.FileName;
			foreach (var control in FileMatchControls)
			{
				control.SetMainFile(tbxFilePathSource.Text);
			}
		}

		private void btnOpenUpdateDirectoryRest_Click(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// Matching runs on the full line, with only the last column removed, while the hex check
		/// uses a reduced copy.
		/// </summary>
		private void btnRun_Click(object sender, EventArgs e)
		{
			try
			{
				Dictionary<string, TextFileMatchControl> matches = new Dictionary<string, TextFileMatchControl>();

				bool shouldRemoveLastTab = cbxRemoveLastTab.Checked;
				foreach (var control in FileMatchControls)
				{
					// Only rows that pass IsValid join the run, keyed by Matching(); two valid
					// rows with the same key make Add throw, so no file is written.
					control.PrepareRun();
					if (control.IsValid())
						matches.Add(control.Matching(), control);
				}
				List<string> lines = File.ReadAllLines(tbxFilePathSource.Text).ToList();
				var notMatch = new StringBuilder();
				var notRegEx = new StringBuilder();

				foreach (var line in lines)
				{
					bool matchFound = false;
					string PreLine;
					// A line with no space (a blank line too) has no last column to remove.
					if (shouldRemoveLastTab && line.Trim().Contains(' '))
						PreLine = line.Substring(0, line.Trim().LastIndexOf(' '));
					else
						PreLine = line;
					PreLine = PreLine.Replace(" ", "");
					// Drops the last 15 characters of the space-free text, e.g. 40 characters
					// become 25.
					if (PreLine.Length >= 16)
						PreLine = PreLine.Substring(0, PreLine.Length - 15);
					PreLine = PreLine.Replace("@h", "");
					PreLine = PreLine.Replace("@f", "");
					PreLine = PreLine.Replace("-", "");
					PreLine = PreLine.Replace(":", "");
					// Then drops the first 26 characters; at exactly 26 the remainder is empty.
					if (PreLine.Length >= 26)
						PreLine = PreLine.Substring(26, PreLine.Length - 26);
					// The pattern needs at least one uppercase hex digit, so an empty remainder or
					// lowercase hex goes to the corrupted output.
					if (Regex.IsMatch(PreLine, "^[0-9A-F]+$"))
					{
						{
							string cutLine = line;
							if (shouldRemoveLastTab && line.Trim().Contains(' '))
								cutLine = line.Substring(0, line.Trim().LastIndexOf(' '));

							foreach (var match in matches)
							{
								// A line can go to several rows; it counts as matched only if at
								// least one AddText returns true.
								if (cutLine.Contains(match.Key))
								{
									if (match.Value.AddText(cutLine))
										matchFound = true;
								}
							}
							if (!matchFound)
								notMatch.AppendLine(cutLine);
						}
					}
					else
						notRegEx.AppendLine(line);

				}
				File.WriteAllText(tbxFilePathDestMisc.Text, notMatch.ToString());
				File.WriteAllText(tbxFilePathCorrupted.Text, notRegEx.ToString());

				int maxFileLength = (int)nudFileLength.Value;
				foreach (var exactMatch in matches)
				{
					// The name is split at the extension of the file name, and parts are named like
					// "logP0000000002.txt"; a name with no extension gives "logP0000000002".
					string filename = Path.Combine(Path.GetDirectoryName(exactMatch.Value.GetMainFile()), Path.GetFileNameWithoutExtension(exactMatch.Value.GetMainFile()));
					string extension = Path.GetExtension(exactMatch.Value.GetMainFile());
					StringBuilder sb = new StringBuilder();
					var matchResult = exactMatch.Value.getResult();
					// A limit of 0, or no more lines than the limit, writes a single file at the
					// row's main path.
					if (nudFileLength.Value < 1 || matchResult.Count <= maxFileLength)
					{
						matchResult.ForEach(l => sb.AppendLine(l));
						File.WriteAllText(exactMatch.Value.GetMainFile(), sb.ToString());
					}
					else
					{
						// Part count is Count / max + 1, e.g. 25 lines at 10 give parts of 10, 10
						// and 5; 20 lines give a third, empty part.
						for (int j = 0; j < matchResult.Count / maxFileLength + 1; ++j)
						{
							sb = new StringBuilder();
							if (j == matchResult.Count / maxFileLength)
								matchResult.GetRange(maxFileLength * j, matchResult.Count - maxFileLength * j).ForEach(l => sb.AppendLine(l));
							else
								matchResult.GetRange(maxFileLength * j, maxFileLength).ForEach(l => sb.AppendLine(l));
							File.WriteAllText(filename + string.Format("P{0:D10}{1}", j, extension), sb.ToString());
						}
					}
				}
				MessageBox.Show("done");
			}
			catch (Exception ex)
			{
				// Any failure, such as a missing path, is shown here; files already written stay
				// on disk.
				MessageBox.Show(ex.ToString());
			}
		}

		private void tbxFilePathSource_TextChanged(object sender, EventArgs e)
		{

		}

		private void label1_Click(object sender, EventArgs e)
		{

		}
	}
}
