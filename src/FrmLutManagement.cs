/*
 * Shows every LUT row of the entered PcbId from the process state server, inactive rows included,
 * and flips the Active flag of the selected row. After each switch the grid is reloaded, so it
 * shows the server's state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Jaltelio.Common.Logic.SoftwareAccessHelper;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    /// <summary>
    /// The LUT rows of a PcbId with their Id, Active flag and time; a row's Active flag can be
    /// switched.
    /// </summary>
    public partial class FrmLutManagement : Form
    {
        public FrmLutManagement()
        {
            InitializeComponent();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                dgvLut.DataSource = JsonConvert.DeserializeObject<List<CordonelTempLut>>(LocalWebRequest.GetRequest(
                    $"{Appsettings.ProcessStateServer}/MeterProcessState/api/TempFlange/GetLut?PcbId={txtPcbId.Text}&IncludeInactive=true"));
            }
            catch (Exception ex)
            {
                // On any request or parse failure the grid keeps its previous rows.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSwitchActive_Click(object sender, EventArgs e)
        {
            // Acts only on a row bound to a CordonelTempLut; the posted Active value is the
            // negation of the row's current one, so true becomes false.
            if (dgvLut.CurrentRow?.DataBoundItem is CordonelTempLut row)
            {
                int status = 0;
                Exception error = null;
                var post = LocalWebRequest.PostRequestAsync(
                    $"{Appsettings.ProcessStateServer}/MeterProcessState/api/TempFlange/SetActive?Id={row.Id}&Active={!row.Active}", ref status, ref error, 100000, null, null);
                // Any status outside 200-299 counts as failure; the request's exception is shown
                // if there is one, otherwise the response body.
                if (status < 200 || status > 299)
                {
                    MessageBox.Show(error?.Message ?? post.Result);
                }
                btnLoad_Click(sender, e);
            }
        }
    }
}
