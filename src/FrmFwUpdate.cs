/*
 * Runs a firmware update on the meter of one COM slot from a binary file and a package file, and
 * lists each step the update reports. The start button, or an outside caller, goes through
 * Prepare. Prepare rebuilds the one-meter batch and passes Report to UpdateFirmware as its
 * callback, so each step is added to the list box and also becomes LastMsgEvent. The path boxes
 * start from saved settings and are written back only when a browse dialog is confirmed. The batch
 * is disposed when the form closes.
 */
using System;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Applications;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore;
using Jaltelio.Common.Ui.GenesisToolBox.Properties;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    public partial class FrmFwUpdate : Form
    {
        /// <summary>
        /// Meter set up by the latest Prepare; the next call disposes it and replaces it.
        /// </summary>
        private GenesisMeter _currentGenesis;
        private MeterBatch _meterBatch = new MeterBatch("");

        /// <summary>
        /// The last step the update reported; FrmMultiUpdate waits for it.
        /// </summary>
        public UpdateMessage LastMsgEvent { get; set; }

        public FrmFwUpdate()
        {
            InitializeComponent();

            cbComSlot.FillSlots();
            txtBinary.Text = Settings.Default.InitialBinaryPath;
            txtPackage.Text = Settings.Default.InitialPackageFile;
        }

        /// <summary>
        /// Connects the slot and installs the binary the package file describes; false when the
        /// meter or a file can't be had.
        /// </summary>
        public bool Prepare(int slot, string binPath, string infoPath)
        {
            try
            {
                // Clearing the batch before adding the new meter keeps it to one meter, the one on
                // the requested slot.
                _meterBatch.RemoveAllMeters();
                _currentGenesis?.Dispose();
                _currentGenesis = new GenesisMeter();
                _currentGenesis.SetupFromConfigFile(slot, true);
                _meterBatch.AddMeter(_currentGenesis);
                return _currentGenesis.UpdateFirmware(binPath, infoPath, Report);
            }
            catch (Exception ex)
            {
                // Setup and update failures reach the same list and LastMsgEvent as normal steps,
                // so a caller waiting on LastMsgEvent sees them too.
                Report(new UpdateMessage { Caption = ex.Message });
                return false;
            }
        }

        private void Report(UpdateMessage message)
        {
            LastMsgEvent = message;
            lbxMessages.Items.Add(message.Caption);
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the combo holds a selected int slot; Prepare's result is not
            // used here, since its messages already show in the list.
            if (cbComSlot.SelectedItem is int slot)
            {
                Prepare(slot, txtBinary.Text, txtPackage.Text);
            }
        }

        private void btnBrowseBinary_Click(object sender, EventArgs e)
        {
            if (Browse(txtBinary, "Firmware binaries (*.bin)|*.bin|All files (*.*)|*.*"))
            {
                Settings.Default.InitialBinaryPath = txtBinary.Text;
                Settings.Default.Save();
            }
        }

        private void btnBrowsePackage_Click(object sender, EventArgs e)
        {
            if (Browse(txtPackage, "Package files (*.json)|*.json|All files (*.*)|*.*"))
            {
                Settings.Default.InitialPackageFile = txtPackage.Text;
                Settings.Default.Save();
            }
        }

        private static bool Browse(TextBox path, string filter)
        {
            // The dialog opens on the current path; on cancel the box keeps its text and the
            // caller saves nothing.
            using (var dialog = new OpenFileDialog { Filter = filter, FileName = path.Text })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                path.Text = dialog.FileName;
                return true;
            }
        }

        private void FrmFwUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            _meterBatch.Dispose();
        }
    }
}
