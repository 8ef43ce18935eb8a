/*
 * Drives the production-data and manual-calibration forms through FormDriver, then checks the
 * outcome by reading registers through a separate GenesisMeter opened from the config file for the
 * same slot. Process parameters saved by one form instance must reappear in a new one. The Temp
 * and Init tabs must write the temperature, size and calibration registers. Amplitudes must be
 * averaged per hit level, both through the form on live records and directly through AmpHelper on
 * fixed values.
 */
using System.Linq;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Jaltelio.Common.Logic.ProductionOrderCore;
using Jaltelio.Common.Ui.GenesisToolBox;
using Xunit;

namespace GenesisToolBox.Tests
{
    public class CalibrationTests : StandIn
    {
        /// <summary>
        /// Show raises the form's Load event before the meter size is chosen, the same order in
        /// which a user meets the form.
        /// </summary>
        private static FrmProductionData WithMeterSize(OrderData.MeterSize size)
        {
            var form = new FrmProductionData();
            form.Show();
            FormDriver.Get<ComboBox>(form, "cbxDn").SelectedItem = size;
            return form;
        }

        [Fact]
        public void ProcessParameter_SaveThenLoad_ReturnsTheSavedValues()
        {
            using (var form = WithMeterSize(OrderData.MeterSize._20))
            {
                FormDriver.Get<NumericUpDown>(form, "nudGENESISFLOW_Timeout").Value = 77;
                FormDriver.Get<NumericUpDown>(form, "nudGENESISFLOW_MeterSize").Value = 20;
                FormDriver.Click(form, "btnWrite_Click");
            }
            // A second form instance is used because the first is disposed, so the values it shows
            // can only have come back from storage.
            using (var form = WithMeterSize(OrderData.MeterSize._20))
            {
                Assert.Equal(77, FormDriver.Get<NumericUpDown>(form, "nudGENESISFLOW_Timeout").Value);
                Assert.Equal(20, FormDriver.Get<NumericUpDown>(form, "nudGENESISFLOW_MeterSize").Value);
            }
        }

        /// <summary>
        /// The connection finishes while messages are pumped: WaitFor keeps the form running until
        /// its currentGenesis field is set, so the presses that follow find a connected meter.
        /// </summary>
        private static FrmManCalibration Connected(int slot)
        {
            var form = new FrmManCalibration();
            form.Show();
            FormDriver.Get<ToolStripComboBox>(form, "slotsList").SelectedItem = slot;
            FormDriver.Click(form, "BtnConnect_Click");
            FormDriver.WaitFor(() => FormDriver.Get<ZeroFlowGenesisMeter>(form, "currentGenesis") != null);
            return form;
        }

