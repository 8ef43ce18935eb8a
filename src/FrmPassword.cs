/*
 * Keeps a list of PcbId and password pairs in a read-only grid. The list is loaded from the JSON
 * file at OfflinePasswords.FilePath when the form opens, edited with Add and Remove, and written
 * back only when Save is clicked. The PcbId box can be typed in by hand or filled from a meter on
 * the chosen slot, which is held in a batch that the form disposes on closing. Closing without
 * Save drops every change made since the form opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisPwd;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    /// <summary>
    /// The offline passwords per PcbId, used to log in when Register Store's "use offline
    /// passwords" is ticked.
    /// </summary>
    public partial class FrmPassword : Form
    {
        /// <summary>
        /// Bound to the grid, so adding or removing items here updates the rows with no further
        /// call.
        /// </summary>
        private readonly BindingList<OfflinePasswordItem> _items;
        private GenesisMeter _currentGenesis;
        /// <summary>
        /// Holds at most the meter of the last read; it is emptied before each read and disposed
        /// when the form closes.
        /// </summary>
        private MeterBatch _meterBatch = new MeterBatch("");

        public FrmPassword()
        {
            InitializeComponent();

            cbComSlot.FillSlots();

            // A missing file gives an empty list; a file that is present must hold a JSON array of
            // items.
            _items = new BindingList<OfflinePasswordItem>(File.Exists(OfflinePasswords.FilePath)
                ? JsonConvert.DeserializeObject<List<OfflinePasswordItem>>(File.ReadAllText(OfflinePasswords.FilePath))
                : new List<OfflinePasswordItem>());
            dgvPasswords.DataSource = _items;
        }

        private void btnReadPcbId_Click(object sender, EventArgs e)
        {
            // Nothing happens while no slot is selected.
            if (cbComSlot.SelectedItem is int slot)
            {
                try
                {
                    _meterBatch.RemoveAllMeters();
                    _currentGenesis = new GenesisMeter();
                    // Set up with false and with no login before the PcbId is read, unlike the
                    // pressure and QS forms, which pass true and log in.
                    _currentGenesis.SetupFromConfigFile(slot, false);
                    _meterBatch.AddMeter(_currentGenesis);
                    txtPcbId.Text = _currentGenesis.GetPcbId();
                }
                catch (Exception ex)
                {
                    // A failure in setup or in reading shows its message and leaves the PcbId box
                    // unchanged.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// A PcbId has one password: adding it again replaces the earlier entry.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtPcbId.Text) || string.IsNullOrEmpty(txtPassword.Text))
            {
                MessageBox.Show("PcbId and password are needed.");
                return;
            }
            // Matching uses the trimmed PcbId, so " A1 " replaces an entry stored as "A1", while
            // the password is kept untrimmed. ToList copies the matches so that removing them does
            // not disturb the enumeration.
            foreach (var item in _items.Where(i => i.PcbID == txtPcbId.Text.Trim()).ToList())
            {
                _items.Remove(item);
            }
            _items.Add(new OfflinePasswordItem(txtPcbId.Text.Trim(), txtPassword.Text));
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Removes only the item of the current row; with no current row it does nothing.
            if (dgvPasswords.CurrentRow?.DataBoundItem is OfflinePasswordItem item)
            {
                _items.Remove(item);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The folder is created first so that a first save into a missing folder succeeds; the
            // write then replaces the whole file with the indented JSON of the list.
            Directory.CreateDirectory(Path.GetDirectoryName(OfflinePasswords.FilePath));
            File.WriteAllText(OfflinePasswords.FilePath, JsonConvert.SerializeObject(_items, Formatting.Indented));
            MessageBox.Show($"Saved {_items.Count} offline passwords.");
        }

        private void FrmPassword_FormClosing(object sender, FormClosingEventArgs e)
        {
            _meterBatch.Dispose();
        }
    }
}
