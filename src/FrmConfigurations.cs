/*
 * Reads and writes pulse-output and display settings on a Genesis meter reached through a numbered
 * serial slot. The constructor loads slot numbers from SerialConfig.json into the slot box, and
 * Connect builds a GenesisMeter for the chosen slot, adds it to the batch and logs on. Read, Write
 * and Set DisplayDefault act only while that meter is logged on, moving values between the form's
 * controls and named registers read or written with a size argument of 4. Each write sequence
 * resets actionResult and folds the success of every step into it through setActionResult. getText
 * and getValue translate between the pulse-weight labels and raw register values, and closing the
 * form disposes the batch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using NLog;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore;
using Jaltelio.Common.Utils.Logging;
using Jaltelio.Common.Hardware.Interfaces.Ports.PortCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Label = System.Windows.Forms.Label;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    public partial class FrmConfigurations : Form
    {
        /// <summary>
        /// Logger shared by this form; connection failures are written here rather than shown to
        /// the user.
        /// </summary>
        private readonly ILogger logger = NLogHelper.CreateOrGetLogger("GenesisConfigurator");
        /// <summary>
        /// The one meter every handler acts on; it is replaced on each connect and stays null until
        /// the first one.
        /// </summary>
        private GenesisMeter _currentGenesis;
        /// <summary>
        /// Set from the meter after login and cleared to an empty string on logout.
        /// </summary>
        private string _currentPcbId;
        /// <summary>
        /// Owns the connected meter so that FormClosing can dispose it; conntect empties it before
        /// adding a new meter.
        /// </summary>
        private MeterBatch _meterBatch = new MeterBatch(""); 
        public FrmConfigurations()
        {
            InitializeComponent();
            
            // Binding the enum values lets btnRead select an item by casting the register integer
            // to the enum, and lets btnWrite cast SelectedItem back.
            this.cbxPulseLength.DataSource = Enum.GetValues(typeof(METROLOGYASST_PulseLength));
            this.cbxPulseMode.DataSource = Enum.GetValues(typeof(METROLOGYASST_PulseMode));

            _meterBatch = new MeterBatch("");

            // read all serial slots configured in SerialConfig.json
            var configPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Genesis",
                "SerialConfig.json");
            // A missing file makes the constructor throw, so the form cannot be created without
            // the slot configuration.
            if (!File.Exists(configPath))
            {
                throw new ApplicationException($"Configuration file {configPath} not found ");
            }

            var slotConfigList = JsonConvert.DeserializeObject<SlotConfig[]>(File.ReadAllText(configPath));
            cbComSlot.Items.Clear();
            // Slots appear in the order they occur in the JSON array, and duplicates are added as
            // they stand.
            foreach (var config in slotConfigList)
            {
                cbComSlot.Items.Add(config.Slot);
            }

            // select first slot when available
            if (cbComSlot.Items.Count >= 1)
            {
                cbComSlot.SelectedItem = cbComSlot.Items[0];
            }
        }

        /// <summary>
        /// Only a logged-on meter gets a Logout call, while the PCB id is cleared in every case;
        /// the meter object itself is kept, so later handlers are stopped by their IsLoggedOn
        /// check.
        /// </summary>
        private void btnLogout_Click(object sender, EventArgs e)
        {
            if (_currentGenesis != null && _currentGenesis.IsLoggedOn)
            {
                _currentGenesis.Logout();
            }

            _currentPcbId = "";
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (cbComSlot.SelectedItem != null)
            {
                var comslot_nr = 0;
                // The slot item must parse as an Int32, so a non-numeric entry is ignored without
                // any message.
                if (!string.IsNullOrEmpty(cbComSlot.SelectedItem.ToString())
                    && Int32.TryParse(cbComSlot.SelectedItem.ToString(), out comslot_nr)
                    )
                {
                    conntect(comslot_nr);
                }
            }

        }
        /// <summary>
        /// Tri-state result of the last write sequence: null before its first step, then true only
        /// while every step has returned true.
        /// </summary>
        private bool? actionResult;

        /// <summary>
        /// Each register is fetched with size 4 and decoded to the type its control needs; an
        /// exception from an unguarded read leaves this handler without updating any control.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (_currentGenesis != null && _currentGenesis.IsLoggedOn)
            {
                
                var TestMode = false;
                var EvenDistr = false;
                byte PulseResolution = 0;

                
                TestMode = RegisterConverter.ByteArrayToValue<bool>(_currentGenesis.ReadRegister("GENESISFLOW_TriggerTest", null, 4));
                // Both reads share one guard, so if EvenDistribution throws, PulseResolution is
                // skipped as well and the form shows Off and 0 for them.
                try
                {
                    EvenDistr = RegisterConverter.ByteArrayToValue<bool>(_currentGenesis.ReadRegister("METROLOGYASST_PulseEvenDistribution", null, 4));
                    PulseResolution = RegisterConverter.ByteArrayToValue<byte>(_currentGenesis.ReadRegister("METROLOGYASST_PulseResolution", null, 4));
                } catch (Exception) { }
                var AdapterPresenceLimit = RegisterConverter.ByteArrayToValue<byte>(_currentGenesis.ReadRegister("IRDA_AdapterPresenceLimit", null, 4));
                var PulseSequence = RegisterConverter.ByteArrayToValue<byte>(_currentGenesis.ReadRegister("IRDA_PulseSequence", null, 4));
                var PulseLength = RegisterConverter.ByteArrayToValue<int>(_currentGenesis.ReadRegister("METROLOGYASST_PulseLength", null, 4));
                var PulseMode = RegisterConverter.ByteArrayToValue<int>(_currentGenesis.ReadRegister("METROLOGYASST_PulseMode", null, 4));
                var PulseWeight = RegisterConverter.ByteArrayToValue<uint>(_currentGenesis.ReadRegister("METROLOGYASST_PulseWeight", null, 4));

                // Off is checked first and then overridden, so a false or defaulted value always
                // leaves Off selected.
                rbTestModeOn.Checked= false;
                rbTestModeOff.Checked= true;
                if (TestMode) { 
                    rbTestModeOff.Checked = false;
                    rbTestModeOn.Checked = true;
                }

                rbEvenDistOn.Checked = false;
                rbEvenDistOff.Checked = true;
                if (EvenDistr) { 
                    rbEvenDistOff.Checked = false;
                    rbEvenDistOn.Checked = true;
                }

                // Assigning a different Value raises ValueChanged, which refreshes the minutes
                // label through nudAdapterPresence_ValueChanged.
                nudAdapterPresence.Value = AdapterPresenceLimit;

                lblPulsesequence.Text = PulseSequence.ToString();

                cbxPulseLength.SelectedItem = (METROLOGYASST_PulseLength)PulseLength;
                cbxPulseMode.SelectedItem = (METROLOGYASST_PulseMode)PulseMode;
                nudPulseResolution.Value = PulseResolution;

                // The raw weight is scaled by 0.03125 for the ml label; for example 32000 shows as
                // 1000.
                lblPulseWeightMl.Text = (PulseWeight * 0.03125m).ToString();
                lblPulseWeightInternal.Text = PulseWeight.ToString();
                // The label comes from getText; any value absent from its table is shown as
                // "ohne".
                cbPulseWiegth.Text = getText(PulseWeight);
            }
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            if (_currentGenesis != null && _currentGenesis.IsLoggedOn)
            {

                var TestMode = false;
                var EvenDistr = false;

                TestMode = rbTestModeOn.Checked;
                EvenDistr = rbEvenDistOn.Checked;

                byte AdapterPresence = (byte)nudAdapterPresence.Value;
                // The integer written is the selected enum member's GetHashCode, and the read path
                // casts the register integer back to that enum.
                int PulseLength = ((METROLOGYASST_PulseLength)cbxPulseLength.SelectedItem).GetHashCode();
                int PulseMode = ((METROLOGYASST_PulseMode)cbxPulseMode.SelectedItem).GetHashCode();
                byte PulsResolution = (byte)nudPulseResolution.Value;
                // Weight comes from the combo text through getValue, so text that matches no table
                // entry writes 0.
                uint Pulse = getValue(cbPulseWiegth.Text);

                actionResult = null;

                // A failure on this register is swallowed, so its result never reaches
                // actionResult and the remaining writes still run.
                try {
                    setActionResult(_currentGenesis.WriteRegister("METROLOGYASST_PulseEvenDistribution", EvenDistr, true, false, 4));
                } catch (Exception) { 
                
                }
                

                // Test mode selects which trigger register receives 1: TriggerTest when On,
                // TriggerActive when Off; the other register is not written.
                if (TestMode)
                {
                    setActionResult(_currentGenesis.WriteRegister("GENESISFLOW_TriggerTest", 1, true, false, 4));
                }
                else
                {
                    setActionResult(_currentGenesis.WriteRegister("GENESISFLOW_TriggerActive", 1, true, false, 4));
                }
                setActionResult(_currentGenesis.WriteRegister("IRDA_AdapterPresenceLimit", AdapterPresence, true, false, 4));
                setActionResult(_currentGenesis.WriteRegister("METROLOGYASST_PulseLength", PulseLength, true, false, 4));
                setActionResult(_currentGenesis.WriteRegister("METROLOGYASST_PulseMode", PulseMode, true, false, 4));
                setActionResult(_currentGenesis.WriteRegister("METROLOGYASST_PulseResolution", PulsResolution, true, false, 4));

                setActionResult(_currentGenesis.WriteRegister("METROLOGYASST_PulseWeight", Pulse, true, false, 4));

                // StoreAllConfigurations runs only after every register write above has been
                // issued, and the system-state write follows it as the final step.
                setActionResult(_currentGenesis.StoreAllConfigurations());
                setActionResult(_currentGenesis.WriteRegister("SENSUSRADIO_SYSTEMSTATE", 0xFF, true, false, 4));
            }
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any previous meter is removed from the batch before a new one is built for the given
        /// slot.
        /// </summary>
        private void conntect(int slotNR)
        {
            try
            {
                _meterBatch.RemoveAllMeters();
                _currentGenesis = new GenesisMeter();

                try
                {
                    // If setup or auto-logon throws, the error is logged and the meter is not
                    // added to the batch, yet Login below is still attempted on the same object.
                    _currentGenesis.SetupFromConfigFile(slotNR, true);
                    _currentGenesis.EnableAutoLogon();
                    _meterBatch.AddMeter(_currentGenesis);
                }
                catch (Exception e)
                {
                    logger.Error(e, $"Slot #{slotNR} failed: {e.Message}");
                }

                // Exceptions from Login or PcbId fall to the outer catch, leaving _currentGenesis
                // set but not logged on, so every handler's IsLoggedOn check stops it.
                _currentGenesis.Login();
                _currentPcbId = _currentGenesis.PcbId;
            }
            catch (Exception ex)
            {
                logger.Error(ex, ex.Message);
            }
        }

        private void nudAdapterPresence_ValueChanged(object sender, EventArgs e)
        {
            // Scales the control's value by 15 for the label marked "in minutes"; for example a
            // value of 4 shows 60.
            lblPrencesInMin.Text = (nudAdapterPresence.Value * 15).ToString() ;
        }

        private void nudPulseWeight_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes a fixed set of display registers with the same accumulate, store and system-state
        /// sequence as btnWrite_Click.
        /// </summary>
        private void btnDisplayDefault_Click(object sender, EventArgs e)
        {
            if (_currentGenesis != null && _currentGenesis.IsLoggedOn)
            {
                actionResult = null;

                setActionResult(_currentGenesis.WriteRegister("GENESISFLOW_SealDisplay", 0, true, false, 4));
                setActionResult(_currentGenesis.WriteRegister("CUSTOMER_Locale", 0, true, false, 4));
                setActionResult(_currentGenesis.WriteRegister("GENESISFLOW_DisplayPow10", 253, true, false, 4));

                setActionResult(_currentGenesis.WriteRegister("GENESISFLOW_DisplayUnits", 0, true, false, 4));
                setActionResult(_currentGenesis.WriteRegister("METROLOGYASST_FlowUnits", 1, true, false, 4));

                setActionResult(_currentGenesis.StoreAllConfigurations());
                setActionResult(_currentGenesis.WriteRegister("SENSUSRADIO_SYSTEMSTATE", 0xFF, true, false, 4));
            }
        }

        /// <summary>
        /// Combines step results as a logical AND: the first call seeds the value and any false
        /// forces false from then on. For example, the results true, false, true leave actionResult
        /// as true, then false, then false.
        /// </summary>
        private void setActionResult(bool v)
        {
            if (!actionResult.HasValue)
            {
                actionResult = v;
            }

            if (!v)
            {
                actionResult = false;
            }
        }


        private void FrmConfigurations_FormClosing(object sender, FormClosingEventArgs e)
        {
            _meterBatch.Dispose();
        }

        /// <summary>
        /// The item is trimmed and getValue also strips inner spaces, so " 1 l/Imp." matches
        /// "1l/Imp." and maps to 32000.
        /// </summary>
        private void cbPulseWiegth_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint v=getValue(cbPulseWiegth.SelectedItem.ToString().Trim());
            lblPulseWeightMl.Text = (v * 0.03125m).ToString();
            lblPulseWeightInternal.Text = v.ToString();
            decimal i = v * 0.03125m;
            // 1000000 divided by the ml value; for example 32000 gives 1000 ml and so 1000. A zero
            // weight ("ohne") shows "0" to avoid dividing by zero.
            lblP2000PulseSetup.Text = i != 0 ? (1000000 / i).ToString() : "0";
        }

        /// <summary>
        /// Reverse of getValue: maps a raw register value to its combo label, and both 0 and any
        /// value missing from the table give "ohne".
        /// </summary>
        private string getText(uint v)
        {
            string res = "NA";
            switch (v)
            {
                case (0):
                    res = "ohne";
                    break;
                case (32000):
                    res = "1 l/Imp.";
                    break;
                case (320000):
                    res = "10 l/Imp.";
                    break;
                case (3200000):
                    res = "100 l/Imp.";
                    break;
                case (32000000):
                    res = "1.000 l/Imp.";
                    break;
                case (121133):
                    res = "1 Gallons/Imp.";
                    break;
                case (1211331):
                    res = "10 Gallons/Imp.";
                    break;
                case (12113312):
                    res = "100 Gallons/Imp.";
                    break;
                case (121120000):
                    res = "1.000 Gallons/Imp.";
                    break;
                case (906137):
                    res = "1 Cub. Feet/Imp.";
                    break;
                case (9061376):
                    res = "10 Cub. Feet/Imp.";
                    break;
                case (90624000):
                    res = "100 Cub. Feet/Imp.";
                    break;
                case (906240000):
                    res = "1.000 Cub. Feet/Imp.";
                    break;
                case (5087593):
                    res = "1 Barrel/Imp.";
                    break;
                case (50875934):
                    res = "10 Barrels/Imp.";
                    break;
                case (508759343):
                    res = "100 Barrels/Imp.";
                    break;
                case (4293928861):
                    res = "1.000 Barrels/Imp.";
                    break;
                default:
                    res = "ohne";
                    break;
            }
            return res;
        }
        /// <summary>
        /// Matches after removing every space, so labels with or without spacing give the same
        /// value; "ohne" and any unknown text give 0.
        /// </summary>
        private uint getValue(string v)
        {
            uint res = 0;
            switch (v.Replace(" ", ""))
            {
                case ("1l/Imp."):
                    res = 32000;
                    break;
                case ("10l/Imp."):
                    res = 320000;
                    break;
                case ("100l/Imp."):
                    res = 3200000;
                    break;
                case ("1.000l/Imp."):
                    res = 32000000;
                    break;
                case ("1Gallons/Imp."):
                    res = 121133;
                    break;
                case ("10Gallons/Imp."):
                    res = 1211331;
                    break;
                case ("100Gallons/Imp."):
                    res = 12113312;
                    break;
                case ("1.000Gallons/Imp."):
                    res = 121120000;
                    break;
                case ("1Cub.Feet/Imp."):
                    res = 906137;
                    break;
                case ("10Cub.Feet/Imp."):
                    res = 9061376;
                    break;
                case ("100Cub.Feet/Imp."):
                    res = 90624000;
                    break;
                case ("1.000Cub.Feet/Imp."):
                    res = 906240000;
                    break;
                case ("1Barrel/Imp."):
                    res = 5087593;
                    break;
                case ("10Barrels/Imp."):
                    res = 50875934;
                    break;
                case ("100Barrels/Imp."):
                    res = 508759343;
                    break;
                case ("1.000Barrels/Imp."):
                    // This is the largest value in either table, and since it is read and written
                    // as a uint, it must stay within the uint range.
                    res = 4293928861;
                    break;
                case ("ohne"):
                    res = 0;
                    break;
                default:
                    res = 0;
                    break;
            }
            return res;
        }
    }
}
