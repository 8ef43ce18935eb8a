using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Jaltelio.Common.Hardware.Interfaces.Ports.PortCore;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    public partial class FrmSetup : Form
    {
        public FrmSetup()
        {
            InitializeComponent();

            // The slots of SerialConfig.json, when it exists, to be changed, added or removed.
            foreach (var config in SlotConfig.Load())
            {
                dgvSlots.Rows.Add(config.Slot.ToString(), config.PortName);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var slotConfigs = new List<SlotConfig>();
            foreach (DataGridViewRow row in dgvSlots.Rows)
            {
                // Skips the grid's empty placeholder row for new entries.
                if (row.IsNewRow)
                {
                    continue;
                }
                // Nothing is written while one row has no valid slot number.
                if (!int.TryParse(row.Cells[0].Value?.ToString(), out int slot) || slot < 1)
                {
                    // The row number is 1-based to match what the user sees.
                    MessageBox.Show($"Row {row.Index + 1}: \"{row.Cells[0].Value}\" is not a valid slot number.");
                    return;
                }
                // An empty port cell is saved as null; duplicate slot numbers are saved as they
                // are.
                slotConfigs.Add(new SlotConfig { Slot = slot, PortName = row.Cells[1].Value?.ToString() });
            }

            Directory.CreateDirectory(Path.GetDirectoryName(SlotConfig.ConfigFile));
            // The file is replaced as a whole, so removed rows are dropped from it.
            File.WriteAllText(SlotConfig.ConfigFile, JsonConvert.SerializeObject(slotConfigs, Formatting.Indented));
            MessageBox.Show($"Saved {SlotConfig.ConfigFile}");
        }
    }
}
