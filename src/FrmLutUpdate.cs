/*
 * Loads temperature and time-of-flight entries from a file, shows them, and posts each one as a
 * LUT row for the PcbId taken from the file name. Open fills the entries and the PcbId; Upload
 * then sends one request per entry and counts the failures.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Jaltelio.Common.Logic.SoftwareAccessHelper;
using Jaltelio.Common.Ui.CordonelPreadjustmentUi;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    /// <summary>
    /// Uploads the entries of a "&lt;PcbId&gt;_&lt;start&gt;.TempTof" file of the automatic
    /// calibration as LUT rows of that PcbId, as Temp Meter's AddLut does.
    /// </summary>
    public partial class FrmLutUpdate : Form
    {
        private List<TempTofCalc> _entries = new List<TempTofCalc>();
        private string _pcbId;

        public FrmLutUpdate()
        {
            InitializeComponent();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "TempTof files (*.TempTof)|*.TempTof|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The automatic calibration appends its entries without the array's brackets.
                var text = File.ReadAllText(dialog.FileName).Trim();
                // Wrapping makes {a},{b} parse as the array [{a},{b}]; a null result becomes an
                // empty list, and null elements are dropped so Upload never reads a null entry.
                _entries = JsonConvert.DeserializeObject<List<TempTofCalc>>(text.StartsWith("[") ? text : $"[{text}]") ?? new List<TempTofCalc>();
                _entries.RemoveAll(entry => entry == null);
                // PcbId is the part of the file name before the first underscore, so P7_3.TempTof
                // gives P7; a name with no underscore is taken whole, extension included.
                _pcbId = Path.GetFileName(dialog.FileName).Split('_')[0];
                lblPcbId.Text = $"PcbId: {_pcbId}";
                dgvEntries.DataSource = _entries;
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            int failed = 0;
            foreach (var entry in _entries)
            {
                int status = 0;
                Exception error = null;
                // Invariant culture keeps a point as the decimal separator in the query, giving
                // 21.5 rather than 21,5 whatever the PC's locale.
                LocalWebRequest.PostRequestAsync(
                    $"{Appsettings.ProcessStateServer}/MeterProcessState/api/TempFlange/AddLut?PcbId={_pcbId}&RefTempC={entry.RefTemp.ToString(CultureInfo.InvariantCulture)}&AvgTof={entry.Tof.ToString(CultureInfo.InvariantCulture)}", ref status, ref error, 100000, null, null);
                if (status < 200 || status > 299)
                {
                    failed++;
                }
            }
            // Before any file is opened this reports 0 of 0 with an empty PcbId.
            MessageBox.Show($"Uploaded {_entries.Count - failed} of {_entries.Count} LUT rows for PcbId {_pcbId}");
        }
    }
}
