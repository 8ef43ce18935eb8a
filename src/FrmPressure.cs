/*
 * Connects to a meter on the chosen slot with automatic logon and a login through the batch, then
 * lists the pressure fields of every logged record in a grid, one numbered row per record. Connect
 * must come before Read. The meter lives in a batch that is emptied on each connect and disposed
 * when the form closes.
 */
using System;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    /// <summary>
    /// The pressure fields of each record of the meter's data logger (layout in LoggingContent);
    /// times count seconds from 2000-01-01 UTC.
    /// </summary>
    public partial class FrmPressure : Form
    {
        private static readonly DateTime Epoch = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private GenesisMeter _currentGenesis;
        private MeterBatch _meterBatch = new MeterBatch("");

        public FrmPressure()
        {
            InitializeComponent();

            cbComSlot.FillSlots();
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (cbComSlot.SelectedItem is int slot)
            {
                try
                {
                    _meterBatch.RemoveAllMeters();
                    _currentGenesis = new GenesisMeter();
                    // Set up with true, given auto logon and logged in before any record is read.
                    _currentGenesis.SetupFromConfigFile(slot, true);
                    _currentGenesis.EnableAutoLogon();
                    _meterBatch.AddMeter(_currentGenesis);
                    _meterBatch.MetersLogin();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            // Read is refused until Connect has created a meter.
            if (_currentGenesis == null)
            {
                MessageBox.Show("not connected");
                return;
            }
            // Rows are cleared first so each read shows the logger afresh; the record number is
            // the row count plus one, so the first row is 1.
            dgvPressure.Rows.Clear();
            foreach (var record in _currentGenesis.ReadLoggedRecords())
            {
                // Each time is its seconds added to Epoch and formatted without conversion, e.g.
                // 3600 shows as 2000-01-01 01:00:00.
                dgvPressure.Rows.Add(dgvPressure.Rows.Count + 1,
                    record[LoggingContent.MinPress], Epoch.AddSeconds(record[LoggingContent.MinPressTime]).ToString("yyyy-MM-dd HH:mm:ss"),
                    record[LoggingContent.MaxPress], Epoch.AddSeconds(record[LoggingContent.MaxPressTime]).ToString("yyyy-MM-dd HH:mm:ss"),
                    record[LoggingContent.CurrentPress]);
            }
        }

        private void FrmPressure_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposing the batch releases the meter held since the last connect.
            _meterBatch.Dispose();
        }
    }
}
