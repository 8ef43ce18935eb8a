using System;
using System.Linq;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    /// <summary>
    /// Records a meter's streamed samples and shows per channel how many arrived and the mean and
    /// spread (standard deviation) of their time of flight.
    /// </summary>
    public partial class FrmStreamingQuality : Form
    {
        private ZeroFlowGenesisMeter _currentGenesis;
        private MeterBatch _meterBatch = new MeterBatch("");

        public FrmStreamingQuality()
        {
            InitializeComponent();

            cbComSlot.FillSlots();
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Only an int slot goes on; with nothing selected the click does nothing.
            if (cbComSlot.SelectedItem is int slot)
            {
                try
                {
                    _meterBatch.Dispose();
                    _currentGenesis = new ZeroFlowGenesisMeter(slot, 3);
                    _meterBatch.AddMeter(_currentGenesis);
                    _meterBatch.MetersLogin();
                    _currentGenesis.StartMeasurement();
                    lblPcbId.Text = _currentGenesis.PcbId;
                }
                catch (Exception ex)
                {
                    // Any failure is only shown. _currentGenesis is set before login, so after a
                    // failed login Start and Stop still act on that meter.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (_currentGenesis == null)
            {
                MessageBox.Show("not connected");
                return;
            }
            _currentGenesis.InitMeasurement();
            _currentGenesis.StartRecordData();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            if (_currentGenesis == null)
            {
                MessageBox.Show("not connected");
                return;
            }
            _currentGenesis.StopRecordData();
            // Spread is the population standard deviation, dividing by the count: times of flight
            // 1.0 and 3.0 s give mean 2.0 and spread 1.0. ToList is needed because DataGridView
            // binds to a list, not a bare query.
            dgvQuality.DataSource = _currentGenesis.CurrentRecords.GroupBy(r => r.Channel).OrderBy(g => g.Key).Select(g =>
            {
                double mean = g.Average(r => r.TotalTimeOfFlightS);
                return new
                {
                    Channel = g.Key,
                    Records = g.Count(),
                    MeanToFS = mean,
                    SpreadToFS = Math.Sqrt(g.Average(r => Math.Pow(r.TotalTimeOfFlightS - mean, 2)))
                };
            }).ToList();
        }

        private void FrmStreamingQuality_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the connected meters when the window closes.
            _meterBatch.Dispose();
        }
    }
}