        /// <summary>
        /// The tab is selected first because PerformClick raises Click only for a button that can
        /// be selected, which a button on a hidden tab cannot be.
        /// </summary>
        private static void Press(Form form, string tab, string button)
        {
            FormDriver.Get<TabControl>(form, "multiflancshCalibration").SelectedTab = FormDriver.Get<TabPage>(form, tab);
            FormDriver.Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// A handle of its own on the same slot lets the tests write and read registers without
        /// going through the form.
        /// </summary>
        private static GenesisMeter Meter(int slot)
        {
            var meter = new GenesisMeter();
            meter.SetupFromConfigFile(slot, true);
            return meter;
        }

        [Fact]
        public void ManualCalibration_InitAndTempTabs_WriteTheMeter()
        {
            using (var form = Connected(1))
            {
                FormDriver.Get<NumericUpDown>(form, "nudTemp").Value = 20;
                Press(form, "tabTemp", "BtnWritetemp");
                // ZeroOffset1 is written behind the form's back, so when brnRead then shows 500
                // the form must have read the meter rather than echoed its own controls.
                Assert.True(Meter(1).WriteRegister(Register.Genesisflow.ZeroOffset1, 500));
                Press(form, "tabTemp", "brnRead");
                Assert.Equal("0", FormDriver.Get<Label>(form, "lblTof1").Text);
                Assert.Equal(500, FormDriver.Get<NumericUpDown>(form, "nudZeroOffset1").Value);
                // WriteTemp logs out; the second one logs in again.
                FormDriver.Get<NumericUpDown>(form, "nudTemp").Value = 18.5m;
                Press(form, "tabTemp", "BtnWritetemp");

                // The Init tab shows the meter's size; Get adds the service's rows to the defaults.
                FormDriver.Get<TabControl>(form, "multiflancshCalibration").SelectedTab = FormDriver.Get<TabPage>(form, "tabInit");
                Assert.Equal(OrderData.MeterSize._15, FormDriver.Get<ComboBox>(form, "cb_Metersize").SelectedItem);
                // With no size chosen Get lists nothing.
                FormDriver.Get<ComboBox>(form, "cb_Metersize").SelectedItem = null;
                FormDriver.Click(form, "btnGet_Click");
                Assert.Equal(0, FormDriver.Get<DataGridView>(form, "dgvInit").Rows.Count);
                FormDriver.Get<ComboBox>(form, "cb_Metersize").SelectedItem = OrderData.MeterSize._25;
                FormDriver.Click(form, "btnGet_Click");
                var rows = FormDriver.Get<DataGridView>(form, "dgvInit").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal("25", rows.Single(r => (string)r.Cells[0].Value == Register.Genesisflow.MeterSize).Cells[1].Value);
                // Set writes the edited RawValue column.
                rows.First(r => (string)r.Cells[0].Value == Register.Genesisflow.CalFactor2).Cells[2].Value = "70000";
                FormDriver.Click(form, "btnSet_Click");
            }
            // This fresh handle is opened after the form is disposed, so it confirms the Init
            // tab's size 25 and the edited CalFactor2 of 70000 really reached the meter.
            var meter = Meter(1);
            Assert.Equal(25, RegisterConverter.ByteArrayToValue<ushort>(meter.ReadRegister(Register.Genesisflow.MeterSize)));
            Assert.Equal(70000u, RegisterConverter.ByteArrayToValue<uint>(meter.ReadRegister(Register.Genesisflow.CalFactor2)));
            Assert.Equal(75776, RegisterConverter.ByteArrayToValue<int>(meter.ReadRegister(Register.Genesisflow.ToFTempCalibrate)));
        }

        [Fact]
        public void ManualCalibration_Amplitudes_AreAveragedPerHitLevel()
        {
            using (var form = Connected(2))
            {
                FormDriver.Click(form, "btnStartM_Click");
                FormDriver.Click(form, "btnLoad_Click");
                FormDriver.Click(form, "btnApmFor_Click");
                // btnApmFor has left 6 in FirstHitPercent3, and the same 6 is expected as the hit
                // level of row 1 in the amplitude table.
                Assert.Equal(6, RegisterConverter.ByteArrayToValue<ushort>(Meter(2).ReadRegister(Register.Genesisflow.FirstHitPercent3)));
                var meter = FormDriver.Get<ZeroFlowGenesisMeter>(form, "currentGenesis");
                // Statistics need data, so the test pumps messages until the connected meter has
                // gathered more than ten records.
                FormDriver.WaitFor(() => meter.CurrentRecords.Count > 10);
                FormDriver.Click(form, "btnStatAmp_Click");
                var row = FormDriver.Get<DataGridView>(form, "dgvAmps").Rows[1];
                Assert.Equal(6, row.Cells["HitLevel"].Value);
                Assert.InRange((double)row.Cells["AVG"].Value, 1.1, 1.3);
                // Row 0 averages to 0.0, the same result the AmpHelper test below expects for a
                // level with no values.
                Assert.Equal(0.0, FormDriver.Get<DataGridView>(form, "dgvAmps").Rows[0].Cells["AVG"].Value);
            }
        }

        [Fact]
        public void AmpHelper_AveragesEachHitLevel()
        {
            var amp = new AmpHelper();
            amp.Init();
            // Index 0 averages (1 + 2 + 4.5) / 3 = 2.5, index 30 holds only -3 and averages to
            // itself, and index 1, left empty, averages to 0; the expected levels 5 and 35 are
            // five above their indexes.
            amp.Amplitudes[0].Values.AddRange(new[] { 1.0, 2.0, 4.5 });
            amp.Amplitudes[30].Values.Add(-3);
            amp.Calc();
            Assert.Equal(new[] { 5, 35 }, new[] { amp.Amplitudes[0].HitLevel, amp.Amplitudes[30].HitLevel });
            Assert.Equal(2.5, amp.Amplitudes[0].AVG);
            Assert.Equal(-3, amp.Amplitudes[30].AVG);
            Assert.Equal(0, amp.Amplitudes[1].AVG);
        }
    }
}
