/*
 * Loads a semicolon-separated parameter list into a grid and, for a connected meter, shows each
 * named register's range, type, default, current value and the converted wanted value. It then
 * writes the list back. Read and Write both pass values through ToBytes, so a value that shows an
 * empty ShouldConverted is also refused when written. Connect must come before Read and Write, and
 * the meter lives in a batch that is emptied on each connect and disposed on closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers.DataTypes;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    /// <summary>
    /// Writes a parameter list ("Prio;RegisterName;RegisterValue" lines) to a meter in Prio order;
    /// a row turns green when written, red when refused or outside the register's Min/Max.
    /// </summary>
    public partial class FrmQsTool : Form
    {
        /// <summary>
        /// Bound to the grid, so grid row i shows _items[i], which btnWrite_Click relies on to
        /// colour rows.
        /// </summary>
        private readonly BindingList<RegisterWriteItem> _items = new BindingList<RegisterWriteItem>();
        private GenesisMeter _currentGenesis;
        private MeterBatch _meterBatch = new MeterBatch("");

        public FrmQsTool()
        {
            InitializeComponent();

            cbComSlot.FillSlots();
            dgvItems.DataSource = _items;
        }

        private void btnLoadList_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Parameter lists (*.csv;*.txt)|*.csv;*.txt|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Clearing happens only after a file is chosen, so cancelling the dialog keeps the
                // current list.
                _items.Clear();
                // Lines that do not split into exactly three parts are skipped silently, e.g. a
                // two-field header or a value that contains a semicolon.
                foreach (var parts in File.ReadAllLines(dialog.FileName).Select(l => l.Split(';')).Where(p => p.Length == 3))
                {
                    _items.Add(new RegisterWriteItem(parts[0].Trim(), parts[1].Trim(), parts[2].Trim()));
                }
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (cbComSlot.SelectedItem is int slot)
            {
                try
                {
                    _meterBatch.RemoveAllMeters();
                    _currentGenesis = new GenesisMeter();
                    _currentGenesis.SetupFromConfigFile(slot, true);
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
            if (_currentGenesis == null)
            {
                MessageBox.Show("not connected");
                return;
            }
            // A name with no definition leaves Min, Max, Type and Default null and both current
            // texts empty, and the meter is not read for it.
            foreach (var item in _items)
            {
                var definition = _currentGenesis.GetConfigRegistersDefinitions().GetRegisterDefinitionByName(item.RegisterName);
                var value = definition == null ? null : _currentGenesis.ReadRegister(item.RegisterName);
                item.Min = definition?.Minimum.ToString(CultureInfo.InvariantCulture);
                item.Max = definition?.Maximum.ToString(CultureInfo.InvariantCulture);
                item.Type = definition?.DataType.Name;
                item.Default = definition?.Default;
                item.Current = value == null ? "" : RegisterConverter.GetRegisterRawText(definition, value);
                item.CurrentConverted = value == null ? "" : RegisterConverter.ConvertToText(value, definition.DataType);
                // An empty ShouldConverted means the value was refused, so Write will mark this
                // row red.
                var should = definition == null ? null : ToBytes(definition, item.RegisterValue);
                item.ShouldConverted = should == null ? "" : RegisterConverter.ConvertToText(should, definition.DataType);
            }
            _items.ResetBindings();
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (_currentGenesis == null)
            {
                MessageBox.Show("not connected");
                return;
            }
            // Items are written in ascending numeric Prio, and a Prio that is not an integer sorts
            // last. For example, Prios "2", "x", "1" are written as 1, 2, then x; equal Prios keep
            // list order.
            foreach (var item in _items.OrderBy(i => int.TryParse(i.Prio, out int prio) ? prio : int.MaxValue))
            {
                // The list index of the item names the same row in the grid because the grid is
                // bound to this list.
                dgvItems.Rows[_items.IndexOf(item)].DefaultCellStyle.BackColor = Write(item) ? Color.LightGreen : Color.IndianRed;
            }
        }

        private bool Write(RegisterWriteItem item)
        {
            var definition = _currentGenesis.GetConfigRegistersDefinitions().GetRegisterDefinitionByName(item.RegisterName);
            var bytes = definition == null ? null : ToBytes(definition, item.RegisterValue);
            // Returns false without writing when the name is unknown or the value is refused.
            return bytes != null && _currentGenesis.WriteRegister(item.RegisterName, bytes, true, true);
        }

        /// <summary>
        /// The bytes a value gives the register, or null when it is refused: numbers are checked
        /// against the register's Min and Max first; text takes the value as it is, byte
        /// registers its hex.
        /// </summary>
        private static byte[] ToBytes(RegisterDefinition definition, string text)
        {
            // A FormatException from the converter, such as bad hex for a byte register, gives
            // null like any other refusal.
            try
            {
                if (definition.DataType == typeof(string) || definition.DataType == typeof(ByteArray))
                {
                    return RegisterConverter.ValueToByteArray(definition, text);
                }
                // Parsing uses the invariant culture, so "1.5" is one and a half and "1,000" is a
                // thousand. A value outside Min..Max, e.g. 120 with Max 100, gives null before any
                // conversion.
                return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal value)
                    && value >= definition.Minimum && value <= definition.Maximum
                    ? RegisterConverter.ValueToByteArray(definition, value) : null;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        private void FrmQsTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            _meterBatch.Dispose();
        }
    }
}
