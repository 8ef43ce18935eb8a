/*
 * FrmRegisterStore and FrmRegisterHistory are checked against the meters for slots 1 to 4.
 * Connecting fills the form's private DataTable with one row per register, holding its raw text,
 * value and privilege. After Connect, Read or a cell edit the test waits in Idle until the busy
 * panel is hidden and Connect is enabled again, and only then checks results. Separate
 * GenesisMeter instances put values into a meter before the form reads them and afterwards check
 * what the form wrote. Appsettings and the offline password file are shared state, set before the
 * clicks that read them.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Jaltelio.Common.Ui.GenesisToolBox;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GenesisToolBox.Tests
{
    public class RegisterStoreTests : StandIn
    {
        private const string SampleRate = "GENESISFLOW_SampleRate";

        /// <summary>
        /// Each call makes a fresh instance for the slot; values written through one are read
        /// through the next.
        /// </summary>
        private static GenesisMeter Meter(int slot)
        {
            var meter = new GenesisMeter();
            meter.SetupFromConfigFile(slot, true);
            return meter;
        }

        /// <summary>
        /// Work counts as finished only when the busy panel is hidden and Connect can be clicked
        /// again.
        /// </summary>
        private static void Idle(FrmRegisterStore form) => FormDriver.WaitFor(() =>
            !FormDriver.Get<Panel>(form, "pnlBussy").Visible && FormDriver.Get<Button>(form, "btnConnect").Enabled);

        /// <summary>
        /// The slot is chosen as an int and the offline password box set before Connect, and the
        /// form is returned once idle. With offline passwords the connection may be refused, and
        /// the form is still returned.
        /// </summary>
        private static FrmRegisterStore Connected(int slot, bool offlinePasswords = false)
        {
            var form = new FrmRegisterStore();
            form.Show();
            FormDriver.Get<ComboBox>(form, "cbComSlot").SelectedItem = slot;
            FormDriver.Get<CheckBox>(form, "cbxUseOfflinePwds").Checked = offlinePasswords;
            FormDriver.Click(form, "btnConnect_Click");
            Idle(form);
            return form;
        }

        /// <summary>
        /// Single fails if the register is missing from the table or listed twice.
        /// </summary>
        private static DataRow Row(FrmRegisterStore form, string name) =>
            FormDriver.Get<DataTable>(form, "_dataTable").Rows.Cast<DataRow>().Single(r => (string)r["Name"] == name);

        [Fact]
        public void Connect_FillsTheGridWithRawText_AndOfflinePasswordsNeedAnEntry()
        {
            // 16 is 0x10, and the raw text lists bytes most significant first, so the grid shows
            // 00-00-00-10.
            Assert.True(Meter(1).WriteRegister(SampleRate, 16));
            using (var form = Connected(1))
            {
                Assert.Equal(new[] { 1, 2, 3, 4 }, FormDriver.Get<ComboBox>(form, "cbComSlot").Items.Cast<int>().Take(4));
                Assert.Equal("Connected to PCB 100001", FormDriver.Get<Label>(form, "lblState").Text);
                Assert.Equal("Configuration Version: 3.2.0", FormDriver.Get<Label>(form, "lblConfigVersion").Text);
                Assert.Equal("00-00-00-10", Row(form, SampleRate)["RawValue"]);
                Assert.Equal("ReadWrite", Row(form, SampleRate)["Privilege"]);
            }

            // With the offline password file gone there is no password for PCB 100002, so the
            // connection is refused and the grid stays hidden.
            File.Delete(Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisPwd.OfflinePasswords.FilePath);
            using (var form = Connected(2, offlinePasswords: true))
            {
                Assert.Equal("Not Connected to PcbId:100002", FormDriver.Get<Label>(form, "lblState").Text);
                Assert.False(FormDriver.Get<DataGridView>(form, "registerGridView").Visible);

                // An entry for that PCB id lets the second Connect succeed on the same form.
                File.WriteAllText(Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisPwd.OfflinePasswords.FilePath, "[{\"PcbID\":\"100002\",\"Password\":\"secret\"}]");
                FormDriver.Click(form, "btnConnect_Click");
                Idle(form);
                Assert.Equal("Connected to PCB 100002", FormDriver.Get<Label>(form, "lblState").Text);
                Assert.True(FormDriver.Get<DataGridView>(form, "registerGridView").Visible);
            }
        }

        [Fact]
        public void StoreAll_ThenReadMeterAndEditRawValue_WritesTheRegister()
        {
            using (var form = Connected(1))
            {
                // Both writes go through separate instances while the form is connected, so only a
                // fresh read can show them.
                Assert.True(Meter(1).WriteRegister(SampleRate, 16));
                Assert.True(Meter(1).WriteRegister("SENSUSRADIO_CustomerText", "Hallo"));
                // Store All logs out; what follows logs in again.
                FormDriver.Click(form, "btnStoreAll_Click");
                FormDriver.Click(form, "lblState_Click");
                FormDriver.Click(form, "btnRead_Click");
                Idle(form);
                // The read shows the value as raw text and as a number; a register this session
                // may not read shows No Access.
                Assert.Equal("00-00-00-10", Row(form, SampleRate)["RawValue"]);
                Assert.Equal("16", Row(form, SampleRate)["Value"]);
                Assert.StartsWith("48-61-6C-6C-6F-00", (string)Row(form, "SENSUSRADIO_CustomerText")["RawValue"]);
                Assert.Equal("No Access", Row(form, "SENSUSRADIO_EncryptionKey")["RawValue"]);

                var grid = FormDriver.Get<DataGridView>(form, "registerGridView");
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == SampleRate);
                // The raw text is edited in the grid, and CellEndEdit is fired by hand with the
                // cell's column and row index.
                row.Cells["RawValue"].Value = "00-00-00-0A";
                FormDriver.Click(form, "registerGridView_CellEndEdit", args: new DataGridViewCellEventArgs(grid.Columns["RawValue"].Index, row.Index));
                Idle(form);
            }
            // The edited text 00-00-00-0A lands as the bytes 0A 00 00 00, the reverse of the
            // display order.
            Assert.Equal(new byte[] { 0x0A, 0x00, 0x00, 0x00 }, Meter(1).ReadRegister(SampleRate));
        }

        [Fact]
        public void Buttons_ActOnTheConnectedMeter()
        {
            using (var form = new FrmRegisterStore())
            {
                // The form is shown but never connected, so the preset handler must return without
                // a meter.
                form.Show();
                // No meter yet: the preset does nothing.
                FormDriver.Click(form, "button2_Click_1");
            }
            using (var form = Connected(3))
            {
                // The meter is kept before the click because the handler clears _currentGenesis
                // when it is done.
                var connected = FormDriver.Get<GenesisMeter>(form, "_currentGenesis");
                FormDriver.Click(form, "btnGetPCbID_Click");
                // WaitFor ends when Connect is enabled and the meter is gone; what it returns
                // contains the PCB id, and the kept meter is logged off.
                Assert.Contains("100003", FormDriver.WaitFor(() => FormDriver.Get<Button>(form, "btnConnect").Enabled && FormDriver.Get<GenesisMeter>(form, "_currentGenesis") == null));
                Assert.False(connected.IsLoggedOn);
            }
            // CalFactor1 is set before connecting; it comes back later as p1Value in the posted
            // calibration values.
            Assert.True(Meter(3).WriteRegister(Register.Genesisflow.CalFactor1, 70000));
            using (var form = Connected(3))
            {
                // The radio key is the site's setting; without one nothing is written.
                Appsettings.RadioEncryptionKey = "";
                // With an empty key Program stops at a message; with a 16-byte key in hex it
                // raises none, and the key register holds the bytes 1 to 16 in the written order.
                Assert.StartsWith("Set the radio encryption key", FormDriver.Click(form, "btnProgram_Click").Single());
                Appsettings.RadioEncryptionKey = "01-02-03-04-05-06-07-08-09-0A-0B-0C-0D-0E-0F-10";
                Assert.Empty(FormDriver.Click(form, "btnProgram_Click"));
                Assert.Equal(Enumerable.Range(1, 16).Select(i => (byte)i), Meter(3).ReadRegister("SENSUSRADIO_EncryptionKey"));

                Assert.Contains("AppId: 0x02 - V: 3.2.17 - CRC: 0x3C4D - AppName: GENESISFLOW", FormDriver.Click(form, "btnReadFwVersions_Click").Single());

                FormDriver.Click(form, "btnSetDefaultPulse_Click");
                // A green button shows the action succeeded.
                Assert.Equal(System.Drawing.Color.Green, FormDriver.Get<Button>(form, "btnSetDefaultPulse").BackColor);
                FormDriver.Click(form, "btnStoreAll_Click");
                Assert.Equal(System.Drawing.Color.Green, FormDriver.Get<Button>(form, "btnStoreAll").BackColor);
                // Only the first 11 characters of the single message are compared, with the PCB id
                // between the semicolons.
                Assert.Equal(new[] { "0;100003;0;" }, FormDriver.Click(form, "btnRadioPressure_Click").Select(m => m.Substring(0, 11)));

                Assert.Empty(FormDriver.Click(form, "btnBatLife_Click"));
            }
            var meter = Meter(3);
            // Read after the form is disposed: the pulse weight is 32000 and the system state 2.
            Assert.Equal(32000u, RegisterConverter.ByteArrayToValue<uint>(meter.ReadRegister(Register.Genesisflow.PulseWeight)));
            Assert.Equal(2, RegisterConverter.ByteArrayToValue<byte>(meter.ReadRegister(Register.Sensusradio.SystemState)));
            // The calibration values file in DataDirectory must hold exactly one entry, or Single
            // fails.
            var posted = JArray.Parse(File.ReadAllText(Path.Combine(DataDirectory, "calibrationvalues.json"))).Single();
            Assert.Equal("100003", (string)posted["pcbId"]);
            Assert.Equal(70000, (double)posted["p1Value"]);
        }

        [Fact]
        public void RegisterToFile_ThenFileToRegister_RestoresTheMeter()
        {
            var file = Path.Combine(AppData.Genesis, "slot4.rbu");
            Assert.True(Meter(4).WriteRegister(SampleRate, 25));
            using (var form = Connected(4))
            {
                // The extra argument gives the handler the backup path.
                FormDriver.Click(form, "btnRegisterToFile_Click", file);
                // The backup keeps each register's raw value under its name in RegisterList.
                Assert.Equal("GQAAAA==", (string)JObject.Parse(File.ReadAllText(file))["RegisterList"][SampleRate]);

                // The meter is changed to 99 first, so getting 25 back shows the restore wrote
                // from the file.
                Assert.True(Meter(4).WriteRegister(SampleRate, 99));
                FormDriver.Click(form, "btnFileToRegister_Click", file);
            }
            Assert.Equal(25u, RegisterConverter.ByteArrayToValue<uint>(Meter(4).ReadRegister(SampleRate)));
        }

        [Fact]
        public void History_OfOneRegisterAndOfAll()
        {
            var definition = Meter(1).GetConfigRegistersDefinitions().GetRegisterDefinitionByName(SampleRate);
            using (var form = new FrmRegisterHistory("100001", definition))
            {
                form.Show();
                var grid = FormDriver.Get<DataGridView>(form, "dgvHist");
                // The one-register history loads on Show: three rows, with the name in the second
                // cell and the raw text in the third.
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal(SampleRate, grid.Rows[0].Cells[1].FormattedValue);
                Assert.Equal("0A-00", grid.Rows[1].Cells[2].FormattedValue);
            }
            using (var form = new FrmRegisterHistory())
            {
                form.Show();
                // Without arguments the register filter starts at ALL; loading for PCB 100001
                // lists five rows, and a row shows its register name with the raw text in
                // brackets.
                Assert.Equal("ALL", FormDriver.Get<ComboBox>(form, "cbxRegister").Text);
                FormDriver.Get<TextBox>(form, "txtPcbId").Text = "100001";
                FormDriver.Click(form, "btnLoadHistory_Click");
                var grid = FormDriver.Get<DataGridView>(form, "dgvHist");
                Assert.Equal(5, grid.Rows.Count);
                Assert.Equal("GENESISFLOW_CalFactor1[10-00]", grid.Rows[3].Cells[1].FormattedValue);
            }
        }
    }
}
