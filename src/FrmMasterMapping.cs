/*
 * Reads the PcbId of the meter on a chosen slot and saves it, with a typed serial number, to the
 * process state server's mapping API. All stored mappings are listed in the grid. The list is
 * fetched when the form opens and again after each save attempt. The one-meter batch is rebuilt on
 * each read and disposed when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore;
using Jaltelio.Common.Logic.SoftwareAccessHelper;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    /// <summary>
    /// Relates the PcbId of the meter on a slot to the product serial number the user enters.
    /// </summary>
    public partial class FrmMasterMapping : Form
    {
        /// <summary>
        /// Shape of both the listed rows and the saved body; Timestamp is left unset when saving.
        /// </summary>
        public class Mapping
        {
            public string PcbId { get; set; }
            public string SerialNumber { get; set; }
            public DateTime Timestamp { get; set; }
        }

        /// <summary>
        /// Ends in a slash so that action names such as GetMappings can be appended.
        /// </summary>
        private string MappingUrl => $"{Appsettings.ProcessStateServer}/MeterProcessState/api/Mapping/";
        private GenesisMeter _currentGenesis;
        private MeterBatch _meterBatch = new MeterBatch("");

        public FrmMasterMapping()
        {
            InitializeComponent();

            cbComSlot.FillSlots();
            ListMappings();
        }

        private void ListMappings()
        {
            dgvMappings.DataSource = LocalWebRequest.GetAsJson<List<Mapping>>(MappingUrl + "GetMappings").Value;
        }

        private void btnReadPcbId_Click(object sender, EventArgs e)
        {
            if (cbComSlot.SelectedItem is int slot)
            {
                try
                {
                    // Clearing the batch first keeps it to the meter just set up on this slot.
                    _meterBatch.RemoveAllMeters();
                    _currentGenesis = new GenesisMeter();
                    _currentGenesis.SetupFromConfigFile(slot, false);
                    _meterBatch.AddMeter(_currentGenesis);
                    txtPcbId.Text = _currentGenesis.GetPcbId();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both fields must hold non-blank text; they are trimmed before sending.
            if (string.IsNullOrWhiteSpace(txtPcbId.Text) || string.IsNullOrWhiteSpace(txtSerialNumber.Text))
            {
                MessageBox.Show("PcbId and serial number are needed.");
                return;
            }
            var response = LocalWebRequest.PostAsJson<bool>(new Mapping { PcbId = txtPcbId.Text.Trim(), SerialNumber = txtSerialNumber.Text.Trim() }, MappingUrl + "SetMapping");
            // Only status 200 counts as success; any other status shows the response's error
            // values, one per line.
            if (response.HttpStatusCode != HttpStatusCode.OK)
            {
                MessageBox.Show(string.Join(Environment.NewLine, response.Errors.Values));
            }
            ListMappings();
        }

        private void FrmMasterMapping_FormClosing(object sender, FormClosingEventArgs e)
        {
            _meterBatch.Dispose();
        }
    }
}
