using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    public partial class FrmRawDataInterpreter : Form
    {
        public FrmRawDataInterpreter()
        {
            InitializeComponent();
        }

        private void btnOpenUpdateDirectory_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.tbxFilePathSource.Text = openFileDialog.FileName;
            this.tbxFilePathDest.Text = "same folder!";
        }


        /// <summary>
        /// Builds one CSV line: the time first, then each entry, all separated by ';'. For example,
        /// "1.5" with ["a","b"] gives "1.5;a;b".
        /// </summary>
        private string ToLine(string time, List<string> entries)
        {
            var line = time + ";";
            foreach (var entry in entries)
            {
                line += entry + ";";
            }
            // The line always ends with ';' here, so dropping the last character removes only the
            // trailing separator. With no entries the result is just the time.
            if(line.Any())
                line = line.Substring(0, line.Length - 1);
            return line;
        }

    }
}
