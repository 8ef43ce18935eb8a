/*
 * Converts a streaming log file into a semicolon-separated CSV next to it. The browse handler puts
 * the chosen path into the read-only source box, and the write handler reads that path back. It
 * decodes each line, pulls the ticked checkboxes' properties from each record by reflection, and
 * joins every row with ToLine. Browse therefore has to run before WriteCsv.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.DataPackages.MeasurementRecords;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Protocols.StreamingProtocol;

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
            // Cancelling the dialog leaves both path boxes as they were.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.tbxFilePathSource.Text = openFileDialog.FileName;
            // This text is replaced by the real CSV path once WriteCsv runs.
            this.tbxFilePathDest.Text = "same folder!";
        }


        /// <summary>
        /// Writes the streaming log's records as "source.csv" with the ticked columns; each box
        /// names a record tag and a field, e.g. "@H TotalTimeOfFlightS", and a row fills the
        /// columns of its own record type.
        /// </summary>
        private void btnWriteCsv_Click(object sender, EventArgs e)
        {
            // Column order follows the form's Controls collection, and each ticked box's text
            // splits into a tag and a property name.
            var columns = Controls.OfType<CheckBox>().Where(c => c.Checked).Select(c => c.Text.Split(' ')).ToList();
            var lines = new List<string> { ToLine("Time", columns.Select(c => string.Join(" ", c)).ToList()) };
            foreach (var line in File.ReadAllLines(tbxFilePathSource.Text))
            {
                var record = StreamingLog.Decode(line, out string time);
                // Lines that Decode returns null for produce no row.
                if (record != null)
                {
                    // Any record that is not a CalibrationRecord counts as "@F", so the columns
                    // tagged for the other type stay empty cells.
                    var tag = record is CalibrationRecord ? "@H" : "@F";
                    // InvariantCulture keeps decimal points as '.', whatever the machine's locale
                    // is.
                    lines.Add(ToLine(time, columns.Select(c => c[0] == tag ? Convert.ToString(record.GetType().GetProperty(c[1]).GetValue(record), CultureInfo.InvariantCulture) : "").ToList()));
                }
            }
            // The CSV goes next to the source, e.g. "C:\logs\run.txt" becomes "C:\logs\run.csv".
            tbxFilePathDest.Text = Path.ChangeExtension(tbxFilePathSource.Text, ".csv");
            File.WriteAllLines(tbxFilePathDest.Text, lines);
        }

        private string ToLine(string time, List<string> entries)
        {
            var line = time + ";";
            foreach (var entry in entries)
            {
                line += entry + ";";
            }
            // Every entry gets a trailing ';' and the last one is cut, e.g. time "t" with entries
            // ["1", ""] builds "t;1;;" and returns "t;1;".
            if(line.Any())
                line = line.Substring(0, line.Length - 1);
            return line;
        }

    }
}
