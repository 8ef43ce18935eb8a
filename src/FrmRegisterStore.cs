/*
 * Connects a bench tool to one water meter on a configured serial slot, lists every register in
 * the meter's register dictionary in a grid, and reads, edits, compares, backs up and restores
 * register values. Connect builds a GenesisMeter, logs in through a MeterBatch and fills the
 * shared _dataTable; that table is bound to the grid, and most other methods read or update it,
 * keyed by the Name column. Long operations run on Task.Factory tasks between SetBusy(true) and
 * SetBusy(false), while SetProgress feeds counters that the timProgress tick turns into the
 * progress bar. Most button handlers log in again, colour their button yellow, read or write fixed
 * registers, turn it green or red and log out. A few handlers also send readings to a process
 * state server over HTTP.
 */
using Logic.ProductionToProductMapper;
using Newtonsoft.Json;
using NLog;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Applications;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisPwd;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Protocols.RequestProtocol;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Jaltelio.Common.Hardware.Interfaces.Ports.PortCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers.DataTypes;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore;
using Jaltelio.Common.Logic.ProductionOrderCore.TestResults;
using Jaltelio.Common.Logic.SoftwareAccessHelper;
using Jaltelio.Common.Ui.CordonelPreadjustmentUi;
using Jaltelio.Common.Utils.Logging;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Protocols.StreamingProtocol;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jaltelio.Common.CommonCore.Configuration;
using static Jaltelio.Common.CommonCore.Consts;
using System.Xml.Linq;
using System.Configuration;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    public partial class FrmRegisterStore : Form
    {
        /// <summary>
        /// Created on first use, so the logger is looked up only when GetPcbId logs an error.
        /// </summary>
        private static readonly Lazy<NLog.ILogger> Logger = new Lazy<NLog.ILogger>(() => NLogHelper.CreateOrGetLogger("GenesisToolBox"));

        /// <summary>
        /// Backing store for the grid, with one row per register. Connect fills it, and
        /// ReadRegisters, CompareFile and SelectPreset update it in place. Rows are identified by
        /// their Name value, which holds the register identifier passed to the meter's read and
        /// write calls.
        /// </summary>
        readonly DataTable _dataTable = new DataTable();
        /// <summary>
        /// The meter this form talks to. Connect and GetPcbId replace it, and it stays null until
        /// the first connect; the handlers check for null before using it. GetPcbId sets it back to
        /// null when it finishes.
        /// </summary>
        private GenesisMeter _currentGenesis;
        /// <summary>
        /// True between SetBusy(true) and SetBusy(false); the progress timer moves the bar only
        /// while it is set.
        /// </summary>
        private bool IsBusy { get; set; }
        /// <summary>
        /// Colour read from the Connect button on load. DisableAllButtons puts it back on every
        /// button, undoing the yellow, green, red and gray results that the handlers leave behind.
        /// </summary>
        private Color _defaultButtonColor;
        /// <summary>
        /// Holds the current meter for the batch login in Connect. It is emptied before each new
        /// meter is added, so it holds at most one meter, and it is disposed when the form closes.
        /// </summary>
        private MeterBatch _meterBatch = new MeterBatch("");
        /// <summary>
        /// Result of the last GetPcbId run, which btnGetPCbID_Click shows in a message box. It is
        /// reset to empty before each run, so a read that throws shows an empty box.
        /// </summary>
        private string _currentPcbId = "";
        /// <summary>
        /// Snapshot built by ReadRegisters: each successfully read register's definition with its
        /// bytes as dash-separated hex. StoreAsCsv writes it out and CompareFile adds entries to
        /// it.
        /// </summary>
        private regStore _regsToStore;
        /// <summary>
        /// Written by SetProgress and set back to null by SetBusy(false). When either counter is
        /// null or zero, the timer tick shows a cycling bar instead of a percentage.
        /// </summary>
        private int? ProgressTotal = null;
        private int? ProgressCurrent = null;
        /// <summary>
        /// Lists of register names for the presets that SelectPreset applies. loadPreSet fills them
        /// once, from the constructor.
        /// </summary>
        private List<string> preSetAmplTest = new List<string>();
        private List<string> preSetTempCal = new List<string>();
        private List<string> preSetZeroFlow = new List<string>();
        private List<string> preSetFlowCalibration = new List<string>();
        private List<string> preSetAllMeteorological = new List<string>();
        private List<string> preSetDefault = new List<string>();
        /// <summary>
        /// Last choice made by clicking lblState. It starts at None, so the first click checks
        /// every row and the next click clears them all.
        /// </summary>
        private string _preSelectReminder = "None";


        /// <summary>
        /// Defines the table's columns before any row exists. Name must stay the first column:
        /// after binding, WriteRegister and the history-button click read the grid's column 0 as
        /// the register name. The preset lists are built here, so SelectPreset works before any
        /// meter is connected.
        /// </summary>
        public FrmRegisterStore()
        {
            InitializeComponent();
            _dataTable.Columns.Add("Name", typeof(string));
            _dataTable.Columns.Add("Type", typeof(string));
            // Selection flag for each row. ReadRegisters casts it straight to bool, so every row
            // needs a real value; Connect sets it to false on each new row.
            _dataTable.Columns.Add("isChecked", typeof(bool));
            // RawValue holds the meter's bytes as text. It is the one column whose edits are
            // written back to the meter, by registerGridView_CellEndEdit.
            _dataTable.Columns.Add("RawValue", typeof(string));
            // Holds the value taken from a loaded file. Connect hides this column after binding,
            // and CompareFile fills and colours it.
            _dataTable.Columns.Add("RawValueFile", typeof(string));
            _dataTable.Columns.Add("Value", typeof(string));
            _dataTable.Columns.Add("Min", typeof(string));
            _dataTable.Columns.Add("Max", typeof(string));
            _dataTable.Columns.Add("Description", typeof(string));
            _dataTable.Columns.Add("Version", typeof(string));
            _dataTable.Columns.Add("IsAvailable", typeof(string));
            _dataTable.Columns.Add("Privilege", typeof(string));
            // Caption text for the history buttons; Connect binds the button column to it through
            // DataPropertyName.
            _dataTable.Columns.Add("btnHistoryText", typeof(string));
            loadPreSet();
        }

        /// <summary>
        /// Shows or hides the 'Please wait!' panel over the grid and starts or stops the progress
        /// timer. Invoke runs the UI work on the UI thread and waits for it, which lets task
        /// continuations on pool threads call this method. Clearing resets both counters to null,
        /// so the next busy phase starts with the cycling bar until SetProgress reports counts.
        /// </summary>
        private void SetBusy(bool val, string action = "")
        {
            IsBusy = val;
            if (IsBusy)
            {
                this.Invoke(new Action(() =>
                {
                    // Each busy phase starts the bar from zero.
                    probarBusy.Value = 0;
                    pnlBussy.Visible = true;
                    timProgress.Enabled = true;
                    lblAction.Text = action;
                }));
            }
            else
            {
                ProgressTotal = null;
                ProgressCurrent = null;
                this.Invoke(new Action(() =>
                {
                    pnlBussy.Visible = false;
                    timProgress.Enabled = false;
                    lblAction.Text = action;
                    lblProgress.Text = "";

                }));
            }
        }

        /// <summary>
        /// Stores the counts for the timer to turn into a percentage and sets the label text. For
        /// example, text "Read Register X" with total 8 and current 3 shows "Read Register X
        /// (3/8)". The file readers first pass zeros, which keeps the bar cycling because the tick
        /// ignores zero counts.
        /// </summary>
        private void SetProgress(string text, int total = 0, int current = 0)
        {
            ProgressTotal = total;
            ProgressCurrent = current;
            this.Invoke(new Action(() =>
            {
                lblProgress.Text = string.Format("{0} ({1}/{2})", text, current, total);
            }));
        }

        /// <summary>
        /// Runs on the UI thread at each timer interval while the timer is enabled. With known,
        /// non-zero counts it sets the bar to the rounded percentage. Otherwise it advances the bar
        /// by one and wraps, so activity is still visible when the total is unknown.
        /// </summary>
        private void TimeProgress_tick(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                if (ProgressTotal != null && ProgressCurrent != null && ProgressTotal != 0 && ProgressCurrent != 0)
                {
                    try
                    {
                        // Math.Round uses banker's rounding by default: 3 of 8 gives 37.5, which
                        // rounds to 38, and 1 of 8 gives 12.5, which rounds to 12. A result above
                        // 100, as when current exceeds total, makes the assignment throw; the
                        // empty catch drops it and the bar stays where it was.
                        double d = Math.Round(((double)ProgressCurrent) / ((double)ProgressTotal) * 100, 0);
                        probarBusy.Value = (int)d;

                    }
                    catch (Exception)
                    { }

                }
                else


                {
                    // Cycling mode: a bar at 100 wraps to 0 and is then set to 1, so the value
                    // keeps running from 1 to 100.
                    int newValue = probarBusy.Value;
                    if ((newValue + 1) > 100)
                        newValue = 0;
                    probarBusy.Value = newValue + 1;
                }
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            Connect();
        }

        /// <summary>
        /// Reads the checked registers on a pool thread. The returned RegisterRestoreData is
        /// dropped, so the results appear only in the updated table rows. ContinueWith runs whether
        /// the read finished or threw, so the busy panel always closes.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            SetBusy(true, "Read Registers");
            Console.WriteLine(Convert.ToUInt64("4F793AF100000002", 16));
            Task.Factory.StartNew(() =>
            {
                ReadRegisters();
            }).
            ContinueWith(a =>
            {
                SetBusy(false, "");
            });
        }

        /// <summary>
        /// Same busy-task pattern as the read: StoreFile runs on a pool thread and the continuation
        /// clears the busy state whatever the outcome.
        /// </summary>
        private void btnStore_Click(object sender, EventArgs e)
        {
            SetBusy(true, "Store to file");

            Task.Factory.StartNew(() =>
            {
                StoreFile();
            }).
            ContinueWith(a =>
            {
                SetBusy(false, "");
            });
        }

        /// <summary>
        /// Lets the user pick a single JSON file and passes its path to LoadFile on a pool thread.
        /// Cancelling the dialog returns without ever setting the busy state.
        /// </summary>
        private void btnFileToMeter_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "all JSON files (*.JSON)|*.JSON";
            openFileDialog.Multiselect = false;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                SetBusy(true, "writing to meter");
                string filename = openFileDialog.FileName;
                Task.Factory.StartNew(() =>
                {
                    LoadFile(filename);
                }).
                ContinueWith(a =>
                {
                    SetBusy(false, "");
                });
            }
        }

        /// <summary>
        /// Writes a register as soon as an edit in the RawValue column is committed; edits in other
        /// columns change only the table. The continuation clears the busy state first and then
        /// reports any failure. A faulted task holds an AggregateException, so the message shown is
        /// that of the inner exception thrown inside WriteRegister.
        /// </summary>
        private void registerGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (registerGridView.Columns[e.ColumnIndex].Name == "RawValue")
            {
                SetBusy(true, "writing register to meter");
                Task.Factory.StartNew(() =>
                {
                    WriteRegister(e);
                }).
                ContinueWith(a =>
                {
                    SetBusy(false, "");
                    if (a.IsFaulted)
                    {
                        this.Invoke(new Action(() => MessageBox.Show(a.Exception.InnerException.Message)));
                    }
                });
            }
        }

        /// <summary>
        /// Parses the edited cell text as hex bytes separated by '-' and writes them to the
        /// register named in column 0 of the same row. For example, "01-02-0A" becomes { 0x01,
        /// 0x02, 0x0A }. For any data type other than String and ByteArray, the array is then
        /// reversed to { 0x0A, 0x02, 0x01 } before the write. A part that is not valid hex makes
        /// Convert.ToByte throw, and the calling continuation shows that error.
        /// </summary>
        private void WriteRegister(DataGridViewCellEventArgs e)
        {
            string[] tempVal = registerGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Split('-');
            byte[] value = new byte[tempVal.Length];
            // The loop runs back to front but stores each part at its own index, so the byte order
            // still follows the text. The only reversal is the one in the type check below.
            for (int i = tempVal.Length - 1; i >= 0; i--)
            {
                value[i] = Convert.ToByte(tempVal[i], 16);
            }
            string strRegisterId = ((string)registerGridView.Rows[e.RowIndex].Cells[0].Value);
            RegisterDefinition regDef = _currentGenesis.GetConfigRegistersDefinitions().GetRegisterDefinitionByName(strRegisterId);
            if (regDef.DataType != typeof(String) && regDef.DataType != typeof(ByteArray))
            {
                value = value.Reverse().ToArray();
            }
            bool result = _currentGenesis.WriteRegister<byte[]>(strRegisterId, value, true, true);
        }

        /// <summary>
        /// Reads the slot list from SerialConfig.json in a Genesis folder under the user's
        /// application data, offers each slot in the combo box and preselects the first. A missing
        /// file throws ApplicationException out of the Load handler. Afterwards every meter button
        /// is disabled and only Connect is enabled, so nothing can address a meter before a
        /// connection exists.
        /// </summary>
        private void frmRegisterStore_Load(object sender, EventArgs e)
        {
            _meterBatch = new MeterBatch("");


            var portConfigPath = Path.Combine(
                      Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                      @"Genesis",
                      @"SerialConfig.json");

            if (!File.Exists(portConfigPath))
            {
                throw new ApplicationException("Configuration file " + portConfigPath + " not found ");
            }

            var portConfigContent = File.ReadAllText(portConfigPath);


            // The file must hold a JSON array of SlotConfig objects; only each entry's Slot is
            // used here.
            var arConfig = JsonConvert.DeserializeObject<SlotConfig[]>(portConfigContent);


            cbComSlot.Items.Clear();
            foreach (var config in arConfig)
            {
                cbComSlot.Items.Add(config.Slot);
            }

            if (cbComSlot.Items.Count >= 1)
                cbComSlot.SelectedItem = cbComSlot.Items[0];

            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            lblGtbVersion.Text = $"GTB Version: {version.Major}.{version.Minor}.{version.Build}";

            DisableAllButtons();
            btnConnect.Enabled = true;
            _defaultButtonColor = btnConnect.BackColor;
        }

        private void frmRegisterStore_FormClosing(object sender, FormClosingEventArgs e)
        {
            _meterBatch.Dispose();
        }


        /// <summary>
        /// Disables every meter button, Connect included, and resets their colours. It runs through
        /// Invoke, so any thread can call it.
        /// </summary>
        private void DisableAllButtons()
        {
            this.Invoke(new Action(() =>
            {
                btnConnect.Enabled = false;
                btnReadRegister.Enabled = false;
                btnRadioPressure.Enabled = false;
                btnSetDefaultPulse.Enabled = false;
                btnBatLife.Enabled = false;
                btnBatteryIdle.Enabled = false;
                btnCalibrationRestore.Enabled = false;
                btnStoreAll.Enabled = false;
                btnFileToRegister.Enabled = false;
                btnRegisterToFile.Enabled = false;
                btnReadFwVersions.Enabled = false;


                btnReadRegister.BackColor = _defaultButtonColor;
                btnRadioPressure.BackColor = _defaultButtonColor;
                btnSetDefaultPulse.BackColor = _defaultButtonColor;
                btnBatLife.BackColor = _defaultButtonColor;
                btnBatteryIdle.BackColor = _defaultButtonColor;
                btnCalibrationRestore.BackColor = _defaultButtonColor;
                btnStoreAll.BackColor = _defaultButtonColor;
                btnFileToRegister.BackColor = _defaultButtonColor;
                btnRegisterToFile.BackColor = _defaultButtonColor;
                btnReadFwVersions.BackColor = _defaultButtonColor;
            }));
        }

        /// <summary>
        /// Re-enables all eleven buttons, whether or not the login worked, but leaves the colours
        /// alone. Each button therefore keeps its last result colour until the next
        /// DisableAllButtons.
        /// </summary>
        private void EnableAllButtons()
        {
            this.Invoke(new Action(() =>
            {
                btnConnect.Enabled = true;
                btnReadRegister.Enabled = true;
                btnRadioPressure.Enabled = true;
                btnSetDefaultPulse.Enabled = true;
                btnBatLife.Enabled = true;
                btnBatteryIdle.Enabled = true;
                btnCalibrationRestore.Enabled = true;
                btnStoreAll.Enabled = true;
                btnFileToRegister.Enabled = true;
                btnRegisterToFile.Enabled = true;
                btnReadFwVersions.Enabled = true;
            }));
        }

        /// <summary>
        /// Replaces any current meter with a new one on the selected slot, logs in on a pool thread
        /// and, on success, rebuilds the grid from the meter's register dictionary. The catch
        /// covers only the synchronous setup and batch add; on failure it clears busy, reports the
        /// error, drops the meter and re-enables Connect. Work inside the task is outside that
        /// catch, and its continuation always clears busy and re-enables every button.
        /// </summary>
        private void Connect()
        {
            try
            {
                // A slot that is not an integer returns before anything changes, so the previous
                // meter stays connected.
                if (string.IsNullOrEmpty(cbComSlot.SelectedItem.ToString()) || !int.TryParse(cbComSlot.SelectedItem.ToString(), out int slotNr))
                {
                    return;
                }
                SetBusy(true, "Connect");
                DisableAllButtons();

                // The old meter is disposed and removed from the batch before the new one is
                // created, so the batch never holds two meters.
                _currentGenesis?.DisposeMeter();
                _meterBatch.RemoveAllMeters();
                _currentGenesis = null;
                _currentGenesis = new GenesisMeter();
                // Must be set before SetupFromConfigFile, which is called with logIn: true.
                // Toggling the checkbox later has no effect until the next connect.
                _currentGenesis.UseOfflinePasswords = cbxUseOfflinePwds.Checked;
                _currentGenesis.SetupFromConfigFile(slotNr, logIn: true);
                _meterBatch.AddMeter(_currentGenesis);

                Task.Factory.StartNew(() =>
                {
                    // Success is judged afterwards from the meter's own IsLoggedOn and PcbId
                    // values.
                    var logInResult = _meterBatch.MetersLogin();
                    // Only the case with no login and no PCB id ends here. A meter that returned
                    // its id but is not logged on goes on to the red 'Not Connected' branch below.
                    if (!_currentGenesis.IsLoggedOn && string.IsNullOrEmpty(_currentGenesis.PcbId))
                    {
                        SetBusy(false, "");
                        MessageBox.Show("ERROR: Cannot read out PcbId! Access to Cordonel denied!");
                        return;
                    }
                    // Table, grid and label updates run on the UI thread through Invoke, because
                    // the table is bound to the grid.
                    this.Invoke(new Action(() =>
                    {
                        if (_currentGenesis.IsLoggedOn)
                        {
                            lblState.ForeColor = Color.Green;
                            lblState.Text = "Connected to PCB " + _currentGenesis.PcbId;
                            lblConfigVersion.Text = "Configuration Version: " + _currentGenesis.InterfaceInfo.InterfaceVersion;
                            lblConfigVersion.ForeColor = _currentGenesis.InterfaceSupportsFwVersion ? Color.Green : Color.Red;
                            // Warns when the loaded configuration does not support the meter's
                            // firmware version; the grid is still filled afterwards.
                            if (!_currentGenesis.InterfaceSupportsFwVersion)
                            {
                                _ = MessageBox.Show($"CONFIGURATION OUTDATED!\n\nThe loaded \"configuration.json\" version: {_currentGenesis.InterfaceInfo.InterfaceVersion}" +
                                    $"\ndoes NOT support the Cordonel FW version: {_currentGenesis.FwVersion}!",
                                    "FAILED",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            }

                            // Rows from an earlier meter are discarded, so every row's selection
                            // starts over at false.
                            _dataTable.Rows.Clear();
                            Dictionary<RegisterDefinition, byte[]> dic = _currentGenesis.GetRegistersDic();
                            foreach (var entry in dic)
                            {
                                DataRow dataRow = _dataTable.NewRow();
                                dataRow["Name"] = entry.Key.GetIdent();
                                dataRow["Type"] = entry.Key.DataType.Name;
                                dataRow["isChecked"] = false;
                                dataRow["Value"] = "";
                                // RawValue and RawValueFile both start from the bytes held in the
                                // register dictionary, so the hidden file column matches until
                                // CompareFile overwrites it.
                                dataRow["RawValue"] = RegisterConverter.GetRegisterRawText(entry.Key, entry.Value);
                                dataRow["RawValueFile"] = RegisterConverter.GetRegisterRawText(entry.Key, entry.Value);
                                dataRow["Min"] = entry.Key.Minimum;
                                dataRow["Max"] = entry.Key.Maximum;
                                dataRow["Description"] = entry.Key.RegisterDetail.Description;
                                // Builds the version range text, with '-' for a bound that has no
                                // value. For example, a register with only a first version of 3
                                // shows 'from 3 to -'.
                                string from = entry.Key.RegisterDetail.Version.First.HasValue ? entry.Key.RegisterDetail.Version.First.Value.ToString() : "-";
                                string to = entry.Key.RegisterDetail.Version.Last.HasValue ? entry.Key.RegisterDetail.Version.Last.Value.ToString() : "-";
                                dataRow["Version"] = $"from {from} to {to}";
                                dataRow["IsAvailable"] = entry.Key.IsAvailable;
                                // Only the level-8 privilege is shown; it is the same level that
                                // ReadRegisters and the other readers check before reading.
                                dataRow["Privilege"] = entry.Key.RegisterDetail.Privilege.Lvl8.ToString();
                                dataRow["btnHistoryText"] = "View History";
                                _dataTable.Rows.Add(dataRow);
                            }
                            registerGridView.DataSource = _dataTable.DefaultView;
                            registerGridView.Visible = true;

                            // enable sorting and ordering
                            DataGridViewColumn column = registerGridView?.Columns["isChecked"];
                            if (column != null)
                            {
                                column.SortMode = DataGridViewColumnSortMode.Automatic;
                                registerGridView.Sort(column, System.ComponentModel.ListSortDirection.Descending);
                                DataGridViewColumn colCalc = registerGridView.Columns["RawValueFile"];
                                if (colCalc != null)
                                {
                                    colCalc.Visible = false;
                                }
                            }
                            // A DataGridView sorts by one column at a time, so this sort by Name
                            // replaces the isChecked sort above as the order the user sees.
                            column = registerGridView?.Columns["Name"];
                            if (column != null)
                            {
                                registerGridView.Sort(column, System.ComponentModel.ListSortDirection.Ascending);
                            }

                            // The history button column is added on the first successful connect.
                            if (registerGridView.Columns["btnHistory"] == null)
                            {
                                DataGridViewButtonColumn btn = new DataGridViewButtonColumn();
                                btn.Name = "btnHistory";
                                // Binding to btnHistoryText makes each button read 'View History';
                                // registerGridView_CellClick reacts to clicks in this column.
                                btn.DataPropertyName = "btnHistoryText";
                                registerGridView?.Columns.AddRange(btn);
                            }
                        }
                        else
                        {
                            // This meter returned an id but is not logged on, so Connect is
                            // disabled and the grid hidden. The continuation then enables all
                            // buttons again, Connect included.
                            btnConnect.Enabled = false;
                            lblState.ForeColor = Color.Red;
                            lblState.Text = "Not Connected to PcbId:" + _currentGenesis.PcbId;
                            registerGridView.Visible = false;
                        }
                    }));
                }).
                ContinueWith(a =>
                {
                    SetBusy(false, "");
                    EnableAllButtons();
                });
            }
            catch (Exception exp)
            {
                SetBusy(false, "");
                MessageBox.Show(exp.Message, "FAILED", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _meterBatch.RemoveAllMeters();
                _currentGenesis?.DisposeMeter();
                btnConnect.Enabled = true;
            }
        }
        /// <summary>
        /// Opens a temporary meter on the slot only to read its PCB id into _currentPcbId. It then
        /// disposes the meter and sets _currentGenesis to null, so afterwards no meter is
        /// connected. A setup failure is logged and the id read is still attempted. An error from
        /// that read is logged too and leaves _currentPcbId unchanged.
        /// </summary>
        private void GetPcbId(int slotNR)
        {
            try
            {
                _currentGenesis?.DisposeMeter();
                _meterBatch.RemoveAllMeters();
                _currentGenesis = new GenesisMeter();

                try
                {
                    _currentGenesis.SetupFromConfigFile(slotNR, logIn: true);
                    _meterBatch.AddMeter(_currentGenesis);
                }
                catch (Exception meterExp)
                {
                    Logger.Value.Error(meterExp, $"Slot #{slotNR} failed: {meterExp.Message}");
                }

                _currentPcbId = _currentGenesis.GetPcbId();
            }
            catch (Exception exp)
            {
                Logger.Value.Error(exp, exp.Message);
            }

            // Runs after both the success path and the logged-failure paths, so the field is left
            // null either way.
            _currentGenesis.Dispose();
            _currentGenesis = null;
        }

        /// <summary>
        /// Unchecks every row, then checks the rows whose Name exactly equals, case included, one
        /// of the preset's names. 'All' checks every row; 'Own', 'None' and any unlisted text leave
        /// all rows unchecked. Only the isChecked column changes, and it decides what ReadRegisters
        /// reads and what a later save contains.
        /// </summary>
        private void SelectPreset(string content)
        {
            foreach (DataRow rowItem in _dataTable.Rows)
            {
                rowItem["isChecked"] = false;
            }

            switch (content)
            {
                case "All":
                    foreach (DataRow rowItem in _dataTable.Rows)
                    {
                        rowItem["isChecked"] = true;
                    }
                    break;
                case "Ampl. Test":
                    foreach (DataRow rowItem in _dataTable.Rows)
                    {
                        // Every named preset list already includes the three default registers
                        // that loadPreSet appends, so those registers are checked with any of
                        // these presets.
                        if (preSetAmplTest.Any(p => p.Equals(rowItem["Name"].ToString())))
                        {
                            rowItem["isChecked"] = true;
                        }
                        else
                        {
                            rowItem["isChecked"] = false;
                        }
                    }
                    break;
                case "Temp. Calibration":
                    foreach (DataRow rowItem in _dataTable.Rows)
                    {
                        if (preSetTempCal.Any(p => p.Equals(rowItem["Name"].ToString())))
                        {
                            rowItem["isChecked"] = true;
                        }
                        else
                        {
                            rowItem["isChecked"] = false;
                        }
                    }
                    break;
                case "Zero Flow":
                    foreach (DataRow rowItem in _dataTable.Rows)
                    {
                        if (preSetZeroFlow.Any(p => p.Equals(rowItem["Name"].ToString())))
                        {
                            rowItem["isChecked"] = true;
                        }
                        else
                        {
                            rowItem["isChecked"] = false;
                        }
                    }
                    break;
                case "Flow Calibration":
                    foreach (DataRow rowItem in _dataTable.Rows)
                    {
                        if (preSetFlowCalibration.Any(p => p.Equals(rowItem["Name"].ToString())))
                        {
                            rowItem["isChecked"] = true;
                        }
                        else
                        {
                            rowItem["isChecked"] = false;
                        }
                    }
                    break;
                case "All Meteorological":
                    foreach (DataRow rowItem in _dataTable.Rows)
                    {
                        if (preSetAllMeteorological.Any(p => p.Equals(rowItem["Name"].ToString())))
                        {
                            rowItem["isChecked"] = true;
                        }
                        else
                        {
                            rowItem["isChecked"] = false;
                        }
                    }
                    break;
                case "Own":
                case "None":
                    foreach (DataRow rowItem in _dataTable.Rows)
                    {
                        rowItem["isChecked"] = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Reads each checked register from the meter and writes its raw text and converted value
        /// into its row. Returns the bytes keyed by register name, for use as a backup. It also
        /// rebuilds _regsToStore with a fresh list, so a CSV export reflects exactly this read.
        /// Returns null when no meter is set. A failed read or conversion is recorded in its row
        /// and the loop moves on.
        /// </summary>
        private RegisterRestoreData ReadRegisters()
        {
            if (_currentGenesis != null)
            {
                _regsToStore = new regStore()
                {
                    PcbId = _currentGenesis.PcbId,
                    created = DateTimeOffset.Now,
                    keyValues = new List<regDefValue>()
                };
                // int.Parse requires the PCB id to be a decimal integer; anything else throws
                // FormatException before any register is read.
                var regData = new RegisterRestoreData()
                {
                    PcbID = int.Parse( _currentGenesis.PcbId ),
                    BuildTime = DateTime.Now,
                    RegisterList = new Dictionary<string, byte[]>()
                };

                // A first pass counts the checked rows so progress can show 'current of total';
                // for example, 8 checked rows give labels from 1/8 to 8/8.
                int total = 0;
                foreach (DataRow rowItem in _dataTable.Rows)
                {
                    if (rowItem is DataRow && (bool)rowItem["isChecked"] == true)
                    {
                        total++;
                    }
                }

                int current = 0;
                foreach (DataRow rowItem in _dataTable.Rows)
                {
                    if (rowItem is DataRow && (bool)rowItem["isChecked"] == true)
                    {

                        string regdef = rowItem["Name"].ToString();
                        RegisterDefinition regDef = _currentGenesis.GetConfigRegistersDefinitions().GetRegisterDefinitionByName(regdef);
                        SetProgress($"Read Register {regDef.RegisterName}", total, current + 1);

                        if (regDef?.RegisterDetail != null)
                        {
                            // Registers that level 8 can only write, or cannot access at all, are
                            // not read; their row shows 'No Access' instead.
                            if (regDef.RegisterDetail.Privilege.Lvl8 == Access.Read ||
                                regDef.RegisterDetail.Privilege.Lvl8 == Access.ReadWrite)
                            {
                                try
                                {
                                    byte[] value = _currentGenesis.ReadRegister(regdef);
                                    // The indexer assigns the value, so a register name that
                                    // occurs twice overwrites the earlier entry instead of
                                    // throwing.
                                    regData.RegisterList[regdef] = value;

                                    rowItem["RawValue"] = $"{RegisterConverter.GetRegisterRawText(regDef, value)}";
                                    // BitConverter.ToString gives upper-case hex pairs joined by
                                    // '-'; for example, { 0x01, 0xAB } becomes "01-AB".
                                    // CompareFile compares file values in this same form.
                                    _regsToStore.keyValues.Add(new regDefValue() { def = regDef, value = BitConverter.ToString(value) });
                                    try
                                    {
                                        // A value the converter cannot turn into text shows 'not
                                        // converted', but its raw bytes stay in the returned data
                                        // and in the snapshot.
                                        string x1 = RegisterConverter.ConvertToText(value, regDef.DataType);
                                        rowItem["Value"] = x1;
                                    }
                                    catch (Exception)
                                    {
                                        rowItem["Value"] = $"not converted";
                                    }
                                }
                                catch (Exception)
                                {
                                    // A read error leaves RawValue at its previous text and adds
                                    // nothing to the returned data or the snapshot for this
                                    // register.
                                    rowItem["Value"] = "error";
                                }
                            }
                            else
                            {
                                rowItem["RawValue"] = "No Access";
                                rowItem["Value"] = "";
                            }
                        }
                        else
                        {
                            rowItem["RawValue"] = "No Access";
                            rowItem["Value"] = "";
                        }
                        // Counted for every checked row, 'No Access' rows included, so the last
                        // label reaches total.
                        current++;
                    }
                }
                return regData;
            }
            return null;
        }

        /// <summary>
        /// Loads a regStore JSON file. For each table row whose register appears in the file, it
        /// shows the file value next to a fresh read from the meter and colours both cells green on
        /// a match and red on a difference. Rows missing from the file show 'Not in FileConfig'.
        /// The comparison is an exact string match against BitConverter.ToString of the fresh
        /// bytes, so the file must hold upper-case, dash-separated hex.
        /// </summary>
        private void CompareFile(string filename)
        {
            DataGridViewCellStyle mismatchCellStyle = new DataGridViewCellStyle
            {
                BackColor = Color.Red,
                ForeColor = Color.Black
            };
            DataGridViewCellStyle matchCellStyle = new DataGridViewCellStyle
            {
                BackColor = Color.Green,
                ForeColor = Color.Black
            };

            SetProgress($"Read FileConfig {filename}", 0, 0);
            regStore regsInFile = JsonConvert.DeserializeObject<regStore>(File.ReadAllText(filename));

            // Counts only rows found in the file, starting at 1. The label reads 1/N for the first
            // match, where N is the number of entries in the file.
            int finishedLoadCount = 1;
            foreach (DataRow rowItem in _dataTable.Rows)
            {
                if (rowItem is System.Data.DataRow)
                {
                    SetProgress($"Read file", regsInFile.keyValues.Count, finishedLoadCount);
                    string regdef = rowItem["Name"].ToString();
                    MeterRegisters regs = _currentGenesis.GetConfigRegistersDefinitions();
                    RegisterDefinition regDef = regs.GetRegisterDefinitionByName(regdef);
                    // Matches on the RegisterName of each stored definition; when the file lists a
                    // register twice, the first entry wins.
                    regDefValue rDef = regsInFile.keyValues.FirstOrDefault(f => f.def.RegisterName.Equals(regDef.RegisterName));
                    if (rDef != null)
                    {
                        rowItem["RawValueFile"] = rDef.value;

                        if (regDef.RegisterDetail.Privilege.Lvl8 == Access.Read || regDef.RegisterDetail.Privilege.Lvl8 == Access.ReadWrite)
                        {
                            byte[] value = _currentGenesis.ReadRegister(regdef);

                            rowItem["RawValue"] = $"{RegisterConverter.GetRegisterRawText(regDef, value)}";
                            _regsToStore.keyValues.Add(new regDefValue() { def = regDef, value = BitConverter.ToString(value) });
                            try
                            {
                                string x1 = RegisterConverter.ConvertToText(value, regDef.DataType);
                                rowItem["Value"] = x1;
                            }
                            catch (Exception)
                            {
                                rowItem["Value"] = $"not converted";
                            }




                            DataGridViewCell gridCell = null;
                            DataGridViewCell gridCellFile = null;


                            // The grid row is found by scanning for the same name, because cell
                            // styles belong to the grid, not to the DataTable.
                            foreach (DataGridViewRow item in registerGridView.Rows)
                            {
                                if (item.Cells["Name"].Value.Equals(regDef.RegisterName))
                                {
                                    gridCell = item.Cells["RawValue"];
                                    gridCellFile = item.Cells["RawValueFile"];
                                    break;
                                }
                            }

                            if (gridCell != null && gridCellFile != null)
                            {
                                // String comparison is ordinal and case-sensitive: "01-AB" matches
                                // only "01-AB", not "01-ab" or "01AB".
                                if (BitConverter.ToString(value).Equals(rDef.value))
                                {
                                    gridCell.Style = matchCellStyle;
                                    gridCellFile.Style = matchCellStyle;
                                }
                                else
                                {
                                    gridCell.Style = mismatchCellStyle;
                                    gridCellFile.Style = mismatchCellStyle;
                                }
                            }
                        }
                        else
                        {
                            // Registers without level-8 read access get their file value shown but
                            // no fresh read and no colour.
                            rowItem["RawValue"] = "No Access";
                            rowItem["Value"] = "";
                        }
                        finishedLoadCount++;
                    }
                    else
                    {
                        rowItem["RawValueFile"] = "Not in FileConfig";
                    }
                }
            }
        }

        private void ShowFile(string filename)
        {
            SetProgress($"Read FileConfig {filename}", 0, 0);
            regStore regsInFile = JsonConvert.DeserializeObject<regStore>(File.ReadAllText(filename));

            int finishedLoadCount = 1;
            foreach (DataRow rowItem in _dataTable.Rows)
            {
                if (rowItem is System.Data.DataRow)
                {
                    SetProgress($"Compare file", regsInFile.keyValues.Count, finishedLoadCount);
                    RegisterDefinition regDef = (RegisterDefinition)rowItem["regDef"];

                    regDefValue rDef = regsInFile.keyValues.FirstOrDefault(f => f.def.RegisterName.Equals(regDef.RegisterName));
                    if (rDef != null)
                    {
                        rowItem["RawValueFile"] = rDef.value;
                    }
                    else
                    {
                        rowItem["RawValueFile"] = "Not in FileConfig";
                    }
                    finishedLoadCount++;
                }
            }
        }

        private void LoadFile(string filename)
        {
        }

        private void StoreFile()
        {
        }

        /// <summary>
        /// Reads the checked registers again, then writes _regsToStore as a semicolon-separated
        /// file. It has a 'name;value' header and one line per register that read successfully. The
        /// suggested file name joins the PCB id and the date of the read as yyyyMMdd. The save
        /// dialog is shown through Invoke, so the method can run on a pool thread.
        /// </summary>
        private void StoreAsCsv()
        {
            ReadRegisters();
            StringBuilder csv = new StringBuilder();
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "storePcbId" + _regsToStore.PcbId + "on" + _regsToStore.created.ToString("yyyyMMdd") + ".csv";
            csv.AppendLine($"name;value");
            foreach (regDefValue item in _regsToStore.keyValues)
            {
                // Each line holds the register name and the dash-separated hex text, for example
                // "Name;01-AB".
                csv.AppendLine(item.def.RegisterName + ";" + item.value);
            }
            this.Invoke(new Action(() =>
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllText(saveFileDialog.FileName, csv.ToString());
                }
            }));
        }

        /// <summary>
        /// Builds the preset name lists, and the order of steps matters. The combined
        /// meteorological list is filled from the four specific lists before the three default
        /// registers are appended to each of them, so the defaults appear in the combined list
        /// once, not five times. Counts: 5 amplitude, 4 temperature, 3 zero-flow and 3 calibration
        /// names plus 3 defaults give 18 names in the combined list. The specific lists end with 8,
        /// 7, 6 and 6.
        /// </summary>
        private void loadPreSet()
        {
            preSetDefault.Add(Register.Genesisflow.SampleRate);
            preSetDefault.Add(Register.Genesisflow.LedMode);
            preSetDefault.Add(Register.Genesisflow.MeterSize);

            preSetAmplTest.Add(Register.Genesisflow.FirstHitUpdatePeriod);
            preSetAmplTest.Add(Register.Genesisflow.FirstHitShift);
            preSetAmplTest.Add(Register.Genesisflow.FirstHitPercent1);
            preSetAmplTest.Add(Register.Genesisflow.FirstHitPercent2);
            preSetAmplTest.Add(Register.Genesisflow.FirstHitPercent3);

            preSetTempCal.Add(Register.Genesisflow.ToFTempCalibrate);
            preSetTempCal.Add(Register.Genesisflow.ToFTempOffset1);
            preSetTempCal.Add(Register.Genesisflow.ToFTempOffset2);
            preSetTempCal.Add(Register.Genesisflow.ToFTempOffset3);

            preSetZeroFlow.Add(Register.Genesisflow.ZeroOffset1);
            preSetZeroFlow.Add(Register.Genesisflow.ZeroOffset2);
            preSetZeroFlow.Add(Register.Genesisflow.ZeroOffset3);

            preSetFlowCalibration.Add(Register.Genesisflow.CalFactor1);
            preSetFlowCalibration.Add(Register.Genesisflow.CalFactor2);
            preSetFlowCalibration.Add(Register.Genesisflow.CalFactor3);

            preSetAllMeteorological.AddRange(preSetAmplTest);
            preSetAllMeteorological.AddRange(preSetTempCal);
            preSetAllMeteorological.AddRange(preSetZeroFlow);
            preSetAllMeteorological.AddRange(preSetFlowCalibration);
            preSetAllMeteorological.AddRange(preSetDefault);

            preSetZeroFlow.AddRange(preSetDefault);
            preSetFlowCalibration.AddRange(preSetDefault);
            preSetTempCal.AddRange(preSetDefault);
            preSetAmplTest.AddRange(preSetDefault);
        }

        private void btnGetPCbID_Click(object sender, EventArgs e)
        {
            // A missing selection does nothing; a selection that is not an integer is also
            // ignored.
            if (cbComSlot.SelectedItem != null)
            {
                _currentPcbId = "";

                if (!string.IsNullOrEmpty(cbComSlot.SelectedItem.ToString()) && int.TryParse(cbComSlot.SelectedItem.ToString(), out int slotNr))
                {

                    // The table is cleared and every button disabled before the read starts.
                    // Afterwards only Connect is re-enabled, because GetPcbId leaves no meter
                    // connected.
                    SetBusy(true, "GetPcbId");
                    _dataTable.Rows.Clear();
                    DisableAllButtons();

                    Task.Factory.StartNew(() =>
                    {
                        GetPcbId(slotNr);
                    }).
                    ContinueWith(a =>
                    {
                        // SetBusy's own Invoke runs from inside this Invoke on the UI thread,
                        // where Invoke executes its delegate directly.
                        this.Invoke(new Action(() =>
                        {
                            SetBusy(false, "");
                            btnConnect.Enabled = true;
                            MessageBox.Show(_currentPcbId);
                        }));
                    });
                }
            }
        }

        /// <summary>
        /// Builds a text report from the meter object's properties: PCB id, current UTC time, core
        /// revision and one line per application, ordered by AppId. An installed app shows its
        /// version and its CRC as four hex digits, for example 'CRC: 0x00A3'; AppId 5 shows as
        /// '0x05'. A COMM_FAILURE status replaces the text with 'Communication error', even for an
        /// installed app.
        /// </summary>
        private void btnReadFwVersions_Click(object sender, EventArgs e)
        {
            if (_currentGenesis is null)
            {
                return;
            }
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.AppendLine($"PCBID: {_currentGenesis.PcbId}");
            strBuilder.AppendLine($"Date: {DateTimeOffset.UtcNow}");
            strBuilder.AppendLine($"System Core Revision: {_currentGenesis.StrCoreRevision}");
            foreach (MeterApplications item in _currentGenesis.MeterAppListVersion.OrderBy(o => o.AppId))
            {
                string ver;
                ver = item.IsInstalled ? $"V: {item.StrVersion} - CRC: 0x{item.Crc:X4}" : "Not installed";
                if (item.Status == Const.MeterAppState.COMM_FAILURE)
                {
                    ver = "Communication error";
                }
                strBuilder.AppendLine($"AppId: 0x{item.AppId:X2} - {ver} - AppName: {item.AppName}");
            }
            MessageBox.Show(strBuilder.ToString());
        }

        private void btnProgram_Click(object sender, EventArgs e)
        {
            if (_currentGenesis is null)
            {
                return;
            }
            // The site's own key comes from the setting RadioEncryptionKey, 16 hex bytes as
            // "0A-1B-..."; without it no key is written.
            string key = Infrastructure.Appsettings.RadioEncryptionKey;
            // The pattern accepts exactly 16 hex pairs joined by 15 dashes, with no spaces and in
            // either case, so the split below yields 16 bytes.
            if (!System.Text.RegularExpressions.Regex.IsMatch(key, "^[0-9A-Fa-f]{2}(-[0-9A-Fa-f]{2}){15}$"))
            {
                MessageBox.Show("Set the radio encryption key (RadioEncryptionKey, 16 hex bytes as 0A-1B-...) first.");
                return;
            }
            List<byte> b = new List<byte>();
            b.AddRange(key.Split('-').Select(x => Convert.ToByte(x, 16)));

            // Logs in again before writing the key; the write's result is discarded.
            _currentGenesis.ReLogin();
            _ = _currentGenesis.WriteRegister<byte[]>(@"SENSUSRADIO_EncryptionKey", b.ToArray(), true);
        }

        /// <summary>
        /// Pairs a write's success flag with its register name, so a caller can tell which write a
        /// result belongs to; the presets below discard the pair.
        /// </summary>
        public Tuple<string, bool> _currentGenesis_WriteRegister<T>(string reg, T value, bool waitForResult = true, bool checkRegister = false)
        {
            return new Tuple<string, bool>(reg, _currentGenesis.WriteRegister<T>(reg, value, waitForResult, checkRegister));
        }

        /// <summary>
        /// Reads every register in the meter's dictionary that has level-8 read access and checks
        /// each value against its definition's range. It shows one message box per out-of-range
        /// register and a summary at the end. The reads run one after another on the UI thread, and
        /// an exception from any read ends the check without a summary.
        /// </summary>
        private void btnJsonCheck_Click(object sender, EventArgs e)
        {
            if (_currentGenesis == null)
            {
                return;
            }
            bool checkRes = true;
            List<RegisterDefinition> regDefList = _currentGenesis.GetRegistersDic().Keys.ToList();
            foreach (RegisterDefinition regDef in regDefList)
            {
                if (regDef.RegisterDetail.Privilege.Lvl8 == Access.Read || regDef.RegisterDetail.Privilege.Lvl8 == Access.ReadWrite)
                {
                    byte[] value = _currentGenesis.ReadRegister(regDef.GetIdent());
                    if (StatusReturn.STATUS_RANGE_ERROR == RegisterCheck.CheckRange(regDef, value, out string message))
                    {
                        MessageBox.Show(message);
                        checkRes = false;
                    }
                }
            }
            if (checkRes)
            {
                MessageBox.Show("Json Check Succeed!");
            }
            else
            {
                MessageBox.Show("Json Check Failed!");
            }
        }

        /// <summary>
        /// Logs in again, clears the NOT_LOGGED_IN alarm and applies a fixed set of register
        /// values. Each byte-array literal is written most significant byte first and then
        /// reversed, so the array passed to the write starts with the least significant byte; an
        /// all-zero array is unchanged by the reversal. The write results are discarded.
        /// </summary>
        private void btnReadyForTestBench_Click(object sender, EventArgs e)
        {
            if (_currentGenesis is null)
            {
                return;
            }
            _currentGenesis.ReLogin();
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.LowFlowMaxPeriod, 0x3C0000, true, true);

            _currentGenesis.ResetAlarm(Consts.Alarm.NOT_LOGGED_IN);
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.SealDisplay, new byte[4].Reverse().ToArray(), true, true);
            _ = _currentGenesis.WriteRegister(Register.Genesisflow.SampleRate, (byte)10, true, true);
            _ = _currentGenesis.WriteRegister(Register.Genesisflow.LedMode, 0x6, true, true);
            _ = _currentGenesis.WriteRegister(Register.Genesisflow.TriggerActive, 1, true);
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.DisplayPow10, new byte[]{ 0x0, 0x0, 0x0, 0xFA}.Reverse().ToArray(), true, true);
        }

        /// <summary>
        /// Another fixed preset. SealDisplay is written with zero first and with a value of 1 last,
        /// so the locale, pulse, flow and unit writes happen between those two writes. Literals are
        /// reversed as in the test bench preset.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            if (_currentGenesis is null)
            {
                return;
            }
            _currentGenesis.ReLogin();
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.SealDisplay, new byte[4].Reverse().ToArray(), true, true);
            _ = this._currentGenesis_WriteRegister(Register.Cordonel.Locale, new byte[] { 0x0, 0x0, 0x0, 0x24}.Reverse().ToArray(), true, true);
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.PulseWeight, new byte[] { 0x0, 0x0, 0xe, 0xc9}.Reverse().ToArray(), true, true);
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.FlowPoint, new byte[] { 0x0, 0x0, 0x0, 0x0}.Reverse().ToArray(), true, true);
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.TemperatureUnit, new byte[] { 0x0, 0x0, 0x0, 0x1}.Reverse().ToArray(), true, true);
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.FlowUnit, new byte[] { 0x0, 0x0, 0x0, 0x6}.Reverse().ToArray(), true, true);
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.DisplayUnit, new byte[] { 0x0, 0x0, 0x0, 0x2}.Reverse().ToArray(), true, true);
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.SealDisplay, new byte[] { 0x0, 0x0, 0x0, 0x1}.Reverse().ToArray(), true, true);
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            if (_currentGenesis is null)
            {
                return;
            }
            // Unlike the other presets, this one does not log in again first.
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.SealDisplay, new byte[4].Reverse().ToArray(), true, true);
            // Same register sequence as button1_Click_2 with different values, again between the
            // two SealDisplay writes.
            _ = this._currentGenesis_WriteRegister(Register.Cordonel.Locale, new byte[] { 0x0, 0x0, 0x0, 0xd0}.Reverse().ToArray(), true, true);
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.PulseWeight, new byte[] { 0x0, 0x0, 0x3, 0xe8}.Reverse().ToArray(), true, true);
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.FlowPoint, new byte[] { 0x0, 0x0, 0x0,   2}.Reverse().ToArray(), true, true);
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.TemperatureUnit, new byte[4].Reverse().ToArray(), true, true);
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.FlowUnit, new byte[] { 0x0, 0x0, 0x0, 0x4}.Reverse().ToArray(), true, true);
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.DisplayUnit, new byte[4].Reverse().ToArray(), true, true);
            _ = this._currentGenesis_WriteRegister(Register.Genesisflow.SealDisplay, new byte[] { 0x0, 0x0, 0x0, 0x1}.Reverse().ToArray(), true, true);
        }

        /// <summary>
        /// Opens the history dialog for the row's register when the user clicks a cell in a button
        /// column while the meter is logged on. The register is found by matching the text in
        /// column 0 against GetIdent of each dictionary key; with no match, no dialog opens. The
        /// dialog opens at the mouse pointer and is modal.
        /// </summary>
        private void registerGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // check if button is clicked and meter is online
            if (e.ColumnIndex > 0 && registerGridView.Columns[e.ColumnIndex] is DataGridViewButtonColumn && _currentGenesis != null
                 && _currentGenesis.IsLoggedOn)
            {
                string regdef = ((string)registerGridView.Rows[e.RowIndex].Cells[0].Value);
                var regDicEntry = _currentGenesis.GetRegistersDic().FirstOrDefault(f => f.Key.GetIdent() == regdef);
                if (regDicEntry.Key != null)
                {

                    FrmRegisterHistory frmRegisterHistory = new FrmRegisterHistory(_currentGenesis.PcbId, regDicEntry.Key);
                    frmRegisterHistory.SetDesktopLocation(Cursor.Position.X, Cursor.Position.Y);
                    frmRegisterHistory.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Clicking the state label works as a select-all toggle: it alternates between checking
        /// every row and clearing every row.
        /// </summary>
        private void lblState_Click(object sender, EventArgs e)
        {
            if (_preSelectReminder.Contains("None"))
            {
                _preSelectReminder = "All";
                SelectPreset("All");
            }
            else
            {
                _preSelectReminder = "None";
                SelectPreset("None");
            }
        }
        /// <summary>
        /// Logs in again, writes a fixed pulse-output configuration and logs out. The button is
        /// yellow while the writes run and green when all six writes return without throwing. It
        /// turns red when the meter is not logged on or a write throws, in which case the error
        /// text is shown first.
        /// </summary>
        private void btnSetDefaultPulse_Click(object sender, EventArgs e)
        {
            if (_currentGenesis != null)
            {
                _currentGenesis.ReLogin();
                btnSetDefaultPulse.BackColor = Color.Yellow;
                try
                {
                    if (_currentGenesis.IsLoggedOn)
                    {
                        _ = _currentGenesis.WriteRegister(Register.Genesisflow.PulseOutput, 1, true);
                        _ = _currentGenesis.WriteRegister(Register.Genesisflow.PulseWeight, 32000, true);
                        _ = _currentGenesis.WriteRegister(Register.Genesisflow.PulseWidth, 8, true);
                        _ = _currentGenesis.WriteRegister(Register.Genesisflow.SampleRate, 2, true);
                        _ = _currentGenesis.WriteRegister(Register.Genesisflow.LedMode, 0, true);
                        _ = _currentGenesis.WriteRegister(Register.Genesisflow.TriggerActive, 1, true);

                        btnSetDefaultPulse.BackColor = Color.Green;
                        _currentGenesis.Logout();
                        return;
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
                _currentGenesis.Logout();
                btnSetDefaultPulse.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Logs in again, clears SealDisplay, writes WarnFromClamps and sets the meter clock. It
        /// then either updates TriggerIdle or changes the LCD text, depending on what TriggerIdle
        /// holds. Colours follow the same yellow, green and red scheme as the pulse preset.
        /// </summary>
        private void btnBatteryIdle_Click(object sender, EventArgs e)
        {
            if (_currentGenesis != null)
            {
                _currentGenesis.ReLogin();
                btnBatteryIdle.BackColor = Color.Yellow;
                try
                {
                    // Time elapsed from the fixed epoch built here until now, in UTC.
                    TimeSpan epochDiff = DateTimeOffset.UtcNow - new DateTimeOffset(2000, 1, 1, 0, 0, 0, new TimeSpan());
                    if (_currentGenesis.IsLoggedOn)
                    {
                        _ = _currentGenesis.WriteRegister(Register.Genesisflow.SealDisplay, 0, true);
                        _ = _currentGenesis.WriteRegister(Register.Genesisflow.WarnFromClamps, 473040000u);

                        // Convert.ToInt32 rounds the seconds to the nearest integer. It throws
                        // OverflowException once they pass int.MaxValue, 2147483647, about 68
                        // years after the epoch, and the button then turns red.
                        _ = _currentGenesis.WriteRegister(Register.Genesisflow.CalendarSeconds, Convert.ToInt32(epochDiff.TotalSeconds), true);
                        byte[] ret = _currentGenesis.ReadRegister(Register.Genesisflow.TriggerIdle);
                        // Byte 1 of the value read decides the branch; the register must return at
                        // least two bytes, or the indexing throws and the button turns red.
                        if (ret[1] == 0x12)
                        {
                            // Byte 0 is incremented and written back with byte 1 kept and bytes 2
                            // and 3 set to zero. For example, { 0x04, 0x12, a, b } becomes { 0x05,
                            // 0x12, 0x00, 0x00 }, and the byte cast wraps 255 to 0.
                            int val = (ret[0] + 1);
                            byte[] wr = new byte[] { (byte)val, ret[1], 0x0, 0x0 };
                            _ = _currentGenesis.WriteRegister(Register.Genesisflow.TriggerIdle, wr, true);

                        }
                        else
                        {
                            _ = _currentGenesis.SetLcdText(false, new byte[] { 0x12, 0x35 });
                        }

                        btnBatteryIdle.BackColor = Color.Green;
                        _currentGenesis.Logout();
                        return;
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
                btnBatteryIdle.BackColor = Color.Red;
                _currentGenesis.Logout();
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks the meter to store all configurations. The button turns green only when
        /// StoreAllConfigurations returns true. It turns red when that call returns false, when
        /// login fails, or when it throws, after the error is shown.
        /// </summary>
        private void btnStoreAll_Click(object sender, EventArgs e)
        {
            if (_currentGenesis != null)
            {
                _currentGenesis.ReLogin();
                btnStoreAll.BackColor = Color.Yellow;
                try
                {
                    if (_currentGenesis.IsLoggedOn)
                    {
                        if (_currentGenesis.StoreAllConfigurations())
                        {
                            btnStoreAll.BackColor = Color.Green;
                            _currentGenesis.Logout();
                            return;
                        }
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                }
                _currentGenesis.Logout();
                btnStoreAll.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Called by timer1 every 5000 ms while that timer runs. Logs in again, reads the reboot
        /// count and shows its first byte on the LCD, then logs out. timer1 is switched off for the
        /// duration and switched back on at every exit. The RegisterToFile button's colour shows
        /// the outcome: yellow while working, green on success, red on an exception, gray when not
        /// logged on.
        /// </summary>
        private void CheckAndDisplayRebootCount()
        {
            if (_currentGenesis != null)
            {
                _currentGenesis.ReLogin();
                timer1.Enabled = false;
                btnRegisterToFile.BackColor = Color.Yellow;
                try
                {
                    if (_currentGenesis.IsLoggedOn)
                    {
                        byte[] rebootCount = _currentGenesis.ReadRegister(Register.Cordonel.RebootCount);
                        byte[] battteryQty = _currentGenesis.ReadRegister(Register.CordonelPower.BatteryQuantity);
                        _currentGenesis.SetLcdText(false, new byte[] { 0xAC, rebootCount[0] });
                        btnRegisterToFile.BackColor = Color.Green;
                        // Re-enabled before logging out, so the next tick is scheduled even if
                        // Logout throws.
                        timer1.Enabled = true;
                        _currentGenesis.Logout();
                        return;
                    }
                }
                catch (Exception)
                {
                    timer1.Enabled = true;
                    btnRegisterToFile.BackColor = Color.Red;
                    return;
                }
                _currentGenesis.Logout();
                timer1.Enabled = true;
                btnRegisterToFile.BackColor = Color.Gray;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            CheckAndDisplayRebootCount();
        }

        /// <summary>
        /// Logs in again, reads the three calibration factors as UInt32 values and posts them with
        /// the PCB id and the UTC time to the process state server's SetCalibrationValues endpoint.
        /// The three targets are sent as 0. An exception from the reads or from the post is shown
        /// in full, then the meter is logged out.
        /// </summary>
        private void btnBatLife_Click(object sender, EventArgs e)
        {
            if (_currentGenesis != null)
            {
                _currentGenesis.ReLogin();
                try
                {

                    if (_currentGenesis.IsLoggedOn)
                    {

                        var calibResult = new JustageResults()
                        {
                            pcbId = _currentGenesis.PcbId,
                            p1Target = 0,
                            p1Value = RegisterConverter.ByteArrayToValue<UInt32>(_currentGenesis.ReadRegister(Register.Genesisflow.CalFactor1)),
                            p2Target = 0,
                            p2Value = RegisterConverter.ByteArrayToValue<UInt32>(_currentGenesis.ReadRegister(Register.Genesisflow.CalFactor2)),
                            p3Target = 0,
                            p3Value = RegisterConverter.ByteArrayToValue<UInt32>(_currentGenesis.ReadRegister(Register.Genesisflow.CalFactor3)),
                            dt = DateTime.UtcNow
                        };
                        // A refused or failed upload is shown to the user.
                        var setCalUrl = $"{Infrastructure.Appsettings.ProcessStateServer}/MeterProcessState/api/TestBench/SetCalibrationValues";

                        try
                        {
                            if (LocalWebRequest.PostAsJson<JustageResults>(calibResult, setCalUrl).HttpStatusCode != HttpStatusCode.OK)
                            {
                                MessageBox.Show("Uploading the calibration values failed.");
                            }
                        }
                        catch (Exception exp)
                        {
                            MessageBox.Show($"{exp}");
                        }
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show($"{exp}");
                }
                _currentGenesis.Logout();
            }  
        }

        /// <summary>
        /// Clears the two radio alarm masks, writes fixed alarm enable, broadcast and visual masks
        /// and sets SystemState to 255. It then logs out and waits 3 s before logging in again; a
        /// failed login earns a further 5 s wait and one retry. The sleeps block the UI thread for
        /// up to 8 s.
        /// </summary>
        private void btnRadioPressure_Click(object sender, EventArgs e)
        {
            if (_currentGenesis != null)
            {
                btnRadioPressure.BackColor = Color.Yellow;
                _currentGenesis.ReLogin();
                try
                {
                    string txtOutput = "Failed";
                    if (_currentGenesis.IsLoggedOn)
                    {
                        // These byte-array writes pass false as the last argument, unlike the
                        // checked writes in the other presets.
                        _ = _currentGenesis.WriteRegister<byte[]>(Register.Sensusradio.MainAlarmMask, new byte[1], true, false);
                        _ = _currentGenesis.WriteRegister<byte[]>(Register.Sensusradio.ExtendedAlarmMask, new byte[1], true, false);
                        _ = _currentGenesis.WriteRegister<byte[]>(Register.Cordonel.AlarmEnableMask, new byte[] { 0xD3, 0x9F, 0x00, 0x00 }, true, false);
                        _ = _currentGenesis.WriteRegister<byte[]>(Register.Cordonel.AlarmBroadcastMask, new byte[] { 0xDC, 0x1F, 0x00, 0x00 }, true, false);
                        _ = _currentGenesis.WriteRegister<byte[]>(Register.Cordonel.AlarmVisualMask, new byte[] { 0xDC, 0x1F, 0x00, 0x00 }, true, false);
                        _ = _currentGenesis.WriteRegister(Register.Sensusradio.SystemState, 255, true);
                        _currentGenesis.Logout();
                        System.Threading.Thread.Sleep(3000);
                        if (_currentGenesis.ReLogin() == false)
                        {
                            System.Threading.Thread.Sleep(5000);
                            _currentGenesis.ReLogin();
                        }

                        byte[] retMain = _currentGenesis.ReadRegister(Register.Sensusradio.MainAlarmMask);
                        byte[] retExt = _currentGenesis.ReadRegister(Register.Sensusradio.ExtendedAlarmMask);
                        uint freqIndi = RegisterConverter.ByteArrayToValue<UInt32>(_currentGenesis.ReadRegister(Register.Sensusradio.FrequencyIndicator));
                        uint addr = RegisterConverter.ByteArrayToValue<UInt32>(_currentGenesis.ReadRegister(Register.Sensusradio.RadioAddress));
                        byte value = RegisterConverter.ByteArrayToValue<byte>(_currentGenesis.ReadRegister(Register.Sensusradio.SystemState));
                        // Success means SystemState reads back as 2. The button turns green and
                        // the message shows 'frequency;PCB id;address;local time'; any other state
                        // leaves the message as 'Failed' and turns the button red.
                        if (value == 0x2)
                        {
                            btnRadioPressure.BackColor = Color.Green;
                            var txt = $"{freqIndi};{_currentGenesis.PcbId};{addr};{DateTime.Now}";
                            txtOutput = txt;
                        }
                        else
                        {
                            btnRadioPressure.BackColor = Color.Red;
                        }
                    }
                    _ = MessageBox.Show(txtOutput);
                }
                catch (Exception exp)
                {
                    btnRadioPressure.BackColor = Color.Red;
                    _ = MessageBox.Show(exp.ToString());
                }
                _currentGenesis.Logout();
            }
        }

        private void btnCalibrationRestore_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Fetches calibration results as JSON from the process state server with a 30000 ms
        /// timeout. It copies every writable public property into the caller's object through
        /// reflection, so the caller keeps its own instance. Returns false without changing
        /// calibResults when it is null, the status is not OK, the body is empty, or an exception
        /// occurs; only the exception case sets errorMsg.
        /// </summary>
        public static bool GetCalibrationResultsFromDbperRun(string RunId, CalibrationResults calibResults, out string errorMsg)
        {
            errorMsg = "";
            if (calibResults == null)
            {
                return (false);
            }
            try
            {
                HttpStatusCode code;
                string json = LocalWebRequest.GetRequest($"{Infrastructure.Appsettings.ProcessStateServer}/MeterProcessState/api/FinalCheck/CalibrationResults/", 30000, out code);

                if (code == HttpStatusCode.OK && !string.IsNullOrEmpty(json))
                {
                    var calibResultsFromDb = Newtonsoft.Json.JsonConvert.DeserializeObject<CalibrationResults>(json);
                    foreach (PropertyInfo item in typeof(CalibrationResults).GetProperties())
                    {
                        if (item.CanWrite)
                        {
                            // Property-by-property copy: each writable property takes the value
                            // from the freshly deserialized object, and read-only properties keep
                            // their current values.
                            item.SetValue(calibResults, item.GetValue(calibResultsFromDb, null), null);
                        }
                    }
                    return (true);
                }
            }
            catch (Exception exp)
            {
                errorMsg = exp.Message;
                return (false);
            }
            return (false);
        }

        /// <summary>
        /// Logs in again and reads the meter size and every calibration factor, zero offset,
        /// first-hit setting and ToF temperature offset, each as the C# type of its field. It packs
        /// them into a CalibrationResult tagged 'restore from meter' and posts it to the Genesis
        /// calibration result URL, with the PCB id as a query parameter.
        /// </summary>
        private void FingerWeg_Clicked(object sender, EventArgs args)
        {
            if (_currentGenesis != null)
            {
                _currentGenesis.ReLogin();
                try
                {
                    if (_currentGenesis.IsLoggedOn)
                    {
                        var calResult = new global::Logic.ProductionToProductMapper.Cordonel.CalibrationResult();
                        calResult.MeterSize = RegisterConverter.ByteArrayToValue<UInt16>(_currentGenesis.ReadRegister(Register.Genesisflow.MeterSize));
                        calResult.CalFactor1 = RegisterConverter.ByteArrayToValue<UInt32>(_currentGenesis.ReadRegister(Register.Genesisflow.CalFactor1));
                        calResult.CalFactor2 = RegisterConverter.ByteArrayToValue<UInt32>(_currentGenesis.ReadRegister(Register.Genesisflow.CalFactor2));
                        calResult.CalFactor3 = RegisterConverter.ByteArrayToValue<UInt32>(_currentGenesis.ReadRegister(Register.Genesisflow.CalFactor3));
                        calResult.ZeroOffset1 = RegisterConverter.ByteArrayToValue<Int32>(_currentGenesis.ReadRegister(Register.Genesisflow.ZeroOffset1));
                        calResult.ZeroOffset2 = RegisterConverter.ByteArrayToValue<Int32>(_currentGenesis.ReadRegister(Register.Genesisflow.ZeroOffset2));
                        calResult.ZeroOffset3 = RegisterConverter.ByteArrayToValue<Int32>(_currentGenesis.ReadRegister(Register.Genesisflow.ZeroOffset3));
                        calResult.FirstHitUpdatePeriod = RegisterConverter.ByteArrayToValue<UInt16>(_currentGenesis.ReadRegister(Register.Genesisflow.FirstHitUpdatePeriod));
                        calResult.FirstHitShift = RegisterConverter.ByteArrayToValue<UInt16>(_currentGenesis.ReadRegister(Register.Genesisflow.FirstHitShift));
                        calResult.FirstHitPercent1 = RegisterConverter.ByteArrayToValue<UInt16>(_currentGenesis.ReadRegister(Register.Genesisflow.FirstHitPercent1));
                        calResult.FirstHitPercent2 = RegisterConverter.ByteArrayToValue<UInt16>(_currentGenesis.ReadRegister(Register.Genesisflow.FirstHitPercent2));
                        calResult.FirstHitPercent3 = RegisterConverter.ByteArrayToValue<UInt16>(_currentGenesis.ReadRegister(Register.Genesisflow.FirstHitPercent3));
                        calResult.ToFTempOffset1 = RegisterConverter.ByteArrayToValue<Int32>(_currentGenesis.ReadRegister(Register.Genesisflow.ToFTempOffset1));
                        calResult.ToFTempOffset2 = RegisterConverter.ByteArrayToValue<Int32>(_currentGenesis.ReadRegister(Register.Genesisflow.ToFTempOffset2));
                        calResult.ToFTempOffset3 = RegisterConverter.ByteArrayToValue<Int32>(_currentGenesis.ReadRegister(Register.Genesisflow.ToFTempOffset3));

                        calResult.AdditionalLogInfos.Add("add info", "restore from meter");
                        Exception expp = new Exception();
                        int statusCode = 0;
                        // The returned task and status are not awaited or checked. Exceptions from
                        // the reads above are shown.
                        LocalWebRequest.PostRequestAsync($"{ServiceUrls.PostGenesisCalibrationResultUrl()}?PcbId={_currentGenesis.PcbId}", ref statusCode, ref expp, 8000, calResult, null);
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show($"{exp}");
                }
                _currentGenesis.Logout();
            }
        }

        /// <summary>
        /// Checks every row, reads all the registers synchronously on the UI thread and saves the
        /// returned RegisterRestoreData as JSON to an .rbu file. All rows remain checked in the
        /// grid afterwards. Newtonsoft writes each byte array as a base64 string, and
        /// btnFileToRegister reads the same format back.
        /// </summary>
        private void btnRegisterToFile_Click(object sender, EventArgs e)
        {
            SelectPreset("All");
            RegisterRestoreData registerRestoreData = ReadRegisters();
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Register Back Up files (*.rbu)|*.rbu";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(saveFileDialog.FileName,JsonConvert.SerializeObject(registerRestoreData));
            }
        }
        /// <summary>
        /// Shape of the JSON snapshot that CompareFile reads and ReadRegisters fills: PCB id,
        /// creation time and one entry per register.
        /// </summary>
        public class regStore
        {
            public string PcbId;
            public DateTimeOffset created;
            public List<regDefValue> keyValues;
        }
        /// <summary>
        /// One register in a snapshot: its full definition and its bytes as BitConverter text such
        /// as "01-AB". CompareFile matches entries by def.RegisterName.
        /// </summary>
        public class regDefValue
        {
            public RegisterDefinition def;
            public string value;
        }
        /// <summary>
        /// Content of an .rbu backup: the PCB id as an integer, the local build time, and the
        /// register bytes keyed by the name used for reading and writing.
        /// </summary>
        public class RegisterRestoreData
        {
            public int PcbID {get;set;} 
            public DateTime BuildTime {get;set;} 
            public Dictionary<string,byte[]> RegisterList {get;set;}
        }
        /// <summary>
        /// Logs in again, lets the user pick an .rbu file and writes every stored register back in
        /// the order of the file's dictionary, each write with checking enabled, then logs out.
        /// Cancelling the dialog skips all writes but still logs out. Bytes go to the meter exactly
        /// as stored, without the reversal applied to grid edits.
        /// </summary>
        private void btnFileToRegister_Click(object sender, EventArgs e)
        {
            if ( _currentGenesis != null )
            {
                _currentGenesis.ReLogin();

                RegisterRestoreData registerRestoreData = null;
                
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = "Register Back Up files (*.rbu)|*.rbu";
                    openFileDialog.FilterIndex = 2;
                    openFileDialog.RestoreDirectory = true;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        registerRestoreData = JsonConvert.DeserializeObject<RegisterRestoreData>(File.ReadAllText(openFileDialog.FileName));
                    }
                }
                StringBuilder csv = new StringBuilder();
                StringBuilder resCsv = new StringBuilder();
                if ( registerRestoreData != null )
                {
                    foreach ( var reg in registerRestoreData.RegisterList )
                    {
                        RegisterDefinition regDef = _currentGenesis.GetConfigRegistersDefinitions().GetRegisterDefinitionByName(reg.Key);
                        byte[] val = reg.Value;
                        _ = _currentGenesis.WriteRegister<byte[]>(reg.Key, val, true, true);
                    } 
                }
                _currentGenesis.Logout();
            }
        }

        /// <summary>
        /// Shows the option in red while it is checked. Connect is the only place the flag reaches
        /// a meter, so a change takes effect on the next connect.
        /// </summary>
        private void cbxUseOfflinePwds_CheckedChanged(object sender, EventArgs e)
        {
            cbxUseOfflinePwds.ForeColor = cbxUseOfflinePwds.Checked ? Color.Red : Color.Black;
        }
    }
}
