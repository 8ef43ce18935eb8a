/*
 * Meter-facing tools are checked against meters that GenesisMeter sets up from the configuration
 * file, each test on its own slot from 1 to 4. A value written through one form or GenesisMeter
 * instance is read back through a new one for the same slot, so the checks reach the meter rather
 * than controls left over from a write. Forms are steered through FormDriver, which reads private
 * controls by name and calls handlers by name, returning the message texts they raise.
 */
using System.Linq;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Jaltelio.Common.Ui.GenesisToolBox;
using Xunit;

namespace GenesisToolBox.Tests
{
    public class MeterToolTests
    {
        public MeterToolTests()
        {
            // Reading AppData.Genesis and discarding it puts whatever that getter prepares in
            // place before any meter or form is made.
            _ = AppData.Genesis;
        }

        /// <summary>
        /// A new instance on each call; the tests use several instances per slot and expect them to
        /// share the meter's registers.
        /// </summary>
        private static GenesisMeter Meter(int slot)
        {
            var meter = new GenesisMeter();
            meter.SetupFromConfigFile(slot, true);
            return meter;
        }

        /// <summary>
        /// The form is shown before the slot is chosen, and the slot is selected as an int to match
        /// the combo's items; the caller disposes the form.
        /// </summary>
        private static FrmConfigurations ConnectedPulseConfig(int slot)
        {
            var form = new FrmConfigurations();
            form.Show();
            FormDriver.Get<ComboBox>(form, "cbComSlot").SelectedItem = slot;
            FormDriver.Click(form, "btnConnect_Click");
            return form;
        }

        [Fact]
        public void PulseConfig_WriteThenRead_ShowsTheWrittenSettings()
        {
            using (var form = ConnectedPulseConfig(1))
            {
                FormDriver.Get<RadioButton>(form, "rbTestModeOn").Checked = true;
                FormDriver.Get<RadioButton>(form, "rbEvenDistOn").Checked = true;
                FormDriver.Get<NumericUpDown>(form, "nudAdapterPresence").Value = 8;
                FormDriver.Get<NumericUpDown>(form, "nudPulseResolution").Value = 5;
                FormDriver.Get<ComboBox>(form, "cbxPulseLength").SelectedItem = METROLOGYASST_PulseLength.PULSE_LENGTH_16MS;
                FormDriver.Get<ComboBox>(form, "cbxPulseMode").SelectedItem = METROLOGYASST_PulseMode.PULSE_MODE_DIRECTION;
                FormDriver.Get<ComboBox>(form, "cbPulseWiegth").SelectedItem = "10 l/Imp.";
                FormDriver.Click(form, "btnWrite_Click");
                // actionResult, a private bool?, is true after a successful write.
                Assert.True(FormDriver.Get<bool?>(form, "actionResult"));
            }

            // A fresh form and connection, so the values checked below come from the meter.
            using (var form = ConnectedPulseConfig(1))
            {
                FormDriver.Click(form, "btnRead_Click");
                Assert.True(FormDriver.Get<RadioButton>(form, "rbTestModeOn").Checked);
                Assert.True(FormDriver.Get<RadioButton>(form, "rbEvenDistOn").Checked);
                Assert.Equal(8, FormDriver.Get<NumericUpDown>(form, "nudAdapterPresence").Value);
                Assert.Equal(5, FormDriver.Get<NumericUpDown>(form, "nudPulseResolution").Value);
                Assert.Equal(METROLOGYASST_PulseLength.PULSE_LENGTH_16MS, FormDriver.Get<ComboBox>(form, "cbxPulseLength").SelectedItem);
                Assert.Equal(METROLOGYASST_PulseMode.PULSE_MODE_DIRECTION, FormDriver.Get<ComboBox>(form, "cbxPulseMode").SelectedItem);
                // The weight is compared by Text, and choosing 10 l/Imp. shows 320000 as the
                // internal value.
                Assert.Equal("10 l/Imp.", FormDriver.Get<ComboBox>(form, "cbPulseWiegth").Text);
                Assert.Equal("320000", FormDriver.Get<Label>(form, "lblPulseWeightInternal").Text);

                // Test mode off writes the active trigger, which ends test mode.
                FormDriver.Get<RadioButton>(form, "rbTestModeOff").Checked = true;
                FormDriver.Click(form, "btnWrite_Click");
                // Reading again on the same connection confirms test mode has ended.
                FormDriver.Click(form, "btnRead_Click");
                Assert.False(FormDriver.Get<RadioButton>(form, "rbTestModeOn").Checked);
            }
        }

