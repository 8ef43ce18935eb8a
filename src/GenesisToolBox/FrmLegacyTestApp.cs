/*
 * Drives a batch control through a measurement or calibration run for the slots checked in
 * cblSlots, whose entries come from SerialConfig.json in the user's application data folder. Slow
 * steps run on background tasks: Preparation builds a test setup and waits until meters are
 * prepared, StartMeasurement waits until the run is active, and StoptMeasurement waits until it
 * completes. Their continuations return to the UI thread through Invoke to clear the busy flag and
 * update the state flags. startTime, endTime and the flow typed in textBox1 feed the result query,
 * SetBatchInfos and the calibration store.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.Interfaces.Ports.PortCore;
using Jaltelio.Common.Hardware.Interfaces.Protocols.ProtocolCore.EventArguments;
using Jaltelio.Common.Logic.ProductionOrderCore;
using Jaltelio.Common.Metrology.Measurements;
using JaltelioCommonUiLegacyGenCtl;
using JaltelioCommonUiLegacyGenCtl.DataPackage;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore;
using Jaltelio.Common.Utils.Logging;
using NLog;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.DataPackages.MeasurementRecords;

namespace GenesisToolBox
{
    public partial class FrmLegacyTestApp : Form
    {

        /// <summary>
        /// Created on first use and shared by all instances; nameof gives the logger the name
        /// "GenesisToolBox".
        /// </summary>
        private static readonly Lazy<ILogger> Logger = new Lazy<ILogger>(() => NLogHelper.CreateOrGetLogger(nameof(GenesisToolBox)));

        /// <summary>
        /// Private setters, so only this form changes these flags; several are written from
        /// background threads or task continuations.
        /// </summary>
        public bool isMeasurement { get; private set; } = false;
        public bool isSlotSelect { get; private set; } = false;
        public bool isInit { get; private set; } = false;
        public bool isConnected { get; private set; } = false;
        public bool isMeasurementStarted { get; private set; } = false;
        public bool isCalibrationCalculated { get; private set; } = false;
        public bool IsBusy { get; private set; } = false;

        /// <summary>
        /// Null until the first Start click; Start sets startTime and clears endTime, and Stop sets
        /// endTime, so a run without Stop has only startTime.
        /// </summary>
        private DateTime? startTime = null;
        private DateTime? endTime = null;

        /// <summary>
        /// The constructor sets this to the designer's ctlBatch, and init replaces it with a new
        /// control, after which the two differ. Preparation, Start and Stop use ctlBatch, while
        /// store calibration, AddMeter and ShowTest use controlBatch.
        /// </summary>
        private JaltelioCommonUiLegacyGenCtl.ctlBatch controlBatch;
        /// <summary>
        /// Null until btnPreadjustment_Click creates it; it is a separate instance from the
        /// designer's preAdjWr1.
        /// </summary>
        private JaltelioCommonUiLegacyGenCtl.PreAdjWr controlPreAdjWr;

        /// <summary>
        /// Invoke runs its delegate on the UI thread and blocks the caller until it finishes, so
        /// this can be called from worker continuations; it throws if the form's window handle
        /// doesn't exist yet.
        /// </summary>
        private void setBussy(bool val, string action="")
        {
            this.IsBusy = val;

            if (IsBusy)
            {
                this.Invoke(new Action(() =>
                {
                }));
            }
            else
            {
                this.Invoke(new Action(() =>
                {
                }));
            }
        }

        private void setProgress(string text)
        {
            this.Invoke(new Action(() =>
            {
            }));
        }

        private void stateChanged()
        {
            this.Invoke(new Action(() =>
            {
            }));

        }
        private MeterBatch mb = new MeterBatch("");
        private DataTable dt = new DataTable();

        public FrmLegacyTestApp()
        {
            InitializeComponent();
            this.controlBatch = this.ctlBatch;

            var path = Path.Combine(
                   Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Genesis", "SerialConfig.json");

            if (!File.Exists(path))
            {
                // Thrown from the constructor, so the form cannot be created at all without this
                // file.
                throw new ApplicationException($"Configuration file {path} not found ");
            }

            // Expects a JSON array of SlotConfig; a file containing JSON null yields null, and the
            // loop below then throws NullReferenceException.
            var slotConfigs = JsonConvert.DeserializeObject<SlotConfig[]>(File.ReadAllText(path));

            cblSlots.Items.Clear();


            foreach (var item in slotConfigs)
            {
                // Items hold the Slot values; later handlers recover a slot number with
                // int.TryParse on ToString() and skip items that don't parse.
                cblSlots.Items.Add(item.Slot);
            }


        }

        private void TestForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the radio button on the UI thread and runs init on a worker. On the UI thread it
        /// then shows controlBatch at (0, 200) and marks the form initialised with no calibration
        /// calculated.
        /// </summary>
        private void btnInit_Click(object sender, EventArgs e)
        {
            if (rbMeasurement.Checked)
            {
                isMeasurement = true;
            }
            else
            {
                isMeasurement = false;
            }

            setBussy(true, "Init");

            System.Threading.Tasks.Task.Factory.StartNew(() =>
                this.init()
            ).ContinueWith((a) =>
            {
                this.Invoke(new Action(() =>
                {
                    this.Controls.Add(this.controlBatch);

                    this.controlBatch.Location = new Point(0, 200);
                    // Sizes the whole window, not the client area, to the control plus 300 pixels
                    // of height: a 1057 x 463 control gives a 1057 x 763 window.
                    Size = new Size(this.controlBatch.Size.Width, this.controlBatch.Size.Height + 300);

                    setBussy(false);
                    this.isInit = true;
                    this.isCalibrationCalculated = false;


                    stateChanged();
                }));
            });
        }

        /// <summary>
        /// conntect catches its own exceptions and returns false, so a.Result in the continuation
        /// is true only on a successful login.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            setBussy(true, "Connect");

            System.Threading.Tasks.Task.Factory.StartNew(() =>
               conntect()
           ).ContinueWith((a) =>
           {
               this.Invoke(new Action(() =>
               {


                   setBussy(false);
                   this.isConnected = a.Result;

                   stateChanged();
               }));
           });
        }

        /// <summary>
        /// disconnect only logs failures, so the continuation clears isInit,
        /// isCalibrationCalculated and isConnected even when removing the meters failed.
        /// </summary>
        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            setBussy(true, "Disconnect");

            System.Threading.Tasks.Task.Factory.StartNew(() =>
               disconnect()
           ).ContinueWith((a) =>
           {
               this.Invoke(new Action(() =>
               {
                   setBussy(false);
                   this.isInit = false;
                   this.isCalibrationCalculated = false;
                   this.isConnected = false;

                   stateChanged();
               }));
           });
        }

        /// <summary>
        /// Preparation can block its worker for a long time, polling every 10 s, and the busy flag
        /// stays set until it returns.
        /// </summary>
        private void btnMeasurementPreparation_Click(object sender, EventArgs e)
        {
            setBussy(true, "Preparation");

            System.Threading.Tasks.Task.Factory.StartNew(() =>
               Preparation()
           ).ContinueWith((a) =>
           {
               this.Invoke(new Action(() =>
               {
                   setBussy(false);
               }));
           });
        }

        private void btnMeasurementStart_Click(object sender, EventArgs e)
        {
            if (isMeasurement)
            {
                setBussy(true, "Start Measurement");
            }
            else
            {
                setBussy(true, "Start Calibration");
            }

            // Recorded before the worker starts, so the run time includes the wait until the
            // measurement is active; clearing endTime marks the run as open.
            this.startTime = DateTime.Now;
            this.endTime = null;

            System.Threading.Tasks.Task.Factory.StartNew(() =>
               StartMeasurement()
           ).ContinueWith((a) =>
           {
               this.Invoke(new Action(() =>
               {
               }));

               setBussy(false);
               // True once the control reported an active measurement, false if StartMeasurement
               // threw; this runs on the continuation's thread, not the UI thread.
               this.isMeasurementStarted = a.Result;

               stateChanged();
           });
        }
        private void btnUpdate_Click(object sender, EventArgs e)
        {



            // TryParse sets currflow to 0 when parsing fails, so the default 0.23 is set again and
            // a value below 0.01 added; seed 1 gives the same value on every click.
            double currflow = 0.23;

            // Parsing uses the current culture, so the decimal separator typed must match it.
            if (!double.TryParse(this.textBox1.Text, out currflow))
            {
                currflow = 0.23;
                Random r = new Random(1);
                currflow += r.NextDouble()/100;
            }
            double runTime = 0;
            if (startTime.HasValue)
            {
                // Measured from the Start click to the Stop click, or to now while running.
                runTime = ((endTime ?? DateTime.Now) - startTime.Value).TotalSeconds;
            }

            // The arguments after runTime are fixed values.
            this.ctlBatch.SetBatchInfos(currflow, runTime,
              11, 5, 0, 20, "b", false);
        }
        private void btnMeasurementStop_Click(object sender, EventArgs e)
        {
            if (isMeasurement)
            {
                setBussy(true, "Stop Measurement and wait for result");
            }
            else
            {
                setBussy(true, "Stop Calibration and wait for result");
            }


            // Set before stopping, so the duration excludes the wait for the measurement to
            // complete.
            this.endTime = DateTime.Now;

            System.Threading.Tasks.Task.Factory.StartNew(() =>
               StoptMeasurement()
           ).ContinueWith((a) =>
           {
               this.Invoke(new Action(() =>
               {
                   setBussy(false);
                   this.isMeasurementStarted = false;

                   double currflow = 0.23;

                   // Same flow fallback as btnUpdate_Click; it runs inside Invoke, so textBox1 is
                   // read on the UI thread.
                   if (!double.TryParse(this.textBox1.Text, out currflow))
                   {
                       currflow = 0.23;
                       Random r = new Random(1);
                       currflow += r.NextDouble()/100;
                   }

                   // Stop without a prior Start leaves startTime null, so no duration is shown and
                   // no results are requested.
                   if (this.endTime.HasValue && this.startTime.HasValue)
                   {
                       TimeSpan time = this.endTime.Value - this.startTime.Value;


                       MessageBox.Show($"MeasurementBuffered rund for {time}S");

                       // Each checked slot that parses as an integer gets its own GetResults call
                       // and result message box, in CheckedItems order; Start at 10:00:00 and Stop
                       // at 10:02:00 passes 120 s.
                       foreach (var item in this.cblSlots.CheckedItems)
                       {
                           int slot = 0;


                           if (int.TryParse(item.ToString(), out slot))
                           {

                               var result = this.ctlBatch.GetResults(slot, 0, currflow, time.TotalSeconds);

                               MessageBox.Show($"result.DutTimeS = {result.DutTimeS} & result.DutVolumeCm = {result.DutVolumeCm}");
                           }
                       }


                   }

               }));
           });
        }

        /// <summary>
        /// Toggles the clicked item, so a single selection flips its check. SetItemChecked raises
        /// ItemCheck and returns after the state is applied, so CheckedItems below already counts
        /// the change. Needs SelectedIndex &gt;= 0, because SetItemChecked throws
        /// ArgumentOutOfRangeException for -1.
        /// </summary>
        private void cblSlots_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cblSlots.SetItemChecked(cblSlots.SelectedIndex, !cblSlots.GetItemChecked(cblSlots.SelectedIndex));

            this.isSlotSelect = cblSlots.CheckedItems.Count >= 1;

            stateChanged();
        }

        private void cblSlots_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the new state is applied, so CheckedItems still holds the old
            // count here and the item's change is added to it.
            this.isSlotSelect = cblSlots.CheckedItems.Count + (e.NewValue == CheckState.Checked ? 1 : 0) - (e.CurrentValue == CheckState.Checked ? 1 : 0) >= 1;

            stateChanged();
        }




        /// <summary>
        /// Exceptions are only logged; the continuation still runs and adds controlBatch, which
        /// then still holds the form's own batch control.
        /// </summary>
        private void init()
        {
            try
            {
                this.controlBatch = new ctlBatch();

            }
            catch (Exception ex)
            {

                Logger.Value.Error(ex, ex.Message);
            }
        }




        private bool conntect()
        {
            try
            {



                // Failures are logged and give false, so the caller sets isConnected only when
                // login succeeds.
                return mb.MetersLogin();







            }
            catch (Exception ex)
            {
                Logger.Value.Error(ex, ex.Message);
                return false;
            }
        }

        private void disconnect()
        {
            try
            {

                mb.RemoveAllMeters();

            }
            catch (Exception ex)
            {
                Logger.Value.Error(ex, ex.Message);
            }
        }
        /// <summary>
        /// Runs on a worker thread and builds one test setup for the checked slots, with fixed
        /// container settings and one MeterTestSettings per slot. It hands the setup to ctlBatch,
        /// adds all meters and waits until they are prepared, then sets the error frames and
        /// readiness.
        /// </summary>
        private void Preparation()
        {
            try
            {
                if (rbMeasurement.Checked)
                {
                    isMeasurement = true;
                }
                else
                {
                    isMeasurement = false;
                }

                TestSetupContainer tsc = new TestSetupContainer();

                tsc.AllChanelsRequired = false;

                tsc.DelayInSBeforStart = 0;

                tsc.MeterSize = OrderData.MeterSize._20;
                tsc.ProductionMode = false;

                tsc.TempSouce = Enums.TempSouceType.MANUALY;

                tsc.WatingForDecision = true;


                // Sized to the number of checked items; c advances for every item, so positions
                // follow CheckedItems order, and an item that doesn't parse leaves its position
                // null.
                tsc.meterTestSettings = new MeterTestSettings[cblSlots.CheckedItems.Count];

                int c = 0;
                foreach (var item in cblSlots.CheckedItems)
                {
                    int slot = 0;

                    if (int.TryParse(item.ToString(), out slot))
                    {
                        tsc.meterTestSettings[c] = new MeterTestSettings();

                        tsc.meterTestSettings[c].Slot = slot;
                        tsc.meterTestSettings[c].FlowAdjustment = true;
                        tsc.meterTestSettings[c].FlowAdjustmentTarget = 0;

                        tsc.meterTestSettings[c].FlowTesting = true;
                        tsc.meterTestSettings[c].PreAdjustment = true;
                        // Slot number appended to "450000": slot 3 gives "4500003", slot 12 gives
                        // "45000012".
                        tsc.meterTestSettings[c].SerialNr = $"450000{slot}";
                        tsc.meterTestSettings[c].meterType = MeterTypes.Euroflux_S_Normal_flow;

                    }

                    c++;
                }




                ctlBatch.SetTestSetupContainer(tsc);

                ctlBatch.PrepareBatch("FrmLeagcyTestApp");
                ctlBatch.AddAllMeters(serialNo: "50", q1: 0, q2: 40, q3: 60, startVal: 0.1, asQs: false, overWriteAll: true);


                // Polls every 10 s with no upper bound; the worker stays here until the control
                // reports all meters prepared.
                while (!ctlBatch.MetersArePrepared())
                {
                    System.Threading.Thread.Sleep(10000);
                }


                foreach (var item in tsc.meterTestSettings)
                {
                    // One call per setup entry, each with the same 1.50 frame.
                    ctlBatch.SetErrorFrame(item.Slot, 1.50);
                }

                // Reached only when every earlier step succeeded; an exception anywhere above
                // skips it because the catch only logs.
                ctlBatch.SetReadyForMesuremnt();


            }
            catch (Exception ex)
            {
                Logger.Value.Error(ex, ex.Message);
            }
        }

        /// <summary>
        /// Asks ctlBatch to start, then polls every 5 s until MeasurementIsActive reports true;
        /// returns false only when an exception occurred.
        /// </summary>
        private bool StartMeasurement()
        {
            try
            {

                ctlBatch.StartMeasurement();

                while (!ctlBatch.MeasurementIsActive())
                {
                    System.Threading.Thread.Sleep(5000);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Value.Error(ex, ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Polls every 100 ms until the control reports completion; exceptions are only logged, so
        /// the Stop continuation still runs and asks for results.
        /// </summary>
        private void StoptMeasurement()
        {
            try
            {
                ctlBatch.StopMeasurement();

                while (!ctlBatch.MeasurementIsCompleted())
                {
                    System.Threading.Thread.Sleep(100);
                }

            }
            catch (Exception ex)
            {
                Logger.Value.Error(ex, ex.Message);
            }
        }



        /// <summary>
        /// Acts only when controlBatch is null: it creates a ctlBatch, places and sizes it like
        /// btnInit_Click, and fills its display properties with fixed numbers.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (controlBatch == null)
            {
                controlBatch = new ctlBatch();



                this.Controls.Add(this.controlBatch);

                this.controlBatch.Location = new Point(0, 200);
                Size = new Size(this.controlBatch.Size.Width, this.controlBatch.Size.Height + 300);






                controlBatch.MeterDn = "1";
                controlBatch.RefPulseValence = 2;
                controlBatch.PredictedQFlow = 3;
                controlBatch.PredictedTs = 60;
                controlBatch.RefError = 5;
                controlBatch.CurrentPulse = 6;
                controlBatch.CurrentRefVolume = 7;
                controlBatch.RemainingPulse = 8;
                controlBatch.Period = "9";
                controlBatch.RefFlowUncorrected = 11.5;

            }
        }

        /// <summary>
        /// Sends the calibration volume and duration to controlBatch only when both Start and Stop
        /// times exist.
        /// </summary>
        private void btnStoreCal_Click(object sender, EventArgs e)
        {
            double currflow = 0.23;

            if (!double.TryParse(this.textBox1.Text, out currflow))
            {
                currflow = 0.23;
                Random r = new Random(1);
                currflow += r.NextDouble()/100;
            }
            double volume = 0;
            if (startTime.HasValue && endTime.HasValue)
            {
                double seconds = (this.endTime.Value - this.startTime.Value).TotalSeconds;
                // Seconds converted to hours times flow: 1800 s at flow 2.0 gives 1800 / 3600 *
                // 2.0 = 1.0.
                volume = seconds / 3600 * currflow;
                this.controlBatch.StartStoreCalibration(volume, seconds);
            }




        }

        /// <summary>
        /// Adds one meter per checked slot whose serial is the slot number followed by "9991": slot
        /// 4 gives "49991".
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            foreach (var item in this.cblSlots.CheckedItems)
            {
                int slot = 0;
                if (int.TryParse(item.ToString(), out slot))
                {
                    this.controlBatch.AddMeter($"{slot}9991", slot);
                }
            }
        }

        private void btnshow_Click(object sender, EventArgs e)
        {
            this.controlBatch.ShowTest();
        }

        /// <summary>
        /// Same steps as button1_Click.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (controlBatch == null)
            {
                controlBatch = new ctlBatch();



                this.Controls.Add(this.controlBatch);

                this.controlBatch.Location = new Point(0, 200);
                Size = new Size(this.controlBatch.Size.Width, this.controlBatch.Size.Height + 300);






                controlBatch.MeterDn = "1";
                controlBatch.RefPulseValence = 2;
                controlBatch.PredictedQFlow = 3;
                controlBatch.PredictedTs = 60;
                controlBatch.RefError = 5;
                controlBatch.CurrentPulse = 6;
                controlBatch.CurrentRefVolume = 7;
                controlBatch.RemainingPulse = 8;
                controlBatch.Period = "9";
                controlBatch.RefFlowUncorrected = 11.5;

            }
        }

        /// <summary>
        /// Logs channel and temperature only for records that are CalibrationRecord and also
        /// implement IMeasurementRecord; all other decoded data is ignored, and meter labels the
        /// log line.
        /// </summary>
        private void StreamingProtocolOnRecordIsDecoded(object sender, BaseDataEventArgs e,string meter)
        {
            var data = e.GetEventData();
            if (data is IMeasurementRecord && data is CalibrationRecord)
            {
                CalibrationRecord mr = (CalibrationRecord)data;

                Logger.Value.Info($"Meter{meter}; Channel: {mr.Channel} ;  TemperatureDegC = {mr.TemperatureDegC}");
            }
        }

        /// <summary>
        /// Fixed-label adapters that match the event signature and tag the source as meter "1" or
        /// "10".
        /// </summary>
        private void StreamingProtocolOnRecordIsDecoded1(object sender, BaseDataEventArgs e)
        {
            StreamingProtocolOnRecordIsDecoded(sender, e, "1");
        }
        private void StreamingProtocolOnRecordIsDecoded10(object sender, BaseDataEventArgs e)
        {
            StreamingProtocolOnRecordIsDecoded(sender, e,"10");
        }

        /// <summary>
        /// Acts on the first click only: it creates and shows a PreAdjWr, prepares it with 4 and
        /// "de-DE", enables meter 1, starts a polling task, then starts the action.
        /// </summary>
        private void btnPreadjustment_Click(object sender, EventArgs e)
        {
            if (controlPreAdjWr == null)
            {
                controlPreAdjWr = new JaltelioCommonUiLegacyGenCtl.PreAdjWr();

                this.Controls.Add(this.controlPreAdjWr);
                this.controlPreAdjWr.Location = new Point(0, 200);
                Size = new Size(this.controlPreAdjWr.Size.Width, this.controlPreAdjWr.Size.Height + 300);

                controlPreAdjWr.PrepareActionAuto(4, "de-DE");

                controlPreAdjWr.EnableMeter(1, true, "srn 1");


                System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(() =>
                {
                    // Polls back to back without delay. REQUEST_SHOW_LAST_TEST_VALUES and
                    // REQUEST_SHOW_MESSAGE end the loop, and REQUEST_FLUSH_SLOT is answered with
                    // SetFlushIsDone after its box is closed; any other action keeps polling.
                    bool run = true;
                    while (run)
                    {
                        var pollingAction = controlPreAdjWr.GetPollingAction();

                        switch (pollingAction)
                        {
                            case DataPackage.PollingAction.REQUEST_SHOW_LAST_TEST_VALUES:
                                {
                                    
                                    run = false;
                                    MessageBox.Show("isDone");
                                }
                                break;

                            case DataPackage.PollingAction.REQUEST_SHOW_MESSAGE:
                                {
                                    run = false;
                                    MessageBox.Show("IsOnError");
                                }
                                break;
                            case DataPackage.PollingAction.REQUEST_FLUSH_SLOT:
                                {
                                    MessageBox.Show("Request flush");

                                    controlPreAdjWr.SetFlushIsDone();
                                }
                                break;
                        }
                    }

                });

                // The task starts before StartAction, so polling is already running when the
                // action begins.
                task.Start();
                controlPreAdjWr.StartAction();
            }
            
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void btnCheckAll_Click(object sender, EventArgs e)
        {
        }
    }
}
