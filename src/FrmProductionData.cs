/*
 * Lets the user pick a meter size and view or change that size's programming values held by a web
 * service. Choosing a size fetches a JSON map of parameter names to unsigned values and copies
 * matching entries into the numeric boxes of the parameter group. Saving gathers every box into
 * the same map shape, posts it for the selected size, then reloads.
 */
using Logic.ProductionToProductMapper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jaltelio.Common.CommonCore.Configuration;
using Jaltelio.Common.Logic.ProductionOrderCore;
using Jaltelio.Common.Logic.SoftwareAccessHelper;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    public partial class FrmProductionData : Form
    {
        public FrmProductionData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the size list with every enum value; the parameter group starts disabled and is
        /// enabled only once a size is chosen.
        /// </summary>
        private void FrmProductionData_Load(object sender, EventArgs e)
        {
            cbxDn.Items.Clear();
            foreach (var dn in (OrderData.MeterSize[])Enum.GetValues(typeof(OrderData.MeterSize)))
            {
                cbxDn.Items.Add(dn);
            }
        }

        /// <summary>
        /// Clearing the items drops any current selection, so Load and Save do nothing until a size
        /// is picked again.
        /// </summary>
        private void tabPage1_Click(object sender, EventArgs e)
        {
            cbxDn.Items.Clear();
            foreach (var dn in (OrderData.MeterSize[])Enum.GetValues(typeof(OrderData.MeterSize)))
            {
                cbxDn.Items.Add(dn);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            load();
        }

        private async void btnWrite_Click(object sender, EventArgs e)
        {
            if (cbxDn.SelectedItem is OrderData.MeterSize dn)
            {
                Dictionary<string, uint> nudList = new Dictionary<string, uint>();

                foreach (var item in gbxParameter.Controls)
                {
                    if (item is NumericUpDown nud)
                    {
                        // The key is the control name without its three-letter prefix, so
                        // nudGENESISFLOW_Timeout gives GENESISFLOW_Timeout, the same key load()
                        // matches. The cast fits because each box runs from 0 up to 4294967295 (a
                        // decimal whose low word is -1), 20 or 255.
                        nudList.Add(nud.Name.Substring(3), (uint)nud.Value);
                    }
                }

                // The meter size is sent as the enum's hash code, which for an enum is its
                // underlying integer value. The reload waits for the post to finish.
                try
                {
                    await LocalWebRequest.PostRequestAsync($"{ServiceUrls.GenesisFinalCheckServiceUrl()}/SetMetersizeProgrammingData?ParameterMeterSize={dn.GetHashCode()}",
                        3000, JsonConvert.SerializeObject(nudList), null);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                // The reload runs whether or not the post failed, so the boxes show what the
                // service returns afterwards.
                load();
            }
        }

        private void load()
        {
            if (cbxDn.SelectedItem is OrderData.MeterSize dn)
            {
                try
                {
                    var data = JsonConvert.DeserializeObject<Dictionary<string, uint>>(LocalWebRequest.GetRequest(
                        $"{ServiceUrls.GenesisFinalCheckServiceUrl()}GetMetersizeProgrammingData?MeterSize={dn.GetHashCode()}", 2000, null, false));

                    foreach (var item in gbxParameter.Controls)
                    {
                        if (item is NumericUpDown nud)
                        {
                            uint value = 0;
                            // Map entries with no matching box are ignored, and boxes with no
                            // entry keep their current value.
                            if (data.TryGetValue(nud.Name.Substring(3), out value))
                                nud.Value = value;
                        }
                    }


                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void cbxDn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loading comes before enabling, so the group opens showing the chosen size's values
            // if the request succeeds.
            load();
            gbxParameter.Enabled = true;
        }
    }
}
