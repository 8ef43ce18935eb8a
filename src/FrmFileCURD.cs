using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    /// <summary>
    /// The toolbox's own files in %APPDATA%\Genesis: listed, opened and edited as text, created,
    /// saved or deleted.
    /// </summary>
    public partial class FrmFileCURD : Form
    {
        private readonly string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Genesis");

        public FrmFileCURD()
        {
            InitializeComponent();
            ListFiles();
        }

        private void ListFiles()
        {
            lbxFiles.Items.Clear();
            txtContent.Text = "";
            if (Directory.Exists(folder))
            {
                lbxFiles.Items.AddRange(Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray());
            }
        }

        private string SelectedFile => lbxFiles.SelectedItem == null ? null : Path.Combine(folder, (string)lbxFiles.SelectedItem);

        private void lbxFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtContent.Text = SelectedFile == null ? "" : File.ReadAllText(SelectedFile);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SelectedFile != null)
            {
                File.WriteAllText(SelectedFile, txtContent.Text);
                return;
            }
            // With no file selected, Save creates a file of the name given in the folder.
            using (var dialog = new SaveFileDialog { InitialDirectory = folder })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    var name = Path.GetFileName(dialog.FileName);
                    Directory.CreateDirectory(folder);
                    File.WriteAllText(Path.Combine(folder, name), txtContent.Text);
                    ListFiles();
                    lbxFiles.SelectedItem = name;
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (SelectedFile != null)
            {
                File.Delete(SelectedFile);
                ListFiles();
            }
        }
    }
}
