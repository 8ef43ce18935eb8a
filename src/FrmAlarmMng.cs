using System;
using System.Globalization;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    public partial class FrmAlarmMng : Form
    {
        private static readonly string[] AlarmMasks =
        {
            Register.Sensusradio.MainAlarmMask,
            Register.Sensusradio.ExtendedAlarmMask,
            Register.Cordonel.AlarmEnableMask,
            Register.Cordonel.AlarmBroadcastMask,
            Register.Cordonel.AlarmVisualMask
        };

        private GenesisMeter _currentGenesis = null;

        private MeterBatch _meterBatch = new MeterBatch("");

        public FrmAlarmMng()
        {
            InitializeComponent();

            cbComSlot.FillSlots();
            foreach (var mask in AlarmMasks)
            {
                dgvMasks.Rows.Add(mask, "");
            }
            cbAlarm.DataSource = Enum.GetValues(typeof(Consts.Alarm));
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (cbComSlot.SelectedItem is int comSlotId)
            {
                try
                {
                    _meterBatch.RemoveAllMeters();
                    _currentGenesis = new GenesisMeter();
                    _currentGenesis.SetupFromConfigFile(comSlotId, true);
                    _currentGenesis.EnableAutoLogon();
                    _meterBatch.AddMeter(_currentGenesis);
                    _meterBatch.MetersLogin();
                }
                catch (Exception ex)
                {
                    _currentGenesis = null;
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Each mask is shown as eight hex digits, most significant first.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (_currentGenesis == null)
            {
                MessageBox.Show("not connected");
                return;
            }
            foreach (DataGridViewRow row in dgvMasks.Rows)
            {
                byte[] value = _currentGenesis.ReadRegister((string)row.Cells[0].Value);
                row.Cells[1].Value = value == null ? "" : RegisterConverter.ByteArrayToValue<uint>(value).ToString("X8");
            }
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (_currentGenesis == null)
            {
                MessageBox.Show("not connected");
                return;
            }
            bool isSuccess = true;
            foreach (DataGridViewRow row in dgvMasks.Rows)
            {
                isSuccess &= uint.TryParse(row.Cells[1].Value?.ToString(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint mask)
                    && _currentGenesis.WriteRegister((string)row.Cells[0].Value, mask, true, true);
            }
            MessageBox.Show(isSuccess ? "Write was successful" : "Write was unsuccessful!");
        }

        private void btnResetAlarm_Click(object sender, EventArgs e)
        {
            if (_currentGenesis == null)
            {
                MessageBox.Show("not connected");
                return;
            }
            MessageBox.Show(_currentGenesis.ResetAlarm((Consts.Alarm)cbAlarm.SelectedItem) ? "Alarm reset" : "Reset was unsuccessful!");
        }

        private void FrmAlarmMng_FormClosing(object sender, FormClosingEventArgs e)
        {
            _currentGenesis?.Dispose();
            _meterBatch?.Dispose();
        }
    }
}
