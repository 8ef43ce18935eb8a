using System.Windows.Forms;
using Jaltelio.Common.Hardware.Interfaces.Ports.PortCore;

namespace Jaltelio.Common.Ui.GenesisToolBox.Infrastructure
{
    internal static class SlotComboBox
    {
        /// <summary>
        /// Lists the slots of SerialConfig.json and selects the first, as the tool forms do.
        /// </summary>
        internal static void FillSlots(this ComboBox comboBox)
        {
            foreach (var config in SlotConfig.Load())
            {
                comboBox.Items.Add(config.Slot);
            }
            if (comboBox.Items.Count >= 1)
            {
                comboBox.SelectedItem = comboBox.Items[0];
            }
        }
    }
}
