/*
 * Covers firmware update, repeated up/down updates, streaming quality statistics and the pressure
 * log on configured meter slots. Package writes two files into AppData.Genesis: a 64-byte binary
 * of one repeated byte, and a JSON info file naming GENESISFLOW and the version. Results are
 * checked in the forms and by reading the installed GENESISFLOW version back through a separate
 * GenesisMeter.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Jaltelio.Common.Ui.GenesisToolBox;
using Xunit;

namespace GenesisToolBox.Tests
{
    public class UpdateStreamingPressureTests
    {
        public UpdateStreamingPressureTests()
        {
            // Reads AppData.Genesis before Package writes into that folder; the value itself is
            // discarded.
            _ = AppData.Genesis;
        }

        /// <summary>
        /// The file names depend only on the version, so the same version overwrites the same pair.
        /// </summary>
        private static (string Bin, string Info) Package(string version, byte fill)
        {
            var bin = Path.Combine(AppData.Genesis, $"flow_{version}.bin");
            var info = Path.Combine(AppData.Genesis, $"flow_{version}.json");
            File.WriteAllBytes(bin, Enumerable.Repeat(fill, 64).ToArray());
            File.WriteAllText(info, $"{{ \"AppName\": \"GENESISFLOW\", \"Version\": \"{version}\" }}");
            return (bin, info);
        }

        /// <summary>
        /// Single throws unless the meter reports exactly one GENESISFLOW app.
        /// </summary>
        private static string FlowVersion(int slot)
        {
            var meter = new GenesisMeter();
            meter.SetupFromConfigFile(slot, true);
            return meter.MeterAppListVersion.Single(a => a.AppName == "GENESISFLOW").StrVersion;
        }

        [Fact]
        public void FirmwareUpdate_InstallsTheVersion_ThatRegisterStoreShows_AndRefusesAMissingFile()
        {
            var package = Package("3.3.0", 0xA5);
            using (var form = new FrmFwUpdate())
            {
                // The path is passed along with the click for the browse handler to use.
                FormDriver.Click(form, "btnBrowseBinary_Click", package.Bin);
                FormDriver.Click(form, "btnBrowsePackage_Click", package.Info);
                FormDriver.Get<ComboBox>(form, "cbComSlot").SelectedItem = 1;
                FormDriver.Click(form, "btnStart_Click");
                // Success is reported in the last message event's caption, with app name, version
                // and CRC.
                Assert.EndsWith("GENESISFLOW 3.3.0 installed, CRC 0x0E6E", form.LastMsgEvent.Caption);

                // Prepare returns false for a missing binary and adds the "File not found" line to
                // lbxMessages.
                Assert.False(form.Prepare(1, package.Bin + ".missing", package.Info));
                Assert.Equal($"File not found: {package.Bin}.missing", FormDriver.Get<ListBox>(form, "lbxMessages").Items.Cast<string>().Last());
            }
            // A new form shows the last binary path; the failed Prepare with the .missing path did
            // not replace it.
            using (var form = new FrmFwUpdate())
                Assert.Equal(package.Bin, FormDriver.Get<TextBox>(form, "txtBinary").Text);

            using (var form = new FrmRegisterStore())
            {
                form.Show();
                FormDriver.Get<ComboBox>(form, "cbComSlot").SelectedItem = 1;
                FormDriver.Click(form, "btnConnect_Click");
                // Connecting completes after the click returns; the read button becoming enabled
                // marks it done.
                FormDriver.WaitFor(() => FormDriver.Get<Button>(form, "btnReadFwVersions").Enabled);
                // The meter reports the same version and CRC that the update reported.
                Assert.Contains("AppId: 0x02 - V: 3.3.0 - CRC: 0x0E6E - AppName: GENESISFLOW", FormDriver.Click(form, "btnReadFwVersions_Click").Single());
            }
        }

        [Fact]
        public void MultiUpdate_AlternatesUpAndDown()
        {
            var up = Package("3.4.0", 0x01);
            var down = Package("3.1.0", 0x02);
            using (var form = new FrmMultiUpdate())
            {
                // Item index 1 is the meter that FlowVersion(2) reads afterwards.
                FormDriver.Get<CheckedListBox>(form, "clbMeters").SetItemChecked(1, true);
                FormDriver.Get<TextBox>(form, "txtUpBin").Text = up.Bin;
                FormDriver.Get<TextBox>(form, "txtUpInfo").Text = up.Info;
                FormDriver.Get<TextBox>(form, "txtDownBin").Text = down.Bin;
                FormDriver.Get<TextBox>(form, "txtDownInfo").Text = down.Info;
                // Three repetitions alternate up, down, up and end on 3.4.0; the later run with
                // two ends on down, 3.1.0.
                FormDriver.Get<NumericUpDown>(form, "nudRep").Value = 3;
                FormDriver.Click(form, "btnStart_Click");
                Assert.Equal("3.4.0", FlowVersion(2));
                FormDriver.Get<NumericUpDown>(form, "nudRep").Value = 2;
                FormDriver.Click(form, "btnStart_Click");
            }
            Assert.Equal("3.1.0", FlowVersion(2));
        }

        [Fact]
        public void StreamingQuality_CountsAndSpreadsTheTimeOfFlightPerChannel()
        {
            using (var form = new FrmStreamingQuality())
            {
                Assert.Equal(new[] { "not connected" }, FormDriver.Click(form, "btnStart_Click"));
                FormDriver.Get<ComboBox>(form, "cbComSlot").SelectedItem = 3;
                FormDriver.Click(form, "btnConnect_Click");
                Assert.Equal("100003", FormDriver.Get<Label>(form, "lblPcbId").Text);
                FormDriver.Click(form, "btnStart_Click");
                var meter = FormDriver.Get<ZeroFlowGenesisMeter>(form, "_currentGenesis");
                // More than 30 records over three channels; each channel must then show at least
                // 10.
                FormDriver.WaitFor(() => meter.CurrentRecords.Count > 30);
                FormDriver.Click(form, "btnStop_Click");

                var rows = FormDriver.Get<DataGridView>(form, "dgvQuality").Rows.Cast<DataGridViewRow>().ToList();
                Assert.Equal(new[] { 1, 2, 3 }, rows.Select(r => (int)r.Cells["Channel"].Value));
                Assert.All(rows, r => Assert.True((int)r.Cells["Records"].Value >= 10));
                // The 6.75e-5 to 6.76e-5 range brackets Tof(20) ≈ 6.755e-5 s used in the
                // temperature-meter tests.
                Assert.All(rows, r => Assert.InRange((double)r.Cells["MeanToFS"].Value, 6.75e-5, 6.76e-5));
                // The spread must be above zero but small, between 1e-11 and 1e-9 s.
                Assert.All(rows, r => Assert.InRange((double)r.Cells["SpreadToFS"].Value, 1e-11, 1e-9));
            }
        }

        [Fact]
        public void PressureLog_ShowsThePressureFieldsOfEachLoggedRecord()
        {
            using (var form = new FrmPressure())
            {
                Assert.Equal(new[] { "not connected" }, FormDriver.Click(form, "btnRead_Click"));
                FormDriver.Get<ComboBox>(form, "cbComSlot").SelectedItem = 4;
                FormDriver.Click(form, "btnConnect_Click");
                FormDriver.Click(form, "btnRead_Click");
                var rows = FormDriver.Get<DataGridView>(form, "dgvPressure").Rows.Cast<DataGridViewRow>().ToList();
                // Each of the meter's three logged records gives one row.
                Assert.Equal(3, rows.Count);
                var epoch = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                // The expected times are 2000-01-01 UTC plus a count of seconds, 16 hours apart,
                // formatted as yyyy-MM-dd HH:mm:ss.
                Assert.Equal(new object[] { 2, 2810u, epoch.AddSeconds(850086400 + 3 * 3600).ToString("yyyy-MM-dd HH:mm:ss"), 4120u, epoch.AddSeconds(850086400 + 19 * 3600).ToString("yyyy-MM-dd HH:mm:ss"), 3501u },
                    rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            }
        }
    }
}
