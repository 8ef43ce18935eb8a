/*
 * A Windows Forms tool for calibrating Genesis water meters by hand, where each meter is addressed
 * by its slot number. Connect creates a ZeroFlowGenesisMeter for the chosen slot, adds it to the
 * shared MeterBatch and logs it on in a background task. Once logged on, that meter becomes
 * currentGenesis, which the amplitude tab and the temperature pipe reader work on. The register
 * buttons on the recalibration, temperature and init tabs instead loop over every GenesisMeter in
 * the batch, reading registers into controls or writing control values back. Closing the form
 * disconnects the current meter and disposes the batch.
 */
#region

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jaltelio.Common.Ui.CordonelPreadjustmentUi;
using NLog;
using NLog.Config;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.DataPackages.MeasurementRecords;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore;
using static Jaltelio.Common.Logic.ProductionOrderCore.OrderData;
using System.Net.Http;
using RestSharp;

using Jaltelio.Common.Hardware.WaterMeter.Genesis.DataPackages;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Protocols.RequestProtocol;
using Jaltelio.Common.Metrology.Measurements;
using Newtonsoft.Json;
using Jaltelio.Common.Logic.SoftwareAccessHelper;
using Jaltelio.Common.CommonCore.Configuration;

#endregion

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    public class FrmManCalibration : Form
    {
        private ToolStripLabel slotsLabel;
        private ToolStripComboBox slotsList;
        private ToolStripLabel pcbidLabel;
        private ToolStripTextBox pcbidTextBox;
        private ToolStripButton connectBtn;
        private ToolStripButton disconnectBtn;
        private ToolStripButton testBtn;
        /// <summary>
        /// Filled by RunTemConnection: one entry for each reference temperature read from the pipe
        /// that has channel-2 records, holding the local time, the temperature and the averaged
        /// time of flight.
        /// </summary>
        private ConcurrentQueue<TempTofCalc> listTempTime = new ConcurrentQueue<TempTofCalc>();
        /// <summary>
        /// Only SetEnabled writes this field; no control state is derived from it in this form.
        /// </summary>
        private ProgrammState programmState;
        /// <summary>
        /// Null until Connect's background task logs a meter on, or until MeterSelected picks one.
        /// BtnDisconnect_Click sets it back to null, which is why the amplitude handlers check it
        /// first.
        /// </summary>
        private ZeroFlowGenesisMeter currentGenesis;
        private MeterBatch meterBatch;
        private bool lutIsMissing;
        private List<Jaltelio.Common.Ui.GenesisToolBox.Infrastructure.RefTempRange> reftempRangeReq = null;
        private List<Jaltelio.Common.Ui.GenesisToolBox.Infrastructure.CordonelTempLut> cordonelTempLut = null;
        private bool automatic = false;
        private object connectedMeters = null;
        private AmpHelper amp = new AmpHelper();
        /// <summary>
        /// Index into amp.Amplitudes of the hit level being measured; it starts at 0 and
        /// SelectHitLevel keeps it inside the list bounds.
        /// </summary>
        private int ampIndex;
        public FrmManCalibration()
        {
            // InitializeComponent must run first, because InitializeContent adds its items to
            // mainMenuStrip, which is created there.
            InitializeComponent();
            InitializeContent();
            meterBatch = new MeterBatch("");
            // NumericUpDown defaults to a maximum of 100, and setting Value above Maximum throws.
            // The limit is raised so that calibration factors read in brnRead_Click fit.
            nudCal1.Maximum = int.MaxValue;
            nudCal2.Maximum = int.MaxValue;
            nudCal3.Maximum = int.MaxValue;
            // Zero offsets are read as signed Int32, so the range must reach int.MinValue and
            // int.MaxValue.
            nudZeroOffset1.Minimum= int.MinValue;
            nudZeroOffset2.Minimum= int.MinValue;
            nudZeroOffset3.Minimum= int.MinValue;
            nudZeroOffset1.Maximum = int.MaxValue;
            nudZeroOffset2.Maximum = int.MaxValue;
            nudZeroOffset3.Maximum = int.MaxValue;

        }
        private void BtnConnect_Click(object sender, EventArgs e)
        {
            Connect();
        }


        /// <summary>
        /// Runs the login off the UI thread and retries once after 2 s. The meter is added to
        /// meterBatch before it logs on, so a meter that never logs on still stays in the batch and
        /// the loop-based buttons still visit it.
        /// </summary>
        private void Connect()
        {
            try
            {
                // SelectedItem is a boxed int from the 1–20 list, so formatting and parsing it
                // back yields the slot. If nothing is selected, the parse fails and nothing
                // happens.
                if (int.TryParse($"{slotsList.SelectedItem}", out var slot))
                {
                    var meter = new ZeroFlowGenesisMeter(slot, 3, false);
                    meterBatch.AddMeter(meter);
                    // The catch below covers only building and adding the meter; exceptions thrown
                    // inside this task never reach it.
                    Task.Factory.StartNew(() =>
                    {
                        meter.Login();
                        if (!meter.IsLoggedOn)
                        {
                            Thread.Sleep(2000);
                            meter.Login();
                        }
                        if (meter.IsLoggedOn)
                        {
                            currentGenesis = meter;
                        }
                        return;
                    });

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                SetEnabled(ProgrammState.Start);
            }
        }

        #region Private Methods

        /// <summary>
        /// For each ZeroFlowGenesisMeter, builds a list item labelled with its PcbId: light green
        /// when the id is non-blank, red when it is null, empty or whitespace.
        /// </summary>
        private void UpdateConnectedMetersList()
        {
            InvokeOnUIThread(() =>
            {
                foreach (var meter in meterBatch.ListOfMeters)
                {
                    if (!(meter is ZeroFlowGenesisMeter genesisMeter))
                    {
                        continue;
                    }
                    var pcbId = genesisMeter.PcbId;
                    var success = !string.IsNullOrWhiteSpace(pcbId);
                    var listItem = new ListViewItem
                    {
                        BackColor = success
                            ? Color.LightGreen
                            : Color.IndianRed,
                        Text = pcbId
                    };
                }
            });
        }

        /// <summary>
        /// Connects as a reader to the local named pipe "TempPipe" and blocks in Connect until a
        /// server is present. Each text line is taken as a reference temperature, and the loop ends
        /// when the server closes the pipe and ReadLine returns null. currentGenesis must be set
        /// before this runs.
        /// </summary>
        private void RunTemConnection()
        {
            
            using (NamedPipeClientStream pipeClient =
                new NamedPipeClientStream(".", "TempPipe", PipeDirection.In))
            {
                pipeClient.Connect();

                using (StreamReader sr = new StreamReader(pipeClient))
                {
                    string temp;
                    while ((temp = sr.ReadLine()) != null  )
                    {
                        double tof_time = 0.0;
                        List<CalibrationRecord> records = new List<CalibrationRecord>();
                    
                        // Lines that do not parse as a double (current culture) are skipped, and
                        // the record queue is left untouched for them.
                        if (Double.TryParse(temp, out var temp_value))
                        {
                    
                            tof_time = 0.0;
                    
                            CalibrationRecord rec;
                            int counter = 0;
                            // Drains the whole queue first, so that each average covers exactly
                            // the records that arrived since the previous parsed line. Records
                            // from other channels are dropped along with it.
                            while (currentGenesis.CurrentRecords.TryDequeue(out rec))
                            {
                                records.Add(rec);
                            }
                            foreach (var record in records)
                            {
                                if(record.Channel==2)
                                {
                                    // Sums channel-2 times of flight. Example: two channel-2
                                    // records of 10e-6 s and 12e-6 s give a total of 22e-6,
                                    // counter 2, and an average of 11e-6.
                                    tof_time = tof_time + record.TotalTimeOfFlightS;
                                    counter++;
                                }
                            }
                    
                            // With no channel-2 records, counter stays 0; this guard skips the
                            // division, and no entry is added for that temperature.
                            if (counter > 0)
                            {
                                tof_time /= counter;
                               // A single NaN record makes the average NaN, and such averages are
                               // not queued.
                               if(! double.IsNaN(tof_time))
                                {
                                    listTempTime.Enqueue(new TempTofCalc() { RefDate = DateTime.Now, RefTemp = temp_value, Tof = tof_time });
                                }
                             
                            }

                        }

                    }
                }
            }
          
        }
        #endregion

        #region Private methods

      
        /// <summary>
        /// Builds the toolbar row of slot picker, PCB id display and connect, disconnect and test
        /// buttons. They appear left to right in the order they are added below.
        /// </summary>
        private void InitializeContent()
        {
            mainMenuStrip.Padding = new Padding(5);
            var currentFont = mainMenuStrip.Font;
            var boldFont = new Font(currentFont.FontFamily, currentFont.Size, FontStyle.Bold);

            slotsLabel = new ToolStripLabel
            {
                Text = "Slot: ",
                AutoSize = true,
                Font = boldFont,
                ForeColor = Color.Gray,
            };
            // Slots are the ints 1–20, with slot 1 preselected. DropDownList lets the user pick
            // only these values, which keeps Connect's parse valid.
            slotsList = new ToolStripComboBox
            {
                Items =
                {
                    1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12,
                    13, 14, 15, 16, 17, 18, 19, 20,
                },
                SelectedIndex = 0,
                AutoSize = true,
                FlatStyle = FlatStyle.System,
                DropDownStyle = ComboBoxStyle.DropDownList,
            };
            pcbidLabel = new ToolStripLabel
            {
                Text = "Pcb Id: ",
                AutoSize = true,
                TextAlign = ContentAlignment.MiddleRight,
                Font = boldFont,
                Margin = new Padding(10, 0, 0, 0),
                ForeColor = Color.Gray,
            };
            // Read-only display; it shows "n/a" until MeterSelected writes the selected meter's
            // PcbId, and disconnecting resets it.
            pcbidTextBox = new ToolStripTextBox
            {
                Text = "n/a",
                AutoSize = true,
                TextAlign = ContentAlignment.MiddleRight,
                BorderStyle = BorderStyle.None,
                ReadOnly = true,
                BackColor = slotsList.BackColor,
            };
            connectBtn = new ToolStripButton
            {
                Text = "Connect",
                AutoSize = true,
                Font = boldFont,
                TextAlign = ContentAlignment.MiddleCenter,

                Margin = new Padding(10, 0, 0, 0),
                Padding = new Padding(10, 0, 10, 0),

                BackColor = Color.LightGray,
            Visible = true,
            };
            connectBtn.Click += BtnConnect_Click;
            disconnectBtn = new ToolStripButton
            {
                Text = "Disconnect",
                AutoSize = true,
                Font = boldFont,
                TextAlign = ContentAlignment.MiddleCenter,

                Margin = new Padding(10, 0, 0, 0),
                Padding = new Padding(10, 0, 10, 0),

                BackColor = Color.LightGray,
                Visible=true,
            };
            disconnectBtn.Click += BtnDisconnect_Click;

            testBtn = new ToolStripButton
            {
                Text = "Test",
                AutoSize = true,
                Font = boldFont,
                TextAlign = ContentAlignment.MiddleCenter,

                Margin = new Padding(5, 0, 0, 0),
                Padding = new Padding(10, 0, 10, 0),

                BackColor = Color.LightGray,
            };
            
            this.mainMenuStrip.Items.Add(this.slotsLabel);
            this.mainMenuStrip.Items.Add(this.slotsList);
            this.mainMenuStrip.Items.Add(this.pcbidLabel);
            this.mainMenuStrip.Items.Add(this.pcbidTextBox);
            this.mainMenuStrip.Items.Add(this.connectBtn);
            this.mainMenuStrip.Items.Add(this.disconnectBtn);
            this.mainMenuStrip.Items.Add(this.testBtn);


            SetEnabled(ProgrammState.Start);


        }

        /// <summary>
        /// Also called from OnFormClosed with a null sender. Dispose exceptions go to the console,
        /// and the finally removes the meter from the batch even when Dispose throws. The UI reset
        /// then runs through InvokeOnUIThread.
        /// </summary>
        private void BtnDisconnect_Click(object sender, EventArgs args)
        {
            try
            {
                currentGenesis.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            finally
            {
                meterBatch.RemoveMeter(currentGenesis);
            }


            // Control.Invoke runs the delegate directly when already on the UI thread, so on a
            // button click this completes before the handler returns.
            InvokeOnUIThread(() =>
            {
                currentGenesis = null;
                pcbidTextBox.Text = "not connected";
                SetEnabled(ProgrammState.Start);
                UpdateConnectedMetersList();
            });
        }

        /// <summary>
        /// Only records the state; no control is enabled or disabled here.
        /// </summary>
        private void SetEnabled(ProgrammState state)
        {
            programmState = state;
        }


        /// <summary>
        /// Starts data recording on every ZeroFlowGenesisMeter in the batch and skips other meter
        /// types.
        /// </summary>
        public void StartRecording()
        {
            foreach (var meterProgramm in meterBatch.ListOfMeters)
            {
                if (!(meterProgramm is ZeroFlowGenesisMeter genMeter))
                {
                    continue;
                }

                genMeter.StartRecordData(0);
            }
        }

        public void AddMessage(string message)
        {
            this.BeginInvoke(new Action(
                () =>
                {
                    return;
                }));
        }

        #endregion

        #region Overrides

        /// <inheritdoc />
        protected override void OnClosed(EventArgs args)
        {
            // WinForms raises OnClosed before OnFormClosed, so the batch is disposed before the
            // disconnect in OnFormClosed runs.
            meterBatch.Dispose();
            base.OnClosed(args);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            BtnDisconnect_Click(null, EventArgs.Empty);
            base.OnFormClosed(e);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Control.Invoke blocks the calling thread until the action has run on the UI thread, and
        /// it throws if the form's handle does not exist yet.
        /// </summary>
        public void InvokeOnUIThread(Action action)
        {
            this.Invoke(action);
            return;

        }

        /// <summary>
        /// Acts on the first ZeroFlowGenesisMeter in the given slot, logging it on again if needed.
        /// Returns true once SetLcdText has been sent, and false when no such meter exists or any
        /// call throws.
        /// </summary>
        public bool StopLED(int slot)
        {
            try
            {
                foreach (var meterProgramm in meterBatch.ListOfMeters.Where(m => m.Slot == slot))
                {
                    if (!(meterProgramm is ZeroFlowGenesisMeter genMeter))
                    {
                        continue;
                    }

                    if (!genMeter.IsLoggedOn)
                    {
                        genMeter.ReLogin();
                    }
                 
                    genMeter.SetLcdText(false, new byte[] { 16, 16 });
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }


        /// <summary>
        /// Same lookup and result rules as StopLED, but it sends the flag true with a two-byte
        /// payload instead.
        /// </summary>
        public bool StartLED(int slot)
        {
            try
            {
                foreach (var meterProgramm in meterBatch.ListOfMeters.Where(m => m.Slot == slot))
                {
                    if (!(meterProgramm is ZeroFlowGenesisMeter genMeter))
                    {
                        continue;
                    }

                    if (!genMeter.IsLoggedOn)
                    {
                        genMeter.ReLogin();
                    }

                    genMeter.SetLcdText(true, new byte[2]);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }



        #endregion

        /// <summary>
        /// Makes the first meter whose PcbId equals the selected item's text the current meter and
        /// shows its id. A null item gives a null id, which matches only a meter whose PcbId is
        /// also null.
        /// </summary>
        private void MeterSelected(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            var pcbId = e?.Item?.Text;
            InvokeOnUIThread(() =>
            {
                foreach (var meterProgramm in meterBatch.ListOfMeters)
                {
                    if (!(meterProgramm is ZeroFlowGenesisMeter genMeter))
                    {
                        continue;
                    }

                    if (genMeter.PcbId != pcbId)
                    {
                        continue;
                    }

                    currentGenesis = genMeter;
                    pcbidTextBox.Text = pcbId;
                    break;
                }
            });

        }
        /// <summary>
        /// Writes the sample-rate control, truncated to int, to every GenesisMeter in the batch.
        /// </summary>
        private void btnWirte_Click(object sender, EventArgs e)
        {
            foreach (var meterProgramm in meterBatch.ListOfMeters)
            {
                if (!(meterProgramm is GenesisMeter genMeter))
                {
                    continue;
                }
                genMeter.WriteRegister("GENESISFLOW_SampleRate", (int)nudSampleRate.Value, true, false);
            }
        }
        private void BtnWritetemp_Click(object sender, EventArgs e)
        {
            foreach (var meterProgramm in meterBatch.ListOfMeters)
            {
                if (!(meterProgramm is GenesisMeter genMeter))
                {
                    continue;
                }

                // Converts the temperature to fixed point with 12 fractional bits. Example: 21.50
                // × 4096 = 88064. The decimal-to-uint cast drops any fraction left over. With the
                // designer defaults (0–100, two decimals), results range from 0 to 409600.
                uint result = (uint)(nudTemp.Value*4096);
                genMeter.WriteRegister(Register.Genesisflow.ToFTempCalibrate, result, true, false);
                // Logs the meter out after each write, so later calls here must log on again.
                genMeter.Logout();


            }
        }

        /// <summary>
        /// Logs each meter on again and shows its time-of-flight offsets, zero offsets and
        /// calibration factors. Each register must return at least 4 bytes, which BitConverter
        /// reads in machine byte order. With several meters, the last one's values remain on
        /// screen.
        /// </summary>
        private void brnRead_Click(object sender, EventArgs e)
        {
            foreach (var meterProgramm in meterBatch.ListOfMeters)
            {
                if (!(meterProgramm is GenesisMeter genMeter))
                {
                    continue;
                }
                genMeter.ReLogin();
                lblTof1.Text = BitConverter.ToInt32(genMeter.ReadRegister(Register.Genesisflow.ToFTempOffset1), 0).ToString();
                lblTof2.Text = BitConverter.ToInt32(genMeter.ReadRegister(Register.Genesisflow.ToFTempOffset2), 0).ToString();
                lblTof3.Text = BitConverter.ToInt32(genMeter.ReadRegister(Register.Genesisflow.ToFTempOffset3), 0).ToString();
                nudZeroOffset1.Value = BitConverter.ToInt32(genMeter.ReadRegister(Register.Genesisflow.ZeroOffset1), 0);
                nudZeroOffset2.Value = BitConverter.ToInt32(genMeter.ReadRegister(Register.Genesisflow.ZeroOffset2), 0);
                nudZeroOffset3.Value = BitConverter.ToInt32(genMeter.ReadRegister(Register.Genesisflow.ZeroOffset3), 0);
                nudCal1.Value = BitConverter.ToInt32(genMeter.ReadRegister(Register.Genesisflow.CalFactor1), 0);
                nudCal2.Value = BitConverter.ToInt32(genMeter.ReadRegister(Register.Genesisflow.CalFactor2), 0);
                nudCal3.Value = BitConverter.ToInt32(genMeter.ReadRegister(Register.Genesisflow.CalFactor3), 0);

            }
        }

        /// <summary>
        /// Logs each meter on again, writes the three zero offsets and the three calibration
        /// factors, then sets StoreCalibration to 1 and logs out. The store register is written
        /// only after all six values.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            foreach (var meterProgramm in meterBatch.ListOfMeters)
            {
                if (!(meterProgramm is GenesisMeter genMeter))
                {
                    continue;
                }

                genMeter.ReLogin();
                genMeter.WriteRegister(Register.Genesisflow.ZeroOffset1, nudZeroOffset1.Value);
                genMeter.WriteRegister(Register.Genesisflow.ZeroOffset2, nudZeroOffset2.Value);
                genMeter.WriteRegister(Register.Genesisflow.ZeroOffset3, nudZeroOffset3.Value);
                // The factors are 32-bit registers; the explicit decimal-to-UInt32 conversion drops
                // the fraction, and nudCal accepts values up to int.MaxValue.
                genMeter.WriteRegister(Register.Genesisflow.CalFactor1, (UInt32)nudCal1.Value, true, true);
                genMeter.WriteRegister(Register.Genesisflow.CalFactor2, (UInt32)nudCal2.Value, true, true);
                genMeter.WriteRegister(Register.Genesisflow.CalFactor3, (UInt32)nudCal3.Value, true, true);
                genMeter.WriteRegister(Register.Genesisflow.StoreCalibration, 1);
                genMeter.Logout();


            }
        }

        private void ReCalibration_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Starts a measurement on every GenesisMeter in the batch.
        /// </summary>
        private void btnStartM_Click(object sender, EventArgs e)
        {
            foreach (var meterProgramm in meterBatch.ListOfMeters)
            {
                if (!(meterProgramm is GenesisMeter genMeter))
                {
                    continue;
                }
                genMeter.StartMeasurement();
               

            }
        }

        private void btnRefeshM_Click(object sender, EventArgs e)
        {
            foreach (var meterProgramm in meterBatch.ListOfMeters)
            {
                if (!(meterProgramm is GenesisMeter genMeter))
                {
                    continue;
                }
              
                try
                {
                    // Channel 0 goes to the display label and channels 1–3 to the per-channel
                    // labels; any other channel number is ignored. Later results, and later
                    // meters, overwrite earlier ones.
                    foreach(var m in genMeter.GetAllMeasurementResults())
                    {
                        switch (m.Channel)
                        {

                            case 0:
                                lblFlowDisplay.Text = m.DutFlowRateCmPh.ToString();
                                break;
                            case 1:
                                lblFlowChnl1.Text = m.DutFlowRateCmPh.ToString();
                                break;
                            case 2:
                                lblFlowChnl2.Text = m.DutFlowRateCmPh.ToString();
                                break;
                            case 3:
                                lblFlowChnl3.Text = m.DutFlowRateCmPh.ToString();
                                break;
                        }
                    }
                }
                catch (Exception)
                {

                    throw;
                }

            }
        }

        private void btnStopM_Click(object sender, EventArgs e)
        {
            foreach (var meterProgramm in meterBatch.ListOfMeters)
            {
                if (!(meterProgramm is GenesisMeter genMeter))
                {
                    continue;
                }
                // Calls the results query with a true third argument and discards the returned
                // results.
                genMeter.GetAllMeasurementResults(null, null, true);


            }
        }

        private void tabInit_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the grid with nine default rows, then appends one row for each register/value pair
        /// returned by the service for the chosen meter size. Without a selected size, the grid is
        /// left empty.
        /// </summary>
        private void btnGet_Click(object sender, EventArgs e)
        {
            dgvInit.Rows.Clear();
            if (cb_Metersize.SelectedItem == null)
            {
                return;
            }

            // Rows are (register name, current value, raw value). btnSet_Click writes column 2,
            // the editable RawValue column.
            dgvInit.Rows.Add(Register.Genesisflow.CalFactor1, "15625", "15625");
            dgvInit.Rows.Add(Register.Genesisflow.CalFactor2, "15625", "15625");
            dgvInit.Rows.Add(Register.Genesisflow.CalFactor3, "15625", "15625");
            dgvInit.Rows.Add(Register.Genesisflow.ZeroOffset1, "0", "0");
            dgvInit.Rows.Add(Register.Genesisflow.ZeroOffset2, "0", "0");
            dgvInit.Rows.Add(Register.Genesisflow.ZeroOffset3, "0", "0");
            // For an int-backed enum, GetHashCode returns the underlying value, so this is the
            // MeterSize register value.
            dgvInit.Rows.Add(Register.Genesisflow.MeterSize, cb_Metersize.SelectedItem.GetHashCode().ToString(), cb_Metersize.SelectedItem.GetHashCode().ToString());
            dgvInit.Rows.Add(Register.Genesisflow.LedMode, "6", "6");
            dgvInit.Rows.Add(Register.Genesisflow.TriggerActive, "1", "1");
            Dictionary<string, uint> deserialized = new Dictionary<string, uint>();
            // The service's keys are used as register names when btnSet_Click writes the grid
            // back.
            deserialized = JsonConvert.DeserializeObject<Dictionary<string, uint>>(LocalWebRequest.GetRequest($"{ServiceUrls.GenesisFinalCheckServiceUrl()}GetMetersizeProgrammingData?MeterSize={cb_Metersize.SelectedItem.GetHashCode()}", 2000));



            foreach (KeyValuePair<string, uint> item in deserialized)
            {
                dgvInit.Rows.Add(item.Key, item.Value.ToString(), item.Value.ToString());
            }
        }

        /// <summary>
        /// Runs on every tab change. It refills the size list with all MeterSize values, which also
        /// clears the selection, then reads each meter's MeterSize register and selects the enum
        /// value whose integer equals it. If no value matches, nothing is selected; with several
        /// meters, the last match wins.
        /// </summary>
        private void multiflancshCalibration_SelectedIndexChanged(object sender, EventArgs e)
        {
            cb_Metersize.Items.Clear();
            foreach (MeterSize size in (MeterSize[])Enum.GetValues(typeof(MeterSize)))
            {
                this.cb_Metersize.Items.Add(size);
            }
            foreach (var meterProgramm in meterBatch.ListOfMeters)
            {
                if (!(meterProgramm is GenesisMeter genMeter))
                {
                    continue;
                }
                int value = RegisterConverter.ByteArrayToValue<int>(genMeter.ReadRegister(Register.Genesisflow.MeterSize, null));
                foreach (MeterSize size in (MeterSize[])Enum.GetValues(typeof(MeterSize)))
                {
                    if (value == size.GetHashCode())
                    {
                        this.cb_Metersize.SelectedItem = size;
                    }
                }

            }
        }

        /// <summary>
        /// Writes each grid row's RawValue, column 2, to the register named in column 0 on every
        /// GenesisMeter. Each failed write shows its own error box.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            foreach (var meterProgramm in meterBatch.ListOfMeters)
            {
                if (!(meterProgramm is GenesisMeter genMeter))
                {
                    continue;
                }

                foreach (DataGridViewRow row in dgvInit.Rows)
                {
                    int value = 0;
                    
                    Int64 value2 = 0;
                    // Values that fit an int are written as int. Larger ones, such as 4294967295,
                    // fail this parse and are written as Int64 by the branch below. Text that
                    // neither parses is skipped without a message.
                    if (int.TryParse(row.Cells[2].Value.ToString(), out value))
                    {
                        if (!genMeter.WriteRegister(row.Cells[0].Value.ToString(), value))
                        {
                            MessageBox.Show("Error");
                        }

                    }
                    else if (Int64.TryParse(row.Cells[2].Value.ToString(), out value2))
                    {
                        if (!genMeter.WriteRegister(row.Cells[0].Value.ToString(), value2))
                        {
                            MessageBox.Show("Error");
                        }

                    }

                }
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Replaces the helper with a freshly initialised one. ampIndex is kept and the grid is
            // not refreshed until the next Start or hit-level step.
            amp = new AmpHelper();
            amp.Init();
        }

        private void ShowAmps()
        {
            // Rebinds the grid to a new list showing only HitLevel and AVG, then highlights the
            // row of the current hit level.
            dgvAmps.DataSource = amp.Amplitudes.Select(a => new { a.HitLevel, a.AVG }).ToList();
            dgvAmps.ClearSelection();
            dgvAmps.Rows[ampIndex].Selected = true;
        }

        /// <summary>
        /// Start adds the amplitudes of the records the meter took since the last Start to the
        /// selected hit level and shows the averages.
        /// </summary>
        private void btnStatAmp_Click(object sender, EventArgs e)
        {
            if (currentGenesis == null || amp.Amplitudes.Count == 0)
            {
                return;
            }
            // Every record queued since recording last started goes to the current hit level's
            // values, before Calc recomputes the averages.
            while (currentGenesis.CurrentRecords.TryDequeue(out var record))
            {
                amp.Amplitudes[ampIndex].Values.Add(record.AmplitudeUpV);
            }
            amp.Calc();
            ShowAmps();
            // Recording restarts after the drain, so the next Start only collects records taken
            // from here on.
            currentGenesis.StartRecordData();
        }

        /// <summary>
        /// &lt; and &gt; select the next lower or higher hit level and set it as the meter's first
        /// hit level on all three paths.
        /// </summary>
        private void SelectHitLevel(int step)
        {
            if (currentGenesis == null || amp.Amplitudes.Count == 0)
            {
                return;
            }
            // Clamps the new index to the list. Example: with 5 levels, index 4 plus 1 stays 4,
            // and index 0 minus 1 stays 0.
            ampIndex = Math.Max(0, Math.Min(amp.Amplitudes.Count - 1, ampIndex + step));
            foreach (var register in new[] { Register.Genesisflow.FirstHitPercent1, Register.Genesisflow.FirstHitPercent2, Register.Genesisflow.FirstHitPercent3 })
            {
                currentGenesis.WriteRegister(register, amp.Amplitudes[ampIndex].HitLevel);
            }
            // Discards records taken under the previous hit level, so they are not counted towards
            // the new one.
            while (currentGenesis.CurrentRecords.TryDequeue(out _))
            {
            }
            currentGenesis.StartRecordData();
            ShowAmps();
        }

        private void btnAmpBack_Click(object sender, EventArgs e) => SelectHitLevel(-1);

        private void btnApmFor_Click(object sender, EventArgs e) => SelectHitLevel(1);

        #region Designer

        private IContainer components;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private MenuStrip mainMenuStrip;
        private TabPage ReCalibration;
        private Label label25;
        private Label label24;
        private Label lblFlowDisplay;
        private Label lblFlowChnl1;
        private Label lblFlowChnl2;
        private Label lblFlowChnl3;
        private Label label23;
        private Label label22;
        private Button btnStopM;
        private Button btnRefeshM;
        private Button btnStartM;
        private Button button3;
        private Label label19;
        private Label label20;
        private Label label21;
        private NumericUpDown nudCal3;
        private NumericUpDown nudCal2;
        private NumericUpDown nudCal1;
        private Label label13;
        private Label label15;
        private Label label16;
        private NumericUpDown nudZeroOffset3;
        private NumericUpDown nudZeroOffset2;
        private NumericUpDown nudZeroOffset1;
        private Label label17;
        private Button btnWirte;
        private NumericUpDown nudSampleRate;
        private TabControl multiflancshCalibration;
        private TabPage tabInit;
        private TabPage tabAplitude;
        private TabPage tabTemp;
        private Button brnRead;
        private Label label18;
        private Label lblTof3;
        private Label lblTof1;
        private Label label14;
        private Label lblTof2;
        private Label label12;
        private Label label11;
        private Button BtnWritetemp;
        private NumericUpDown nudTemp;
        private TabPage tabZeroFlow;
        private TabPage tabQCal;
        private ComboBox cb_Metersize;
        private DataGridView dgvInit;
        private DataGridViewTextBoxColumn cbRegister;
        private DataGridViewTextBoxColumn cCurrentValue;
        private DataGridViewTextBoxColumn cbRawValue;
        private Button btnSet;
        private Button btnGet;
        private Button btnLoad;
        private Button btnApmFor;
        private Button btnAmpBack;
        private Button btnStatAmp;
        private DataGridView dgvAmps;

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the three timers.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the six tabs and their controls. Tab changes are wired to
        /// multiflancshCalibration_SelectedIndexChanged, and every button is wired to its handler
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.mainMenuStrip = new MenuStrip();
            this.ReCalibration = new TabPage();
            this.label25 = new Label();
            this.label24 = new Label();
            this.lblFlowDisplay = new Label();
            this.lblFlowChnl1 = new Label();
            this.lblFlowChnl2 = new Label();
            this.lblFlowChnl3 = new Label();
            this.label23 = new Label();
            this.label22 = new Label();
            this.btnStopM = new Button();
            this.btnRefeshM = new Button();
            this.btnStartM = new Button();
            this.button3 = new Button();
            this.label19 = new Label();
            this.label20 = new Label();
            this.label21 = new Label();
            this.nudCal3 = new NumericUpDown();
            this.nudCal2 = new NumericUpDown();
            this.nudCal1 = new NumericUpDown();
            this.label13 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.nudZeroOffset3 = new NumericUpDown();
            this.nudZeroOffset2 = new NumericUpDown();
            this.nudZeroOffset1 = new NumericUpDown();
            this.label17 = new Label();
            this.btnWirte = new Button();
            this.nudSampleRate = new NumericUpDown();
            this.multiflancshCalibration = new TabControl();
            this.tabInit = new TabPage();
            this.btnSet = new Button();
            this.btnGet = new Button();
            this.cb_Metersize = new ComboBox();
            this.dgvInit = new DataGridView();
            this.cbRegister = new DataGridViewTextBoxColumn();
            this.cCurrentValue = new DataGridViewTextBoxColumn();
            this.cbRawValue = new DataGridViewTextBoxColumn();
            this.tabAplitude = new TabPage();
            this.tabTemp = new TabPage();
            this.brnRead = new Button();
            this.label18 = new Label();
            this.lblTof3 = new Label();
            this.lblTof1 = new Label();
            this.label14 = new Label();
            this.lblTof2 = new Label();
            this.label12 = new Label();
            this.label11 = new Label();
            this.BtnWritetemp = new Button();
            this.nudTemp = new NumericUpDown();
            this.tabZeroFlow = new TabPage();
            this.tabQCal = new TabPage();
            this.dgvAmps = new DataGridView();
            this.btnStatAmp = new Button();
            this.btnAmpBack = new Button();
            this.btnApmFor = new Button();
            this.btnLoad = new Button();
            this.ReCalibration.SuspendLayout();
            ((ISupportInitialize)(this.nudCal3)).BeginInit();
            ((ISupportInitialize)(this.nudCal2)).BeginInit();
            ((ISupportInitialize)(this.nudCal1)).BeginInit();
            ((ISupportInitialize)(this.nudZeroOffset3)).BeginInit();
            ((ISupportInitialize)(this.nudZeroOffset2)).BeginInit();
            ((ISupportInitialize)(this.nudZeroOffset1)).BeginInit();
            ((ISupportInitialize)(this.nudSampleRate)).BeginInit();
            this.multiflancshCalibration.SuspendLayout();
            this.tabInit.SuspendLayout();
            ((ISupportInitialize)(this.dgvInit)).BeginInit();
            this.tabAplitude.SuspendLayout();
            this.tabTemp.SuspendLayout();
            ((ISupportInitialize)(this.nudTemp)).BeginInit();
            ((ISupportInitialize)(this.dgvAmps)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.BackColor = SystemColors.Control;
            this.mainMenuStrip.ImageScalingSize = new Size(20, 20);
            this.mainMenuStrip.Location = new Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Padding = new Padding(8, 2, 0, 2);
            this.mainMenuStrip.Size = new Size(1540, 24);
            this.mainMenuStrip.TabIndex = 57;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // ReCalibration
            // 
            this.ReCalibration.Controls.Add(this.label25);
            this.ReCalibration.Controls.Add(this.label24);
            this.ReCalibration.Controls.Add(this.lblFlowDisplay);
            this.ReCalibration.Controls.Add(this.lblFlowChnl1);
            this.ReCalibration.Controls.Add(this.lblFlowChnl2);
            this.ReCalibration.Controls.Add(this.lblFlowChnl3);
            this.ReCalibration.Controls.Add(this.label23);
            this.ReCalibration.Controls.Add(this.label22);
            this.ReCalibration.Controls.Add(this.btnStopM);
            this.ReCalibration.Controls.Add(this.btnRefeshM);
            this.ReCalibration.Controls.Add(this.btnStartM);
            this.ReCalibration.Controls.Add(this.button3);
            this.ReCalibration.Controls.Add(this.label19);
            this.ReCalibration.Controls.Add(this.label20);
            this.ReCalibration.Controls.Add(this.label21);
            this.ReCalibration.Controls.Add(this.nudCal3);
            this.ReCalibration.Controls.Add(this.nudCal2);
            this.ReCalibration.Controls.Add(this.nudCal1);
            this.ReCalibration.Controls.Add(this.label13);
            this.ReCalibration.Controls.Add(this.label15);
            this.ReCalibration.Controls.Add(this.label16);
            this.ReCalibration.Controls.Add(this.nudZeroOffset3);
            this.ReCalibration.Controls.Add(this.nudZeroOffset2);
            this.ReCalibration.Controls.Add(this.nudZeroOffset1);
            this.ReCalibration.Controls.Add(this.label17);
            this.ReCalibration.Controls.Add(this.btnWirte);
            this.ReCalibration.Controls.Add(this.nudSampleRate);
            this.ReCalibration.Location = new Point(4, 29);
            this.ReCalibration.Margin = new Padding(3, 2, 3, 2);
            this.ReCalibration.Name = "ReCalibration";
            this.ReCalibration.Padding = new Padding(3, 2, 3, 2);
            this.ReCalibration.Size = new Size(1532, 789);
            this.ReCalibration.TabIndex = 5;
            this.ReCalibration.Text = "tabPage5";
            this.ReCalibration.UseVisualStyleBackColor = true;
            this.ReCalibration.Click += new EventHandler(this.ReCalibration_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new Point(699, 327);
            this.label25.Margin = new Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new Size(97, 20);
            this.label25.TabIndex = 36;
            this.label25.Text = "Flow Chnl 3";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(699, 295);
            this.label24.Margin = new Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new Size(97, 20);
            this.label24.TabIndex = 35;
            this.label24.Text = "Flow Chnl 2";
            // 
            // lblFlowDisplay
            // 
            this.lblFlowDisplay.AutoSize = true;
            this.lblFlowDisplay.Location = new Point(852, 234);
            this.lblFlowDisplay.Margin = new Padding(4, 0, 4, 0);
            this.lblFlowDisplay.Name = "lblFlowDisplay";
            this.lblFlowDisplay.Size = new Size(18, 20);
            this.lblFlowDisplay.TabIndex = 34;
            this.lblFlowDisplay.Text = "0";
            // 
            // lblFlowChnl1
            // 
            this.lblFlowChnl1.AutoSize = true;
            this.lblFlowChnl1.Location = new Point(852, 266);
            this.lblFlowChnl1.Margin = new Padding(4, 0, 4, 0);
            this.lblFlowChnl1.Name = "lblFlowChnl1";
            this.lblFlowChnl1.Size = new Size(18, 20);
            this.lblFlowChnl1.TabIndex = 33;
            this.lblFlowChnl1.Text = "0";
            // 
            // lblFlowChnl2
            // 
            this.lblFlowChnl2.AutoSize = true;
            this.lblFlowChnl2.Location = new Point(852, 295);
            this.lblFlowChnl2.Margin = new Padding(4, 0, 4, 0);
            this.lblFlowChnl2.Name = "lblFlowChnl2";
            this.lblFlowChnl2.Size = new Size(18, 20);
            this.lblFlowChnl2.TabIndex = 32;
            this.lblFlowChnl2.Text = "0";
            // 
            // lblFlowChnl3
            // 
            this.lblFlowChnl3.AutoSize = true;
            this.lblFlowChnl3.Location = new Point(852, 327);
            this.lblFlowChnl3.Margin = new Padding(4, 0, 4, 0);
            this.lblFlowChnl3.Name = "lblFlowChnl3";
            this.lblFlowChnl3.Size = new Size(18, 20);
            this.lblFlowChnl3.TabIndex = 31;
            this.lblFlowChnl3.Text = "0";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point(699, 266);
            this.label23.Margin = new Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new Size(97, 20);
            this.label23.TabIndex = 30;
            this.label23.Text = "Flow Chnl 1";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(699, 234);
            this.label22.Margin = new Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new Size(105, 20);
            this.label22.TabIndex = 29;
            this.label22.Text = "Flow Display";
            // 
            // btnStopM
            // 
            this.btnStopM.Location = new Point(777, 153);
            this.btnStopM.Margin = new Padding(4);
            this.btnStopM.Name = "btnStopM";
            this.btnStopM.Size = new Size(100, 28);
            this.btnStopM.TabIndex = 28;
            this.btnStopM.Text = "Stop";
            this.btnStopM.UseVisualStyleBackColor = true;
            this.btnStopM.Click += new EventHandler(this.btnStopM_Click);
            // 
            // btnRefeshM
            // 
            this.btnRefeshM.Location = new Point(777, 112);
            this.btnRefeshM.Margin = new Padding(4);
            this.btnRefeshM.Name = "btnRefeshM";
            this.btnRefeshM.Size = new Size(100, 28);
            this.btnRefeshM.TabIndex = 27;
            this.btnRefeshM.Text = "Refresh";
            this.btnRefeshM.UseVisualStyleBackColor = true;
            this.btnRefeshM.Click += new EventHandler(this.btnRefeshM_Click);
            // 
            // btnStartM
            // 
            this.btnStartM.Location = new Point(777, 76);
            this.btnStartM.Margin = new Padding(4);
            this.btnStartM.Name = "btnStartM";
            this.btnStartM.Size = new Size(100, 28);
            this.btnStartM.TabIndex = 26;
            this.btnStartM.Text = "Start";
            this.btnStartM.UseVisualStyleBackColor = true;
            this.btnStartM.Click += new EventHandler(this.btnStartM_Click);
            // 
            // button3
            // 
            this.button3.Location = new Point(399, 505);
            this.button3.Margin = new Padding(3, 2, 3, 2);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 23);
            this.button3.TabIndex = 25;
            this.button3.Text = "Write";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(449, 405);
            this.label19.Name = "label19";
            this.label19.Size = new Size(56, 20);
            this.label19.TabIndex = 24;
            this.label19.Text = "CAL 2";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(449, 442);
            this.label20.Name = "label20";
            this.label20.Size = new Size(56, 20);
            this.label20.TabIndex = 23;
            this.label20.Text = "CAL 3";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(449, 358);
            this.label21.Name = "label21";
            this.label21.Size = new Size(56, 20);
            this.label21.TabIndex = 22;
            this.label21.Text = "CAL 1";
            // 
            // nudCal3
            // 
            this.nudCal3.Location = new Point(548, 442);
            this.nudCal3.Margin = new Padding(3, 2, 3, 2);
            this.nudCal3.Name = "nudCal3";
            this.nudCal3.Size = new Size(120, 26);
            this.nudCal3.TabIndex = 21;
            // 
            // nudCal2
            // 
            this.nudCal2.Location = new Point(548, 399);
            this.nudCal2.Margin = new Padding(3, 2, 3, 2);
            this.nudCal2.Name = "nudCal2";
            this.nudCal2.Size = new Size(120, 26);
            this.nudCal2.TabIndex = 20;
            // 
            // nudCal1
            // 
            this.nudCal1.Location = new Point(548, 352);
            this.nudCal1.Margin = new Padding(3, 2, 3, 2);
            this.nudCal1.Name = "nudCal1";
            this.nudCal1.Size = new Size(120, 26);
            this.nudCal1.TabIndex = 19;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(171, 409);
            this.label13.Name = "label13";
            this.label13.Size = new Size(85, 20);
            this.label13.TabIndex = 18;
            this.label13.Text = "Zero Tof 2";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(171, 446);
            this.label15.Name = "label15";
            this.label15.Size = new Size(85, 20);
            this.label15.TabIndex = 17;
            this.label15.Text = "Zero Tof 3";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(171, 362);
            this.label16.Name = "label16";
            this.label16.Size = new Size(85, 20);
            this.label16.TabIndex = 16;
            this.label16.Text = "Zero Tof 1";
            // 
            // nudZeroOffset3
            // 
            this.nudZeroOffset3.Location = new Point(269, 446);
            this.nudZeroOffset3.Margin = new Padding(3, 2, 3, 2);
            this.nudZeroOffset3.Name = "nudZeroOffset3";
            this.nudZeroOffset3.Size = new Size(120, 26);
            this.nudZeroOffset3.TabIndex = 15;
            // 
            // nudZeroOffset2
            // 
            this.nudZeroOffset2.Location = new Point(269, 402);
            this.nudZeroOffset2.Margin = new Padding(3, 2, 3, 2);
            this.nudZeroOffset2.Name = "nudZeroOffset2";
            this.nudZeroOffset2.Size = new Size(120, 26);
            this.nudZeroOffset2.TabIndex = 14;
            // 
            // nudZeroOffset1
            // 
            this.nudZeroOffset1.Location = new Point(269, 356);
            this.nudZeroOffset1.Margin = new Padding(3, 2, 3, 2);
            this.nudZeroOffset1.Name = "nudZeroOffset1";
            this.nudZeroOffset1.Size = new Size(120, 26);
            this.nudZeroOffset1.TabIndex = 13;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(49, 110);
            this.label17.Name = "label17";
            this.label17.Size = new Size(105, 20);
            this.label17.TabIndex = 10;
            this.label17.Text = "Sample Rate";
            // 
            // btnWirte
            // 
            this.btnWirte.Location = new Point(379, 103);
            this.btnWirte.Margin = new Padding(3, 2, 3, 2);
            this.btnWirte.Name = "btnWirte";
            this.btnWirte.Size = new Size(75, 23);
            this.btnWirte.TabIndex = 9;
            this.btnWirte.Text = "Write";
            this.btnWirte.UseVisualStyleBackColor = true;
            this.btnWirte.Click += new EventHandler(this.btnWirte_Click);
            // 
            // nudSampleRate
            // 
            this.nudSampleRate.Location = new Point(245, 103);
            this.nudSampleRate.Margin = new Padding(3, 2, 3, 2);
            this.nudSampleRate.Name = "nudSampleRate";
            this.nudSampleRate.Size = new Size(120, 26);
            this.nudSampleRate.TabIndex = 8;
            // 
            // multiflancshCalibration
            // 
            this.multiflancshCalibration.Controls.Add(this.ReCalibration);
            this.multiflancshCalibration.Controls.Add(this.tabInit);
            this.multiflancshCalibration.Controls.Add(this.tabAplitude);
            this.multiflancshCalibration.Controls.Add(this.tabTemp);
            this.multiflancshCalibration.Controls.Add(this.tabZeroFlow);
            this.multiflancshCalibration.Controls.Add(this.tabQCal);
            this.multiflancshCalibration.Dock = DockStyle.Fill;
            this.multiflancshCalibration.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.multiflancshCalibration.Location = new Point(0, 24);
            this.multiflancshCalibration.Margin = new Padding(0);
            this.multiflancshCalibration.Name = "multiflancshCalibration";
            this.multiflancshCalibration.Padding = new Point(0, 0);
            this.multiflancshCalibration.SelectedIndex = 0;
            this.multiflancshCalibration.Size = new Size(1540, 822);
            this.multiflancshCalibration.TabIndex = 55;
            this.multiflancshCalibration.Tag = "";
            this.multiflancshCalibration.SelectedIndexChanged += new EventHandler(this.multiflancshCalibration_SelectedIndexChanged);
            // 
            // tabInit
            // 
            this.tabInit.Controls.Add(this.btnSet);
            this.tabInit.Controls.Add(this.btnGet);
            this.tabInit.Controls.Add(this.cb_Metersize);
            this.tabInit.Controls.Add(this.dgvInit);
            this.tabInit.Location = new Point(4, 29);
            this.tabInit.Name = "tabInit";
            this.tabInit.Padding = new Padding(3);
            this.tabInit.Size = new Size(1532, 789);
            this.tabInit.TabIndex = 10;
            this.tabInit.Text = "Init";
            this.tabInit.UseVisualStyleBackColor = true;
            this.tabInit.Click += new EventHandler(this.tabInit_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new Point(405, 63);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new Size(110, 27);
            this.btnSet.TabIndex = 3;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // btnGet
            // 
            this.btnGet.Location = new Point(278, 63);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new Size(110, 27);
            this.btnGet.TabIndex = 2;
            this.btnGet.Text = "Get";
            this.btnGet.UseVisualStyleBackColor = true;
            this.btnGet.Click += new EventHandler(this.btnGet_Click);
            // 
            // cb_Metersize
            // 
            this.cb_Metersize.FormattingEnabled = true;
            this.cb_Metersize.Location = new Point(20, 63);
            this.cb_Metersize.Name = "cb_Metersize";
            this.cb_Metersize.Size = new Size(228, 28);
            this.cb_Metersize.TabIndex = 1;
            // 
            // dgvInit
            // 
            this.dgvInit.AllowUserToAddRows = false;
            this.dgvInit.AllowUserToDeleteRows = false;
            this.dgvInit.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInit.Columns.AddRange(new DataGridViewColumn[] {
            this.cbRegister,
            this.cCurrentValue,
            this.cbRawValue});
            this.dgvInit.Location = new Point(20, 124);
            this.dgvInit.Name = "dgvInit";
            this.dgvInit.RowTemplate.Height = 24;
            this.dgvInit.Size = new Size(369, 280);
            this.dgvInit.TabIndex = 0;
            // 
            // cbRegister
            // 
            this.cbRegister.Frozen = true;
            this.cbRegister.HeaderText = "Register";
            this.cbRegister.Name = "cbRegister";
            this.cbRegister.ReadOnly = true;
            // 
            // cCurrentValue
            // 
            this.cCurrentValue.Frozen = true;
            this.cCurrentValue.HeaderText = "CurrentValue";
            this.cCurrentValue.Name = "cCurrentValue";
            this.cCurrentValue.ReadOnly = true;
            // 
            // cbRawValue
            // 
            this.cbRawValue.Frozen = true;
            this.cbRawValue.HeaderText = "RawValue";
            this.cbRawValue.Name = "cbRawValue";
            // 
            // tabAplitude
            // 
            this.tabAplitude.Controls.Add(this.btnLoad);
            this.tabAplitude.Controls.Add(this.btnApmFor);
            this.tabAplitude.Controls.Add(this.btnAmpBack);
            this.tabAplitude.Controls.Add(this.btnStatAmp);
            this.tabAplitude.Controls.Add(this.dgvAmps);
            this.tabAplitude.Location = new Point(4, 29);
            this.tabAplitude.Name = "tabAplitude";
            this.tabAplitude.Padding = new Padding(3);
            this.tabAplitude.Size = new Size(1532, 789);
            this.tabAplitude.TabIndex = 6;
            this.tabAplitude.Text = "Amplitude";
            this.tabAplitude.UseVisualStyleBackColor = true;
            // 
            // tabTemp
            // 
            this.tabTemp.Controls.Add(this.brnRead);
            this.tabTemp.Controls.Add(this.label18);
            this.tabTemp.Controls.Add(this.lblTof3);
            this.tabTemp.Controls.Add(this.lblTof1);
            this.tabTemp.Controls.Add(this.label14);
            this.tabTemp.Controls.Add(this.lblTof2);
            this.tabTemp.Controls.Add(this.label12);
            this.tabTemp.Controls.Add(this.label11);
            this.tabTemp.Controls.Add(this.BtnWritetemp);
            this.tabTemp.Controls.Add(this.nudTemp);
            this.tabTemp.Location = new Point(4, 29);
            this.tabTemp.Name = "tabTemp";
            this.tabTemp.Size = new Size(1532, 789);
            this.tabTemp.TabIndex = 7;
            this.tabTemp.Text = "Temp";
            this.tabTemp.UseVisualStyleBackColor = true;
            // 
            // brnRead
            // 
            this.brnRead.Location = new Point(210, 92);
            this.brnRead.Margin = new Padding(3, 2, 3, 2);
            this.brnRead.Name = "brnRead";
            this.brnRead.Size = new Size(75, 23);
            this.brnRead.TabIndex = 22;
            this.brnRead.Text = "Read";
            this.brnRead.UseVisualStyleBackColor = true;
            this.brnRead.Click += new EventHandler(this.brnRead_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(25, 47);
            this.label18.Name = "label18";
            this.label18.Size = new Size(82, 20);
            this.label18.TabIndex = 21;
            this.label18.Text = "Ref Temp";
            // 
            // lblTof3
            // 
            this.lblTof3.AutoSize = true;
            this.lblTof3.Location = new Point(230, 206);
            this.lblTof3.Name = "lblTof3";
            this.lblTof3.Size = new Size(62, 20);
            this.lblTof3.TabIndex = 20;
            this.lblTof3.Text = "label16";
            // 
            // lblTof1
            // 
            this.lblTof1.AutoSize = true;
            this.lblTof1.Location = new Point(230, 145);
            this.lblTof1.Name = "lblTof1";
            this.lblTof1.Size = new Size(62, 20);
            this.lblTof1.TabIndex = 19;
            this.lblTof1.Text = "label15";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(136, 177);
            this.label14.Name = "label14";
            this.label14.Size = new Size(47, 20);
            this.label14.TabIndex = 18;
            this.label14.Text = "Tof 2";
            // 
            // lblTof2
            // 
            this.lblTof2.AutoSize = true;
            this.lblTof2.Location = new Point(230, 177);
            this.lblTof2.Name = "lblTof2";
            this.lblTof2.Size = new Size(62, 20);
            this.lblTof2.TabIndex = 17;
            this.lblTof2.Text = "label13";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(136, 206);
            this.label12.Name = "label12";
            this.label12.Size = new Size(47, 20);
            this.label12.TabIndex = 16;
            this.label12.Text = "Tof 3";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(136, 145);
            this.label11.Name = "label11";
            this.label11.Size = new Size(47, 20);
            this.label11.TabIndex = 15;
            this.label11.Text = "Tof 1";
            // 
            // BtnWritetemp
            // 
            this.BtnWritetemp.Location = new Point(344, 46);
            this.BtnWritetemp.Margin = new Padding(3, 2, 3, 2);
            this.BtnWritetemp.Name = "BtnWritetemp";
            this.BtnWritetemp.Size = new Size(75, 23);
            this.BtnWritetemp.TabIndex = 14;
            this.BtnWritetemp.Text = "WriteTemp";
            this.BtnWritetemp.UseVisualStyleBackColor = true;
            this.BtnWritetemp.Click += new EventHandler(this.BtnWritetemp_Click);
            // 
            // nudTemp
            // 
            this.nudTemp.DecimalPlaces = 2;
            this.nudTemp.Location = new Point(210, 46);
            this.nudTemp.Margin = new Padding(3, 2, 3, 2);
            this.nudTemp.Name = "nudTemp";
            this.nudTemp.Size = new Size(120, 26);
            this.nudTemp.TabIndex = 13;
            // 
            // tabZeroFlow
            // 
            this.tabZeroFlow.Location = new Point(4, 29);
            this.tabZeroFlow.Name = "tabZeroFlow";
            this.tabZeroFlow.Size = new Size(1532, 789);
            this.tabZeroFlow.TabIndex = 8;
            this.tabZeroFlow.Text = "ZeroFlow";
            this.tabZeroFlow.UseVisualStyleBackColor = true;
            // 
            // tabQCal
            // 
            this.tabQCal.Location = new Point(4, 29);
            this.tabQCal.Name = "tabQCal";
            this.tabQCal.Size = new Size(1532, 789);
            this.tabQCal.TabIndex = 9;
            this.tabQCal.Text = "Q3 Calibration";
            this.tabQCal.UseVisualStyleBackColor = true;
            // 
            // dgvAmps
            // 
            this.dgvAmps.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAmps.Location = new Point(85, 53);
            this.dgvAmps.Name = "dgvAmps";
            this.dgvAmps.RowTemplate.Height = 24;
            this.dgvAmps.Size = new Size(851, 263);
            this.dgvAmps.TabIndex = 0;
            // 
            // btnStatAmp
            // 
            this.btnStatAmp.Location = new Point(369, 15);
            this.btnStatAmp.Name = "btnStatAmp";
            this.btnStatAmp.Size = new Size(125, 29);
            this.btnStatAmp.TabIndex = 1;
            this.btnStatAmp.Text = "Start";
            this.btnStatAmp.UseVisualStyleBackColor = true;
            this.btnStatAmp.Click += new EventHandler(this.btnStatAmp_Click);
            // 
            // btnAmpBack
            // 
            this.btnAmpBack.Location = new Point(238, 15);
            this.btnAmpBack.Name = "btnAmpBack";
            this.btnAmpBack.Size = new Size(125, 29);
            this.btnAmpBack.TabIndex = 2;
            this.btnAmpBack.Text = "<";
            this.btnAmpBack.UseVisualStyleBackColor = true;
            this.btnAmpBack.Click += new EventHandler(this.btnAmpBack_Click);
            // 
            // btnApmFor
            // 
            this.btnApmFor.Location = new Point(500, 15);
            this.btnApmFor.Name = "btnApmFor";
            this.btnApmFor.Size = new Size(125, 29);
            this.btnApmFor.TabIndex = 3;
            this.btnApmFor.Text = ">";
            this.btnApmFor.UseVisualStyleBackColor = true;
            this.btnApmFor.Click += new EventHandler(this.btnApmFor_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new Point(27, 10);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new Size(127, 33);
            this.btnLoad.TabIndex = 4;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            // 
            // FrmManCalibration
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1540, 846);
            this.Controls.Add(this.multiflancshCalibration);
            this.Controls.Add(this.mainMenuStrip);
            this.MainMenuStrip = this.mainMenuStrip;
            this.Margin = new Padding(4);
            this.Name = "FrmManCalibration";
            this.Text = "FrmTempMeter";
            this.ReCalibration.ResumeLayout(false);
            this.ReCalibration.PerformLayout();
            ((ISupportInitialize)(this.nudCal3)).EndInit();
            ((ISupportInitialize)(this.nudCal2)).EndInit();
            ((ISupportInitialize)(this.nudCal1)).EndInit();
            ((ISupportInitialize)(this.nudZeroOffset3)).EndInit();
            ((ISupportInitialize)(this.nudZeroOffset2)).EndInit();
            ((ISupportInitialize)(this.nudZeroOffset1)).EndInit();
            ((ISupportInitialize)(this.nudSampleRate)).EndInit();
            this.multiflancshCalibration.ResumeLayout(false);
            this.tabInit.ResumeLayout(false);
            ((ISupportInitialize)(this.dgvInit)).EndInit();
            this.tabAplitude.ResumeLayout(false);
            this.tabTemp.ResumeLayout(false);
            this.tabTemp.PerformLayout();
            ((ISupportInitialize)(this.nudTemp)).EndInit();
            ((ISupportInitialize)(this.dgvAmps)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private class TempTime
        {
            public DateTime date;
            public double Temp;
            public TempTime(double temp)
            {
                date = DateTime.UtcNow;
                Temp = temp;
            }

            /// <summary>
            /// When the text does not parse, both fields keep their defaults: date is
            /// DateTime.MinValue and Temp is 0.
            /// </summary>
            public TempTime(string temp)
            {
                double value = double.MinValue;

                if (Double.TryParse(temp, out value))
                {

                    date = DateTime.UtcNow;
                    Temp = value;
                }
            }
        }
        private class ToFTime
        {
            public DateTime Date;
            public double Tof;
            public ToFTime(double temp,DateTimeOffset date)
            {
                // Holds the UTC clock time. Its Kind is Unspecified, because
                // DateTimeOffset.DateTime always returns that kind.
                Date = date.ToUniversalTime().DateTime;
                Tof = temp;
            }
        }
    }
}