        [Fact]
        public void PulseConfig_DisplayDefault_WritesTheDisplayRegisters()
        {
            var meter = Meter(2);
            // Non-default display values go in first so that the default's effect shows.
            Assert.True(meter.WriteRegister("GENESISFLOW_DisplayPow10", 1));
            Assert.True(meter.WriteRegister("METROLOGYASST_FlowUnits", 3));

            using (var form = ConnectedPulseConfig(2))
            {
                FormDriver.Click(form, "btnDisplayDefault_Click");
                Assert.True(FormDriver.Get<bool?>(form, "actionResult"));
            }

            // Read through the instance made before the form: the written 1 and 3 have become 253
            // and 1.
            Assert.Equal(253, RegisterConverter.ByteArrayToValue<byte>(meter.ReadRegister("GENESISFLOW_DisplayPow10")));
            Assert.Equal(1, RegisterConverter.ByteArrayToValue<byte>(meter.ReadRegister("METROLOGYASST_FlowUnits")));
        }

        [Fact]
        public void CustomerText_WriteThenRead_ShowsTheLastText()
        {
            using (var form = new FrmCustomerText())
            {
                var text = FormDriver.Get<RichTextBox>(form, "rtbCustomerText");
                // Before any connection the read raises one message only, not connected.
                Assert.Equal(new[] { "not connected" }, FormDriver.Click(form, "btnRead_Click"));

                // Here the slot is set through Text rather than SelectedItem.
                FormDriver.Get<ComboBox>(form, "cbComSlot").Text = "3";
                FormDriver.Click(form, "btnConnect_Click");
                text.Text = "Hello meter";
                Assert.Equal(new[] { "Write was successful" }, FormDriver.Click(form, "btnWriteText_Click"));
                text.Text = "Hi";
                Assert.Equal(new[] { "Write was successful" }, FormDriver.Click(form, "btnWriteText_Click"));
                text.Text = new string('x', 51);
                // 51 characters are refused, matching the 51-byte write the register test expects
                // to fail.
                Assert.Equal(new[] { "Write was unsuccessful!" }, FormDriver.Click(form, "btnWriteText_Click"));

                text.Text = "";
                // The box is cleared so the read must refill it; getting Hi back shows the shorter
                // second write replaced the longer first one with no leftover characters.
                FormDriver.Click(form, "btnRead_Click");
                Assert.Equal("Hi", text.Text);
            }
        }

        [Fact]
        public void Registers_AreInMeterOrderAndSizedByTheirDefinition()
        {
            var meter = Meter(4);
            Assert.True(meter.WriteRegister("METROLOGYASST_PulseWeight", 32000));
            var raw = meter.ReadRegister("METROLOGYASST_PulseWeight");
            var definition = meter.GetConfigRegistersDefinitions().GetRegisterDefinitionByName("METROLOGYASST_PulseWeight");

            // Worked example: 32000 is 0x7D00, stored least significant byte first as 00 7D 00 00,
            // which BitConverter reads back as 32000, while the raw text lists the bytes most
            // significant first as 00-00-7D-00.
            Assert.Equal(new byte[] { 0x00, 0x7D, 0x00, 0x00 }, raw);
            Assert.Equal(32000u, System.BitConverter.ToUInt32(raw, 0));
            Assert.Equal("00-00-7D-00", RegisterConverter.GetRegisterRawText(definition, raw));
            // A decimal value is accepted and stored in this register's single byte.
            Assert.True(meter.WriteRegister("METROLOGYASST_PulseResolution", (decimal)7));
            Assert.Equal(new byte[] { 7 }, meter.ReadRegister("METROLOGYASST_PulseResolution"));
            // Out of the register's range, or longer than it: not written.
            Assert.False(meter.WriteRegister("METROLOGYASST_PulseResolution", 8));
            Assert.False(meter.WriteRegister("SENSUSRADIO_CustomerText", new byte[51]));
            // The refused writes left the earlier value 7 in place.
            Assert.Equal(new byte[] { 7 }, meter.ReadRegister("METROLOGYASST_PulseResolution"));
        }
    }
}
