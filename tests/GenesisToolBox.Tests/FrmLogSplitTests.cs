/*
 * Runs the log-splitting form end to end on a log file in a new temporary folder. Intact lines
 * whose payload matches the one configured pattern go to a _Match0 file, other intact lines to the
 * _NoMatch file, and lines failing the intact check to the _Corrupted file. The second test also
 * drops a trailing column from the output and sets a part length, so matched lines land in
 * numbered part files beside the source.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Jaltelio.Common.Ui.GenesisToolBox;
using Xunit;

namespace GenesisToolBox.Tests
{
    public class FrmLogSplitTests
    {
        // 26 characters of header, the payload, then 15 characters that the intact check drops.
        private const string Header = "20240101120000 0123456789AB";
        private const string Trailer = " 000000000000000";

        /// <summary>
        /// Returns the source path and hands back its folder through dir; the default fileLength of
        /// 0 makes no parts, so the first test finds its output in source plus _Match0.
        /// </summary>
        private static string Run(bool removeLastTab, string[] lines, out string dir, int fileLength = 0)
        {
            // A dot in the folder's name too.
            dir = Path.Combine(Path.GetTempPath(), "logsplit." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var source = Path.Combine(dir, "log.txt");
            File.WriteAllLines(source, lines);
            using (var form = new FrmLogSplit())
            {
                FormDriver.Get<TextBox>(form, "tbxFilePathSource").Text = source;
                FormDriver.Get<TextBox>(form, "tbxFilePathDestMisc").Text = source + "_NoMatch";
                // The corrupted output is picked through its button.
                File.WriteAllText(source + "_Corrupted", "");
                // FormDriver answers the file dialog that this button opens with the given path,
                // which is created empty just before.
                FormDriver.Click(form, "btnOpenUpdateDirectoryCorrupted_Click", source + "_Corrupted");
                FormDriver.Get<CheckBox>(form, "cbxRemoveLastTab").Checked = removeLastTab;
                FormDriver.Get<NumericUpDown>(form, "nudFileLength").Value = fileLength;
                var matchControl = FormDriver.Get<List<TextFileMatchControl>>(form, "FileMatchControls")[0];
                matchControl.SetMainFile(source);
                FormDriver.Get<CheckBox>(matchControl, "checkBox1").Checked = true;
                FormDriver.Get<TextBox>(matchControl, "textBox1").Text = "AABB";
                // Success shows exactly one message box, "done"; any other or additional box fails
                // this assert.
                Assert.Equal(new[] { "done" }, FormDriver.Click(form, "btnRun_Click"));
            }
            return source;
        }

        [Fact]
        public void Run_SplitsIntactLinesByMatchAndCorruptedLinesApart()
        {
            var matched = Header + " @h AABBCC" + Trailer;
            var unmatched = Header + " @f 11:22-33" + Trailer;
            // The header and trailer are the same as on the intact lines, yet this @h line is
            // expected among the corrupted ones, while the @f line with colons and a dash counts
            // as intact.
            var corrupted = Header + " @h XYZ" + Trailer;
            var source = Run(false, new[] { matched, unmatched, corrupted }, out _);

            Assert.Equal(new[] { matched }, File.ReadAllLines(source + "_Match0"));
            Assert.Equal(new[] { unmatched }, File.ReadAllLines(source + "_NoMatch"));
            Assert.Equal(new[] { corrupted }, File.ReadAllLines(source + "_Corrupted"));
        }

        [Fact]
        public void Run_WithRemoveLastTab_DropsTheLastColumnFromTheOutputs_AndSplitsIntoParts()
        {
            var matched = Header + " @h AABBCC" + Trailer;
            var matched2 = Header + " @h AABBDD" + Trailer;
            var unmatched = Header + " @h 1234" + Trailer;
            // Each line carries an extra time column that the expected outputs lack; lines without
            // the header layout ("corrupt line", "nospace") go to _Corrupted unchanged.
            var source = Run(true, new[] { matched + " 12:00:01", unmatched + " 12:00:02", "corrupt line", "nospace", matched2 + " 12:00:03" }, out var dir, fileLength: 1);

            // One line a part, the parts beside the source.
            Assert.Equal(new[] { matched }, File.ReadAllLines(Path.Combine(dir, "logP0000000000.txt_Match0")));
            // Part numbers are ten digits with leading zeros and count the matched lines:
            // matched2, the fifth source line, lands in part 1, not part 4, while the unmatched
            // line stays in the single _NoMatch file.
            Assert.Equal(new[] { matched2 }, File.ReadAllLines(Path.Combine(dir, "logP0000000001.txt_Match0")));
            Assert.Equal(new[] { unmatched }, File.ReadAllLines(source + "_NoMatch"));
            Assert.Equal(new[] { "corrupt line", "nospace" }, File.ReadAllLines(source + "_Corrupted"));
        }
    }
}
