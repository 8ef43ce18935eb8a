/*
 * Exercises four toolbox forms. The LUT update and management forms are checked through the GetLut
 * web endpoint on localhost. The QS tool writes a parameter list to the meter in slot 4 and
 * colours each row by its outcome. The master mapping form stores a PcbId read from slot 2 with a
 * serial number. The file form creates, edits and deletes files in the Genesis application-data
 * folder.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Jaltelio.Common.Ui.GenesisToolBox;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GenesisToolBox.Tests
{
    public class LutQsMappingFileTests : StandIn
    {
        /// <summary>
        /// Fetches a PcbId's LUT rows straight from the web service, so the asserts see what was
        /// stored rather than what a form shows.
        /// </summary>
        private static JArray Lut(int pcbId)
        {
            using (var client = new WebClient())
                return JArray.Parse(client.DownloadString($"http://localhost:52822/MeterProcessState/api/TempFlange/GetLut?PcbId={pcbId}"));
        }

        [Fact]
        public void LutUpdate_UploadsTheTempTofFile_AndLutManagementSwitchesARowOff()
        {
            // As an automatic run leaves it: a merge with no data adds an empty entry.
            var file = Path.Combine(AppData.Genesis, "100003_2026_12_01_10-00-00.TempTof");
            // The trailing comma stands for that empty entry; the grid still lists only the two
            // real rows.
            File.WriteAllText(file, "{\"RefDate\":\"2026-12-01T10:00:00\",\"RefTemp\":15.5,\"Tof\":6.78E-05},{\"RefDate\":\"2026-12-01T10:01:00\",\"RefTemp\":25.0,\"Tof\":6.73E-05},");
            using (var form = new FrmLutUpdate())
            {
                FormDriver.Click(form, "btnOpen_Click", file);
                // The PcbId comes from the file name before its first underscore: "100003_2026_…"
                // gives 100003, and "meterA_…" below gives meterA.
                Assert.Equal("PcbId: 100003", FormDriver.Get<Label>(form, "lblPcbId").Text);
                Assert.Equal(2, FormDriver.Get<DataGridView>(form, "dgvEntries").Rows.Count);
                Assert.Equal(new[] { "Uploaded 2 of 2 LUT rows for PcbId 100003" }, FormDriver.Click(form, "btnUpload_Click"));

                var refused = Path.Combine(AppData.Genesis, "meterA_2026_12_01_10-00-00.TempTof");
                File.Copy(file, refused, true);
                FormDriver.Click(form, "btnOpen_Click", refused);
                // The copy under the PcbId meterA uploads none of its two rows, so the service
                // below still holds only the 15.5 and 25.0 rows of 100003.
                Assert.Equal(new[] { "Uploaded 0 of 2 LUT rows for PcbId meterA" }, FormDriver.Click(form, "btnUpload_Click"));
            }
            Assert.Equal(new[] { 15.5, 25.0 }, Lut(100003).Select(r => (double)r["RefTempC"]));

            using (var form = new FrmLutManagement())
            {
                form.Show();
                FormDriver.Get<TextBox>(form, "txtPcbId").Text = "100003";
                FormDriver.Click(form, "btnLoad_Click");
                var grid = FormDriver.Get<DataGridView>(form, "dgvLut");
                Assert.Equal(2, grid.Rows.Count);
                // Row 1 is the 25.0 entry; switching it off removes it from GetLut but not from
                // this grid.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                FormDriver.Click(form, "btnSwitchActive_Click");
                // The switched-off row stays listed, so it can be switched on again; GetLut
                // without IncludeInactive serves active rows only.
                Assert.Equal(new[] { true, false }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((CordonelTempLut)r.DataBoundItem).Active));
                Assert.Equal(new[] { 15.5 }, Lut(100003).Select(r => (double)r["RefTempC"]));
                grid.CurrentCell = grid.Rows[1].Cells[0];
                FormDriver.Click(form, "btnSwitchActive_Click");
                Assert.True(((CordonelTempLut)grid.Rows[1].DataBoundItem).Active);

                ((CordonelTempLut)grid.Rows[0].DataBoundItem).Id = 999;
                Assert.Contains("No such LUT row.", FormDriver.Click(form, "btnSwitchActive_Click").Single());
            }
            Assert.Equal(new[] { 15.5, 25.0 }, Lut(100003).Select(r => (double)r["RefTempC"]));
        }

        [Fact]
        public void QsTool_WritesTheListInPrioOrder_AndLeavesAValueOutOfRangeOrNotHex()
        {
            var meter = new GenesisMeter();
            meter.SetupFromConfigFile(4, true);
            // Two known bytes are written first, so the end of the test can show that the not-hex
            // value left the key unchanged.
            Assert.True(meter.WriteRegister("SENSUSRADIO_EncryptionKey", new byte[] { 1, 2 }));
            var list = Path.Combine(AppData.Genesis, "parameters.csv");
            // Each line is priority;register;value, written here out of priority order.
            File.WriteAllLines(list, new[] { "2;GENESISFLOW_SampleRate;12", "1;METROLOGYASST_PulseResolution;9", "3;SENSUSRADIO_CustomerText;QS", "4;SENSUSRADIO_EncryptionKey;zz-not-hex" });
            using (var form = new FrmQsTool())
            {
                form.Show();
                FormDriver.Click(form, "btnLoadList_Click", list);
                FormDriver.Get<ComboBox>(form, "cbComSlot").SelectedItem = 4;
                FormDriver.Click(form, "btnConnect_Click");
                FormDriver.Click(form, "btnRead_Click");
                var items = FormDriver.Get<System.ComponentModel.BindingList<RegisterWriteItem>>(form, "_items");
                // The second item, PulseResolution, is a Byte from 0 to 7, so its value 9 is out
                // of range and, like the not-hex key, gets an empty ShouldConverted.
                Assert.Equal(new[] { "0", "7", "Byte" }, new[] { items[1].Min, items[1].Max, items[1].Type });
                Assert.Equal(new[] { "12", "", "QS", "" }, items.Select(i => i.ShouldConverted));

                FormDriver.Click(form, "btnWrite_Click");
                var rows = FormDriver.Get<DataGridView>(form, "dgvItems").Rows;
                // Rows that were written turn light green; the two refused values, out of range
                // and not hex, turn red.
                Assert.Equal(new[] { Color.LightGreen, Color.IndianRed, Color.LightGreen, Color.IndianRed }, rows.Cast<DataGridViewRow>().Select(r => r.DefaultCellStyle.BackColor));
                FormDriver.Click(form, "btnRead_Click");
                Assert.Equal("12", items[0].CurrentConverted);
                Assert.Equal("QS", items[2].CurrentConverted);
                // Reading back shows the refused 9 never reached the meter.
                Assert.NotEqual("9", items[1].CurrentConverted);
            }
            // Only the first three bytes are compared: the two written before the run and a zero
            // after them, unchanged by the refused value.
            Assert.Equal(new byte[] { 1, 2, 0 }, meter.ReadRegister("SENSUSRADIO_EncryptionKey").Take(3));
        }

        [Fact]
        public void MasterMapping_SavesAndListsAPcbIdWithItsSerialNumber()
        {
            using (var form = new FrmMasterMapping())
            {
                FormDriver.Get<ComboBox>(form, "cbComSlot").SelectedItem = 2;
                FormDriver.Click(form, "btnReadPcbId_Click");
                Assert.Equal("100002", FormDriver.Get<TextBox>(form, "txtPcbId").Text);
                FormDriver.Get<TextBox>(form, "txtSerialNumber").Text = "SN-42";
                FormDriver.Click(form, "btnSave_Click");
            }
            // A new form instance lists the mapping, so it was stored, not just held by the first
            // form.
            using (var form = new FrmMasterMapping())
            {
                var mapping = (FrmMasterMapping.Mapping)FormDriver.Get<DataGridView>(form, "dgvMappings").Rows[0].DataBoundItem;
                Assert.Equal(new[] { "100002", "SN-42" }, new[] { mapping.PcbId, mapping.SerialNumber });
            }
        }

        [Fact]
        public void FileControl_CreatesEditsAndDeletesTheToolboxFiles()
        {
            var note = Path.Combine(AppData.Genesis, "note.txt");
            File.WriteAllText(note, "old");
            using (var form = new FrmFileCURD())
            {
                var files = FormDriver.Get<ListBox>(form, "lbxFiles");
                // The list shows the Genesis folder's files, including the SerialConfig.json that
                // AppData copied there.
                Assert.Contains("SerialConfig.json", files.Items.Cast<string>());
                files.SelectedItem = "note.txt";
                var content = FormDriver.Get<TextBox>(form, "txtContent");
                Assert.Equal("old", content.Text);
                content.Text = "new";
                FormDriver.Click(form, "btnSave_Click");
                Assert.Equal("new", File.ReadAllText(note));
                // Delete removes both the selected file and its entry in the list.
                FormDriver.Click(form, "btnDelete_Click");
                Assert.False(File.Exists(note));
                Assert.DoesNotContain("note.txt", files.Items.Cast<string>());

                content.Text = "created";
                // With the file deleted, saving goes through the save dialog, which FormDriver
                // answers with the note path; the new file is then selected in the list.
                FormDriver.Click(form, "btnSave_Click", note);
                Assert.Equal("created", File.ReadAllText(note));
                Assert.Equal("note.txt", files.SelectedItem);
            }
        }
    }
}
