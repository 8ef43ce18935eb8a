/*
 * Lets a user connect to one meter on a numbered COM slot, read its customer text register into
 * the text box and write the box text back. Connect empties the shared batch, adds a new meter and
 * logs it in through the batch; Read and Write use that meter and show "not connected" until one
 * has been created. Closing the form disposes the meter and the batch.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    public partial class FrmCustomerText : Form
    {
        #region Window Data Members

        /// <summary>
        /// Null until Connect creates a meter; Read and Write check it before touching any
        /// register.
        /// </summary>
        private GenesisMeter _currentGenesis = null;

        private MeterBatch
            _meterBatch = new MeterBatch("");

        #endregion

        #region Constructors

        public FrmCustomerText()
        {
            InitializeComponent();
        }

        #endregion

        #region Window Functions Members

        private void btnConnect_Click(object sender, EventArgs e)
        {
            int comSlotId = 0;
            // The slot box is editable, so its text is parsed; a blank or non-numeric entry makes
            // the click do nothing, with no message.
            if (!String.IsNullOrEmpty(cbComSlot.Text)
                && int.TryParse(cbComSlot.Text, out comSlotId))
            {
                try
                {
                    // Cleared first so the batch holds only the meter made by this click: pressing
                    // Connect twice leaves one meter, not two.
                    _meterBatch.RemoveAllMeters();
                    _currentGenesis = new GenesisMeter();
                    _currentGenesis.SetupFromConfigFile(comSlotId, true);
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
            if (_currentGenesis != null)
            {
                byte[] temp = _currentGenesis.ReadRegister("SENSUSRADIO_CustomerText", 50, 4);
                if (temp != null)
                {
                    // The bytes are decoded as ASCII and cut at the first NUL, so 'A', 'B', 0, 0
                    // shows as "AB"; with no NUL the whole string is kept.
                    rtbCustomerText.Text = Encoding.ASCII.GetString(temp).Split('\0')[0];
                }
                else
                {
                    // A null read clears the box instead of leaving older text on screen.
                    rtbCustomerText.Text = "";
                    return;
                }
            }
            else
            {
                MessageBox.Show("not connected");
            }
        }
        private void btnWriteText_Click(object sender, EventArgs e)
        {
            if (_currentGenesis != null)
            {
                // ASCII encoding turns each non-ASCII character into '?', so such text is written
                // changed.
                byte[] customerText = Encoding.ASCII.GetBytes(rtbCustomerText.Text);
                bool isSuccess = _currentGenesis.WriteRegister("SENSUSRADIO_CustomerText", customerText, true, false, 4);
                if (isSuccess)
                {
                    MessageBox.Show("Write was successful");
                }
                else
                {
                    MessageBox.Show("Write was unsuccessful!");
                }
            }
            else
            {
                MessageBox.Show("not connected");
            }
        }
        private void FrmCustomerText_FormClosing(object sender, FormClosingEventArgs e)
        {
            _currentGenesis?.Dispose();
            _meterBatch?.Dispose();
        }
        #endregion
    }
}
