/*
 * Walks a folder tree the user picks and writes a CSV next to each raw LED data log. For each
 * directory, it first parses the flow-test logs into time-stamped lines keyed by file name. Then,
 * for each raw file whose name contains "_PG" and doesn't end in ".csv", it takes the slot and
 * serial number from the name, looks up the matching flow-test log and writes one CSV row per raw
 * line. The written paths are collected in decodedFiles and listed when the run ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    public partial class FrmRawDataArchive : Form
    {
        public FrmRawDataArchive()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cleared at each click. It can hold repeats, because button1_Click runs CheckDir on the
        /// chosen folder, which already recurses, and then again on each direct subfolder; Distinct
        /// hides those repeats in the message.
        /// </summary>
        private readonly List<string> decodedFiles = new List<string>();

        private void button1_Click(object sender, EventArgs e)
        {
            decodedFiles.Clear();
            FolderBrowserDialog folderDlg = new FolderBrowserDialog();
            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(folderDlg.SelectedPath);
                CheckDir(directoryInfo);

                foreach (var subDir in directoryInfo.GetDirectories())
                {
                    CheckDir(subDir);
                }
                MessageBox.Show("Decoded:" + Environment.NewLine + string.Join(Environment.NewLine, decodedFiles.Distinct()));
            }
            folderDlg.Dispose();
        }

        private void CheckDir(DirectoryInfo directoryInfo)
        {
            // Depth first, so subfolders are handled before this folder's own files.
            foreach (var subDir in directoryInfo.GetDirectories())
            {
                CheckDir(subDir);
            }

            CheckFiles(directoryInfo);

        }

        /// <summary>
        /// One CSV line per raw line: line number, time, raw text and the flow-test line last
        /// logged at or before it.
        /// </summary>
        private List<string> DecodeFile(string Slot, string SerialNumber, string PGNr, string[] Raw, List<BaseLine> Measuremnt)
        {
            var decoded = new List<string> { "LineNr;Date;Raw;FlowTest" };
            // Lines too short for a time stamp (a blank line) are left out, and a file with no
            // other line gives the header alone.
            Raw = Raw.Where(l => l.Length > 24).ToArray();
            if (Raw.Length == 0)
            {
                return decoded;
            }
            foreach (var line in Raw)
            {
                var rawLine = decodeRawLine(line);
                // Taken before the row is added, so the header being in the list makes the first
                // data row 1, the second 2, and so on.
                rawLine.LineNr = decoded.Count;
                // With no matching flow-test log the list is null and the column stays empty.
                // Lines whose time failed to parse hold DateTime.MinValue and so match every raw
                // line.
                var flowTest = Measuremnt?.LastOrDefault(m => m.LineDate <= rawLine.LineDate)?.RawText;
                decoded.Add($"{rawLine.LineNr};{rawLine.LineDate:yyyy-MM-dd HH:mm:ss.fff};{rawLine.RawText};{flowTest}");
            }
            return decoded;
        }

        private RawLine decodeRawLine(string line)
        {
            var baseLine = decodeBaseLine(line);
            // Only the date and text are copied; DecodeFile sets LineNr afterwards.
            RawLine decodeLine = new RawLine() { LineDate = baseLine.LineDate, RawText = baseLine.RawText };

            return decodeLine;
        }

        private BaseLine decodeBaseLine(string line)
        {
            DateTime lineTime = new DateTime();
            // The first 24 characters are taken as the timestamp; if they don't parse, LineDate
            // stays at DateTime.MinValue. A line shorter than 25 characters makes Substring throw,
            // and decodeBaseLines leaves it out.
            DateTime.TryParse(line.Substring(0, 24), out lineTime);

            BaseLine decodeLine = new BaseLine()
            {
                LineDate = lineTime,
                RawText = line.Substring(25)
            };

            return decodeLine;
        }

        /// <summary>
        /// The result can be shorter than the input, because lines too short to decode are dropped.
        /// </summary>
        private List<BaseLine> decodeBaseLines(string[] line)
        {
            List<BaseLine> baseLine = new List<BaseLine>();

            foreach (var item in line)
            {
                try
                {
                    baseLine.Add(decodeBaseLine(item));
                }
                catch (ArgumentOutOfRangeException)
                {
                }
            }
            return baseLine;
        }

        private class RawLine : BaseLine
        {

        }

        private class BaseLine
        {
            public DateTime LineDate { get; set; }

            public string RawText { get; set; }

            public int LineNr { get; set; }
        }

        private void CheckFiles(DirectoryInfo directoryInfo)
        {
            var measureFilesInfo = directoryInfo.GetFiles("Meter_SlotSlot_*_FlowTest.log", SearchOption.TopDirectoryOnly);

            Dictionary<string, List<BaseLine>> measureFiles = new Dictionary<string, List<BaseLine>>();

            foreach (var file in measureFilesInfo)
            {
                measureFiles.Add(file.Name, decodeBaseLines(File.ReadAllLines(file.FullName)));
            }

            var fileList = directoryInfo.GetFiles("LedRawData_Slot_*", SearchOption.TopDirectoryOnly);
            foreach (var file in fileList)
            {
                // The tool's own "<raw file>.csv" output is not read back.
                if (file.Name.Contains("_PG") && !file.Name.EndsWith(".csv"))
                {
                    // For a name such as LedRawData_Slot_3_SN1234_PG2, this gives Slot "3",
                    // SerialNumber "1234" and PGNr "2". A name with fewer than five parts makes
                    // the indexing throw.
                    var tempPart = file.Name.Split('_');
                    string Slot = tempPart[2];
                    string SerialNumber = tempPart[3].Replace("SN", "");
                    string PGNr = tempPart[4].Replace(", Port", "").Replace("PG", "");
                    var data = File.ReadAllLines(file.FullName);

                    List<BaseLine> measurement = new List<BaseLine>();
                    // For slot 3 and serial 1234 the key is Meter_SlotSlot_3_SN1234_FlowTest.log.
                    // When no such key exists, measurement becomes null.
                    measureFiles.TryGetValue("Meter_SlotSlot_" + Slot + "_SN" + SerialNumber + "_FlowTest.log", out measurement);

                    // Any earlier CSV output for the same raw file is overwritten.
                    File.WriteAllLines(file.FullName + ".csv", DecodeFile(Slot, SerialNumber, PGNr, data, measurement));
                    decodedFiles.Add(file.FullName + ".csv");
                }
            }
        }
    }
}
