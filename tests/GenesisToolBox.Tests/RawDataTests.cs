/*
 * Three raw-data tools are checked through files under AppData.Genesis. The interpreter turns a
 * streaming log into a CSV of the ticked record fields, and the archive tool decodes each
 * LedRawData log together with the flow test log beside it. The frozen meter tool loops on the
 * checked slots and streams into each slot's log. StreamingLog writes log lines from records and
 * names each slot's log, and WriteCsv feeds any such log to the interpreter, so the frozen meter
 * test checks its stream the same way.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.DataPackages.MeasurementRecords;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Protocols.StreamingProtocol;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Jaltelio.Common.Ui.GenesisToolBox;
using Xunit;

namespace GenesisToolBox.Tests
{
    public class RawDataTests
    {
        /// <summary>
        /// A fixed time makes the expected CSV times exact.
        /// </summary>
        private static readonly DateTime Time = new DateTime(2026, 12, 1, 10, 0, 0);

        public RawDataTests()
        {
            _ = AppData.Genesis;
        }

        /// <summary>
        /// Ticks exactly the named check boxes, unticking all others, and returns the lines of the
        /// CSV, which the form names after the log with a .csv extension.
        /// </summary>
        private static string[] WriteCsv(string log, params string[] ticked)
        {
            using (var form = new FrmRawDataInterpreter())
            {
                foreach (var box in form.Controls.OfType<CheckBox>())
                    box.Checked = ticked.Contains(box.Name);
                FormDriver.Get<TextBox>(form, "tbxFilePathSource").Text = log;
                FormDriver.Click(form, "btnWriteCsv_Click");
                Assert.Equal(Path.ChangeExtension(log, ".csv"), FormDriver.Get<TextBox>(form, "tbxFilePathDest").Text);
            }
            return File.ReadAllLines(Path.ChangeExtension(log, ".csv"));
        }

        [Fact]
        public void Interpreter_WritesTheTickedColumnsOfEachRecord()
        {
            var log = Path.Combine(AppData.Genesis, "stream.log");
            // The line that is not a record sits between records and must yield no row.
            File.WriteAllLines(log, new[]
            {
                StreamingLog.Format(Time, new CalibrationRecord { Channel = 1, TotalTimeOfFlightS = 0.5, TemperatureDegC = 20 }),
                "not a record",
                StreamingLog.Format(Time.AddSeconds(1), new FlowRecord { VolumeCm = 2.5, TimeS = 1 }),
                StreamingLog.Format(Time.AddSeconds(2), new CalibrationRecord { Channel = 3, TotalTimeOfFlightS = 0.25 }),
            });

            // Column order does not follow the ticked order: the FlowRecord field marked @F comes
            // before the CalibrationRecord fields marked @H. Each record fills only its own type's
            // columns, the unticked temperature gets no column, and times keep four fraction
            // digits.
            Assert.Equal(new[]
            {
                "Time;@F VolumeCm;@H Channel;@H TotalTimeOfFlightS",
                "2026-12-01 10:00:00.0000;;1;0.5",
                "2026-12-01 10:00:01.0000;2.5;;",
                "2026-12-01 10:00:02.0000;;3;0.25",
            }, WriteCsv(log, "cbHTotalTimeOfFlightS", "cbFVolumeCm", "cbHChannel"));
        }

        [Fact]
        public void Archive_DecodesEachRawDataLogBesideItsFlowTest_InSubfoldersAndAgain()
        {
            // The logs sit one folder below the one handed to the tool, so it has to search
            // subfolders.
            var folder = Path.Combine(AppData.Genesis, "archive", "day1");
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, "Meter_SlotSlot_3_SN123_FlowTest.log"), new[]
            {
                "2026-12-01 10:00:00.0000 flow 10 l/h",
                "2026-12-01 10:00:05.0000 flow 20 l/h",
                "",
            });
            var raw = Path.Combine(folder, "LedRawData_Slot_3_SN123_PG7_led.log");
            File.WriteAllLines(raw, new[]
            {
                "2026-12-01 10:00:01.0000 0A0B",
                "2026-12-01 10:00:06.0000 0C0D",
                "",
            });
            var empty = Path.Combine(folder, "LedRawData_Slot_4_SN9_PG1_led.log");
            // An empty raw log for a slot with no flow test must still be decoded, into a
            // header-only CSV.
            File.WriteAllText(empty, "");
            // Two runs over the same folder must list the same decoded files, so CSVs left by the
            // first run do not change the second.
            foreach (var run in new[] { 1, 2 })
                using (var form = new FrmRawDataArchive())
                {
                    // The handler raises one message, a Decoded: line followed by one CSV path per
                    // line; both sides are sorted because the file order is not fixed.
                    var decoded = FormDriver.Click(form, "button1_Click", Path.GetDirectoryName(folder)).Single().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                    Assert.Equal(new[] { "Decoded:", empty + ".csv", raw + ".csv" }.OrderBy(l => l), decoded.OrderBy(l => l));
                }
            Assert.Equal(new[] { "LineNr;Date;Raw;FlowTest" }, File.ReadAllLines(empty + ".csv"));

            // Worked example: the raw line at 10:00:01 is paired with the flow line from 10:00:00,
            // and the one at 10:00:06 with 10:00:05. The date loses its fourth fraction digit, and
            // the blank trailing lines give no rows.
            Assert.Equal(new[]
            {
                "LineNr;Date;Raw;FlowTest",
                "1;2026-12-01 10:00:01.000;0A0B;flow 10 l/h",
                "2;2026-12-01 10:00:06.000;0C0D;flow 20 l/h",
            }, File.ReadAllLines(raw + ".csv"));
        }

        [Fact]
        public void FrozenMeter_LoopsOnTheCheckedSlotsUntilStopped()
        {
            // Old logs are deleted so that the wait below sees files this run made.
            File.Delete(StreamingLog.PathFor(1));
            File.Delete(StreamingLog.PathFor(2));
            using (var form = new FrmFrozenMeter())
            {
                form.Show();
                var slots = FormDriver.Get<CheckedListBox>(form, "clbSlots");
                slots.SetItemChecked(0, true);
                slots.SetItemChecked(1, true);
                // The preparation lines here; the loop runs the form's default lines.
                FormDriver.Get<TextBox>(form, "txtRegister").Text = "GENESISFLOW_PulseWidth=05:WR" + Environment.NewLine + "GENESISFLOW_LedMode=02:WO";
                // A high repetition count keeps the loop running until the second click stops it.
                FormDriver.Get<NumericUpDown>(form, "nudRep").Value = 1000;
                FormDriver.Get<NumericUpDown>(form, "nudTesttime").Value = 20;
                FormDriver.Get<CheckBox>(form, "cbxStreaming").Checked = true;
                var start = FormDriver.Get<Button>(form, "btnStart");

                // The same handler starts and stops; the button reads Stop while the loop runs.
                FormDriver.Click(form, "btnStart_Click");
                Assert.Equal("Stop", start.Text);
                // Both logs existing shows streaming ran on both checked slots.
                FormDriver.WaitFor(() => File.Exists(StreamingLog.PathFor(1)) && File.Exists(StreamingLog.PathFor(2)));
                FormDriver.Click(form, "btnStart_Click");
                FormDriver.WaitFor(() => start.Text == "Start");
                // One progress bar per checked slot, each reporting no errors.
                var bars = FormDriver.Get<GroupBox>(form, "groupBox2").Controls.OfType<Jaltelio.Common.Ui.GenesisToolBox.Ctls.TextProgressBar>().ToList();
                Assert.Equal(2, bars.Count);
                Assert.All(bars, bar => Assert.Contains("Total Errors 0-", bar.CustomText));
            }
            foreach (var slot in new[] { 1, 2 })
            {
                var meter = new GenesisMeter();
                meter.SetupFromConfigFile(slot, true);
                // PulseWidth and LedMode carry the typed values, while SampleRate is not among the
                // typed lines.
                Assert.Equal(new byte[] { 0x0A, 0x00, 0x00, 0x00 }, meter.ReadRegister(Register.Genesisflow.SampleRate));
                Assert.Equal(new byte[] { 0x05 }, meter.ReadRegister(Register.Genesisflow.PulseWidth));
                Assert.Equal(new byte[] { 0x02 }, meter.ReadRegister(Register.Genesisflow.LedMode));
            }
            // The run streamed: its log decodes.
            var rows = WriteCsv(StreamingLog.PathFor(1), "cbHChannel", "cbFTimeS");
            Assert.Contains(rows, r => r.EndsWith(";;2"));
            Assert.Contains(rows, r => r.EndsWith(";0.1;"));
        }
    }
}
