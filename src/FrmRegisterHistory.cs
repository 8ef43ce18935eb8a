/*
 * Fetches the stored register history of one board from a web service and shows it in a grid. The
 * parameterless constructor fills the register combo box from the configuration file's register
 * definitions, with an "ALL" entry first. The other constructor offers one register and locks the
 * board ID, and Load then fetches straight away. The register name-to-address map is shared with
 * the cell formatter, which turns address bytes back into those names.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jaltelio.Common.CommonCore.Configuration;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterRegisters;
using Jaltelio.Common.Logic;
using Jaltelio.Common.Logic.SoftwareAccessHelper;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    public partial class FrmRegisterHistory : Form
    {
        private string pcbID { get; set; }
        /// <summary>
        /// Maps each combo box display name to its register address bytes; the grid formatter
        /// searches it to show names instead of hex.
        /// </summary>
        private Dictionary<string, byte[]> registerSelection { get; set; }
        private List<RegisterDefinition> ConfigRegistersDefinitions { get; set; }
        public FrmRegisterHistory()
        {
            InitializeComponent();
            // Typing the binding source lets the grid's bound columns resolve the RegisterHistory
            // properties before any data arrives.
            this.registerHisoryBindingSource.DataSource = typeof(global::Logic.ProductionToProductMapper.Cordonel.RegisterHistory);

            // The working directory is checked first, then a "Genesis" folder under application
            // data; if neither holds the file, the form cannot be built.
            string configurationFile = "configuration.json";
            if (!new FileInfo(configurationFile).Exists)
            {
                configurationFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Genesis", configurationFile);
                if (!new FileInfo(configurationFile).Exists)
                {
                    throw new ApplicationException("No configuration.json found. invalid setup");
                }
            }
            this.registerSelection = new Dictionary<string, byte[]>();
            GenesisConfigurationReader GenesisConfigReader = new GenesisConfigurationReader(configurationFile);

            this.ConfigRegistersDefinitions = new List<RegisterDefinition>();
            // Added before the configured registers so "ALL" is the combo box's first entry.
            registerSelection.Add("ALL", new byte[0]);
            foreach (IRegister genRegister in GenesisConfigReader.ConfigRegistersDefinitions)
            {
                // Registers that are not a RegisterDefinition are left out.
                RegisterDefinition regDef = genRegister as RegisterDefinition;
                if (regDef != null)
                {
                    // The key ends with the address as hyphenated hex, e.g. bytes {0x01, 0x2A}
                    // give "[01-2A]".
                    var nm = genRegister.GetIdent() + "[" + BitConverter.ToString(regDef.RegisterAddress) + "]";
                    // Dictionary.Add throws on a repeated key, so later definitions with the same
                    // name and address are skipped.
                    if (!registerSelection.ContainsKey(nm))
                    {
                        ConfigRegistersDefinitions.Add(regDef);
                        registerSelection.Add(nm, regDef.RegisterAddress);
                    }
                }
            }

            

            // Binding the dictionary yields KeyValuePair items, so the key is displayed and the
            // address bytes are the value.
            this.cbxRegister.DataSource = new BindingSource(registerSelection, null);
            this.cbxRegister.DisplayMember = "Key";
            this.cbxRegister.ValueMember = "Value";
        }

        public FrmRegisterHistory(string _pcbID, RegisterDefinition _registerDefinition)
        {
            InitializeComponent();
            this.registerHisoryBindingSource.DataSource = typeof(global::Logic.ProductionToProductMapper.Cordonel.RegisterHistory);
            this.pcbID = _pcbID;
            this.registerSelection = new Dictionary<string, byte[]>();
            this.registerSelection.Add(_registerDefinition.GetIdent(), _registerDefinition.RegisterAddress);
            this.cbxRegister.DataSource = new BindingSource(registerSelection, null);
            this.cbxRegister.DisplayMember = "Key";
            this.cbxRegister.ValueMember = "Value";
            this.cbxRegister.SelectedIndex = 0;
            this.txtPcbId.Text = _pcbID;
            // A disabled PCB box is the flag that makes Load fetch the history at once.
            this.txtPcbId.Enabled = false;
        }
        private void btnLoadHistory_Click(object sender, EventArgs e)
        {
            // The selected item is a KeyValuePair because the combo box is bound to the
            // dictionary.
            var selItem = ((KeyValuePair<string, byte[]>)this.cbxRegister.SelectedItem).Value;
            if (selItem == new byte[0])
            {
                selItem = null;
            }
            // The address is sent as hyphenated hex, e.g. bytes {0x01, 0x2A} give
            // "&Address=01-2A".
            var webResponse = LocalWebRequest.GetRequest(
                ServiceUrls.RegisterWatchServiceUrl() +
                "GetRegisterHistory?PcbID=" + this.txtPcbId.Text +
                "&Address=" + BitConverter.ToString(selItem), null, null, false);
            // The parsed list becomes the grid's data source in place of the binding source.
            var result = JsonConvert.DeserializeObject<List<global::Logic.ProductionToProductMapper.Cordonel.RegisterHistory>>(webResponse);
            this.dgvHist.DataSource = result;
        }

        private void lblReg_Click(object sender, EventArgs e)
        {

        }

        private void cbxRegister_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void dgvHist_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //index 1 : address of register, 
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
            {
                if (e.Value != null)
                {
                    byte[] v = (byte[])e.Value;
                    if (e.ColumnIndex == 1)
                    {
                        if (this.registerSelection != null)
                        {
                            // FirstOrDefault on a dictionary yields a default pair with a null key
                            // when nothing matches, hence the null check below.
                            var containedRegisterSel = this.registerSelection.FirstOrDefault(f => f.Value.SequenceEqual(v));
                            if(containedRegisterSel.Key != null)
                            e.Value = containedRegisterSel.Key;
                            else
                                e.Value = BitConverter.ToString(v);
                        }
                        else
                            e.Value = BitConverter.ToString(v);
                    }
                    else
                        e.Value = BitConverter.ToString(v);
                    // Marking formatting as applied makes the grid show the string instead of
                    // trying to convert the byte array.
                    e.FormattingApplied = true;
                }
                else
                {
                    // Null cells are left to the grid's default display.
                    e.FormattingApplied = false;
                }
            }
        }

        private void FrmRegisterHistory_Load(object sender, EventArgs e)
        {
            // Only the single-register constructor disables this box, so only that form loads its
            // history on opening.
            if(!this.txtPcbId.Enabled ) {
                btnLoadHistory_Click(sender, e);
            }
            
        }
    }
}
