using System;
using System.Windows.Forms;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    /// <summary>
    /// The developer tools that have no button of their own on the main form; each opens its
    /// form, hides this one and shows it again when the tool closes.
    /// </summary>
    public partial class FrmLowLevelTools : Form
    {
        public FrmLowLevelTools()
        {
            InitializeComponent();
        }

        private void Open(Form objNewForm)
        {
            objNewForm.Show();
            objNewForm.Closed += Form_Closed;
            this.Hide();
        }

        void Form_Closed(object sender, EventArgs e)
        {
            this.Show();
        }

        private void btnCustomerText_Click(object sender, EventArgs e) => Open(new FrmCustomerText());

        private void btnManCalibration_Click(object sender, EventArgs e) => Open(new FrmManCalibration());

        private void btnFrozenMeter_Click(object sender, EventArgs e) => Open(new FrmFrozenMeter());

        private void btnMultiUpdate_Click(object sender, EventArgs e) => Open(new FrmMultiUpdate());

        private void btnRawDataArchive_Click(object sender, EventArgs e) => Open(new FrmRawDataArchive());

        private void btnRawDataInterpreter_Click(object sender, EventArgs e) => Open(new FrmRawDataInterpreter());
    }
}
