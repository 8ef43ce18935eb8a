/*
 * Drives the setup, offline-password and alarm forms through FormDriver on configured meter slots.
 * Each result is checked in the form and again in a second place: the slot config file and the
 * register store form, a fresh GenesisMeter login, or the meter's registers read back. The slot
 * grid starts with four rows. Slot 3's meter reports PCB ID 100003, and slot 2 answers alarm-mask
 * reads and writes.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.Interfaces.Ports.PortCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisPwd;
using Jaltelio.Common.Ui.GenesisToolBox;
using Xunit;

namespace GenesisToolBox.Tests
{
    public class SetupPasswordAlarmTests
    {
        public SetupPasswordAlarmTests()
        {
            // Reads AppData.Genesis before any form is built and discards the value, so only the
            // getter's side effects matter here.
            _ = AppData.Genesis;
        }

        [Fact]
        public void Setup_SavesTheSlotsThatRegisterStoreLoads_AndRefusesAnInvalidSlot()
        {
            using (var form = new FrmSetup())
            {
                var grid = FormDriver.Get<DataGridView>(form, "dgvSlots");
                // IsNewRow leaves out the grid's blank entry row, so four loaded rows plus the
                // added "7" row make five.
                Assert.Equal(4, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                grid.Rows.Add("7", "COM7");
                Assert.Equal(new[] { $"Saved {SlotConfig.ConfigFile}" }, FormDriver.Click(form, "btnSave_Click"));

                // Rows are counted from 1 without the blank entry row: four loaded rows, then the
                // "7" row, then this one as row 6, as the error message says.
                grid.Rows.Add("x", "COM9");
                Assert.Equal(new[] { "Row 6: \"x\" is not a valid slot number." }, FormDriver.Click(form, "btnSave_Click"));
            }
            // The refused save wrote nothing, so the file still holds the slot-7 row from the
            // first save but not COM9.
            Assert.DoesNotContain("COM9", File.ReadAllText(SlotConfig.ConfigFile));
            using (var form = new FrmRegisterStore())
            {
                form.Show();
                // Slot 7 can only appear in this list if the first save reached the config file.
                Assert.Contains(7, FormDriver.Get<ComboBox>(form, "cbComSlot").Items.Cast<int>());
            }
        }

        /// <summary>
        /// With UseOfflinePasswords set, the login result depends on the offline password file,
        /// which the password test deletes, fills and empties around these calls.
        /// </summary>
        private static bool OfflineLogin(int slot)
        {
            var meter = new GenesisMeter { UseOfflinePasswords = true };
            meter.SetupFromConfigFile(slot, false);
            return meter.Login();
        }

        [Fact]
        public void Password_SavedEntryLetsTheMeterLogInOffline()
        {
            // Deleting the file first makes the initial failed login independent of anything left
            // by earlier runs.
            File.Delete(OfflinePasswords.FilePath);
            Assert.False(OfflineLogin(3));
            using (var form = new FrmPassword())
            {
                form.Show();
                FormDriver.Get<ComboBox>(form, "cbComSlot").SelectedItem = 3;
                FormDriver.Click(form, "btnReadPcbId_Click");
                // Reading from the meter fills txtPcbId before Add is clicked, so the new entry is
                // made with slot 3's ID in the form.
                Assert.Equal("100003", FormDriver.Get<TextBox>(form, "txtPcbId").Text);
                FormDriver.Get<TextBox>(form, "txtPassword").Text = "pw";
                FormDriver.Click(form, "btnAdd_Click");
                FormDriver.Click(form, "btnSave_Click");
            }
            Assert.True(OfflineLogin(3));

            using (var form = new FrmPassword())
            {
                form.Show();
                // A new form reads the saved file back, showing the one entry added above; Remove
                // and Save then take it out again.
                Assert.Equal(1, FormDriver.Get<DataGridView>(form, "dgvPasswords").Rows.Count);
                FormDriver.Click(form, "btnRemove_Click");
                FormDriver.Click(form, "btnSave_Click");
            }
            // After the removal is saved, the same offline login fails as it did before the entry
            // existed.
            Assert.False(OfflineLogin(3));
        }

        [Fact]
        public void Alarm_MasksWrittenAreReadBack_AndAnAlarmResets()
        {
            using (var form = new FrmAlarmMng())
            {
                form.Show();
                // Before any connect the form holds no meter, so Read answers "not connected".
                Assert.Equal(new[] { "not connected" }, FormDriver.Click(form, "btnRead_Click"));
                // A slot that SerialConfig.json lacks: the connect fails and keeps no meter.
                FormDriver.Get<ComboBox>(form, "cbComSlot").Items.Add(9);
                FormDriver.Get<ComboBox>(form, "cbComSlot").SelectedItem = 9;
                Assert.Contains("Slot 9 is not in", FormDriver.Click(form, "btnConnect_Click").Single());
                Assert.Equal(new[] { "not connected" }, FormDriver.Click(form, "btnRead_Click"));
                FormDriver.Get<ComboBox>(form, "cbComSlot").SelectedItem = 2;
                FormDriver.Click(form, "btnConnect_Click");
                var masks = FormDriver.Get<DataGridView>(form, "dgvMasks");
                FormDriver.Click(form, "btnRead_Click");
                // Row 2 shows the mask read from slot 2's meter as eight hex digits.
                Assert.Equal("0000FFFF", masks.Rows[2].Cells[1].Value);

                masks.Rows[0].Cells[1].Value = "0000ABCD";
                // Short input is accepted: "12" is written and reads back zero-padded to eight
                // digits, as 00000012.
                masks.Rows[2].Cells[1].Value = "12";
                Assert.Equal(new[] { "Write was successful" }, FormDriver.Click(form, "btnWrite_Click"));
                // Blanking the cell means the 0000ABCD seen after the next read can only come from
                // the meter.
                masks.Rows[0].Cells[1].Value = "";
                FormDriver.Click(form, "btnRead_Click");
                Assert.Equal("0000ABCD", masks.Rows[0].Cells[1].Value);
                Assert.Equal("00000012", masks.Rows[2].Cells[1].Value);

                FormDriver.Get<ComboBox>(form, "cbAlarm").SelectedItem = Consts.Alarm.LEAK;
                // The reset acts on the alarm picked in cbAlarm, here LEAK.
                Assert.Equal(new[] { "Alarm reset" }, FormDriver.Click(form, "btnResetAlarm_Click"));
            }
        }
    }
}
