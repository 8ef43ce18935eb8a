/*
 * Runs a repeated register-write test against Genesis meters in the checked slots and shows
 * per-slot progress. Load fills the slot list from a JSON file. Start builds a MeterBatch with one
 * GenesisMeter per checked slot and parses both register text boxes into name to (bytes, mode)
 * maps. It then starts one task per meter that logs in, writes the preparation registers once and
 * runs RunLoop with the loop registers. A final task waits for all of them, disposes the batch and
 * clears requestStop, while the Stop button only sets requestStop, which RunLoop checks at the top
 * of every repetition.
 */
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.Interfaces.Ports.PortCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Applications;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore;
using Jaltelio.Common.Ui.GenesisToolBox.Ctls;
using Jaltelio.Common.Logic.ProductionOrderCore;
using ByteArrayStyle = Jaltelio.Common.Utils.ByteArrayStyle;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    public partial class FrmFrozenMeter : Form
    {
        /// <summary>
        /// Shared between the UI thread and the pool tasks: Stop sets it, each RunLoop reads it,
        /// and only the final task in start sets it back to false once every meter task has ended.
        /// </summary>
        bool requestStop;
        /// <summary>
        /// Replaced on each start; RunLoop uses it to start and stop measurement on all meters of
        /// the batch, not just the calling one.
        /// </summary>
        private MeterBatch _meterBatch = new MeterBatch("");
        public FrmFrozenMeter()
        {
            InitializeComponent();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The button text is the state: Start becomes Stop, Stop becomes Stopping, and clicks
            // while it reads Stopping match neither branch and are ignored.
            if (btnStart.Text == "Stop")
            {
                btnStart.Text = "Stopping";
                requestStop = true;
                // Polls every 10 ms until the final task of start clears requestStop, so the text
                // returns to Start only after all meter loops have ended and the batch is
                // disposed.
                Task wait = new Task(() =>
                {
                    while (requestStop)
                    {
                        Thread.Sleep(10);
                    }
                });
                wait.ContinueWith((a) =>
                {
                    // The continuation runs on a pool thread, so the button is changed through
                    // Invoke.
                    Invoke(new Action(() =>
                    {
                        btnStart.Text = "Start";
                    }));

                });
                wait.Start();
            }
            else if (btnStart.Text == "Start")
            {
                btnStart.Text = "Stop";
                start();
            }
        }

        private void start()
        {
            _meterBatch = new MeterBatch("");
            // Items hold the slot numbers as boxed ints added in Load, which is why they can be
            // cast back to int.
            for (int i = 0; i < clbSlots.Items.Count; i++)
            {
                if (clbSlots.GetItemChecked(i))
                {
                    var genesis = new GenesisMeter();
                    genesis.SetupFromConfigFile((int)clbSlots.Items[i], false, true, cbxStreaming.Checked);
                    _meterBatch.AddMeter(genesis);
                    genesis.RequestProtocol.AdditionalRetryTimeoutMs = 100;
                }
            }
            // Each non-blank line reads Name=bytes:mode; for
            // "GENESISFLOW_SampleRate=00-00-00-0A:WR" the key is GENESISFLOW_SampleRate,
            // "00-00-00-0A" goes to ByteStyler.Parse and "WR" is the mode. A repeated name makes
            // Dictionary.Add throw.
            var regLoop = txtRegisterLoop.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            var regPrep = txtRegister.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            var reg = new Dictionary<string, Tuple<byte[], string>>();
            foreach (string item in regLoop)
            {
                reg.Add(item.Split('=')[0], new Tuple<byte[], string>(ByteArrayStyle.ByteStyler.Parse(item.Split('=')[1].Split(':')[0], true), item.Split(':')[1]));
            }
            var regPrepCom = new Dictionary<string, Tuple<byte[], string>>();
            foreach (string item in regPrep)
            {
                regPrepCom.Add(item.Split('=')[0], new Tuple<byte[], string>(ByteArrayStyle.ByteStyler.Parse(item.Split('=')[1].Split(':')[0], true), item.Split(':')[1]));
            }
            List<Task> MeterLoopList = new List<Task>();
            // Control values are copied into locals here so the pool tasks never read UI controls.
            bool useStream = cbxStreaming.Checked;
            // Old progress rows are removed and disposed so the new rows are placed again from the
            // top.
            foreach (Control old in groupBox2.Controls.Cast<Control>().ToList())
            {
                old.Dispose();
            }
            groupBox2.Controls.Clear();
            int errorCount = (int)nudErros.Value;
            // The loop settings are read here on the UI thread, once for all meters.
            int repetitions = (int)nudRep.Value;
            int testtime = (int)nudTesttime.Value;
            foreach (GenesisMeter item in _meterBatch.ListOfMeters)
            {
                // Created on the UI thread before the task starts; its Maximum equals repetitions,
                // which RunLoop relies on to detect the last repetition.
                var updateCtls = addProgressLoop(item.Slot, (int)nudRep.Value);
                Task wait = new Task(() =>
                {
                    item.Login();
                    // The preparation registers run as a single pass with no wait, no streaming
                    // and no progress bar.
                    RunLoop(item, 1, 0, regPrepCom, false);
                    RunLoop(item, repetitions, testtime, reg, useStream, errorCount, updateCtls);
                });
                MeterLoopList.Add(wait);
                wait.Start();

            }
            // The continuation is registered without options, so it runs whether this task
            // completes or faults.
            Task continuing = new Task(() =>
            {
                Task.WaitAll(MeterLoopList.ToArray());
                _meterBatch.Dispose();
                requestStop = false;

            });
            continuing.ContinueWith((a) =>
            {
                Invoke(new Action(() =>
                {
                    btnStart.Text = "Start";
                }));
            });
            continuing.Start();
        }


        /// <summary>
        /// Counts c down from loopCount to 1, so the current repetition is loopCount - c + 1. Every
        /// register write adds one entry to the LoopCount history; a meter counts as gone when all
        /// of the last errorCount entries failed. With two registers and errorCount 20, that needs
        /// ten fully failed repetitions.
        /// </summary>
        public void RunLoop(GenesisMeter _currentGenesis, int loopCount, int testtime, Dictionary<string, Tuple<byte[], string>> reg, bool useStreaming = true, int errorCount = 20, TextProgressBar ctls = null)
        {


            List<bool> LoopCount = new List<bool>();
            bool meterIsGoneMarker = false;
            // The first progress update happens in repetition 2, when dispTime has dropped to 0;
            // it is then reset to 100, so later updates fall in repetitions 102, 202 and so on.
            var dispTime = 1;
            int errorOnLastXRows = 0;
            for (int c = loopCount; c > 0; c--)
            {
                var WriteList = new List<bool>();

                if (requestStop)
                {
                    break;
                }

                foreach (var a in reg)
                {
                    // Mode "WR" passes true and any other mode, such as "WO", passes false.
                    WriteList.Add(_currentGenesis.WriteRegister(a.Key, a.Value.Item1, true, a.Value.Item2 == "WR", 4));
                }

                if (WriteList.Any(a => !a))
                {
                    DebugM(_currentGenesis, loopCount, c, "Error on communcication ");
                }
                try
                {
                    // With testtime 101, integer division gives two 50 ms sleeps. Each meter task
                    // calls these batch-wide start and stop methods, so with several meters the
                    // calls overlap.
                    if (useStreaming)
                    {
                        _meterBatch.MetersStartMeasurement();
                        Thread.Sleep(testtime / 2);
                        _meterBatch.MetersStopMeasurement();
                        Thread.Sleep(testtime / 2);
                        _currentGenesis.GetMeasurementState(0);
                    }
                    else
                    {
                        Thread.Sleep(testtime);
                    }
                }

                catch (Exception ex)
                {
                    DebugM(_currentGenesis, loopCount, c, "Error on Testing ");
                    // An exception during the test counts as one extra failed entry in the
                    // history.
                    WriteList.Add(false);
                }
                var loopResult = WriteList.All(a => a);
                LoopCount.AddRange(WriteList);
                // The window is checked only once the history holds more than errorCount entries;
                // errorOnLastXRows keeps its last value for the progress text.
                if (LoopCount.Count > errorCount)
                {
                    errorOnLastXRows = LoopCount.GetRange(LoopCount.Count - errorCount, errorCount).Count(a => a == false);
                    if (errorOnLastXRows >= errorCount)
                    {//last x rows took an error
                        // The gone and reachable-again messages are logged only when the marker
                        // changes, not on every repetition.
                        if (!meterIsGoneMarker)
                        {
                            DebugM(_currentGenesis, loopCount, c, "looks like meter is gone", true);
                        }
                        meterIsGoneMarker = true;
                    }
                    else
                    {
                        if (meterIsGoneMarker)
                        {
                            DebugM(_currentGenesis, loopCount, c, "meter is reachable again", true);
                        }

                        meterIsGoneMarker = false;

                    }
                }

                if (dispTime <= 0)
                {




                    dispTime = 100;
                    DebugM(_currentGenesis, loopCount, c, $"End with {WriteList.Count(a => a == false)} errors");
                    if (ctls != null)
                    {
                        Invoke(new Action(() =>
                        {
                            ctls.CustomText = $"Loop {loopCount - c + 1}/{loopCount}- Total Errors {LoopCount.Count(a => a == false)}- Errors on the last {errorCount} rows:{errorOnLastXRows}";
                            if (loopCount - c + 1 == ctls.Maximum)
                            {
                                ctls.BackColor = Color.Gray;
                                ctls.ProgressColor = Color.Green;
                            }
                            // This check comes after the completion colours, so orange overrides
                            // green while the meter is gone.
                            if (meterIsGoneMarker)
                            {
                                ctls.BackColor = Color.Orange;
                                ctls.ProgressColor = Color.OrangeRed;
                            }
                            else
                            {
                                ctls.BackColor = Color.Gray;
                            }
                            ctls.Value = loopCount - c + 1;
                        }));
                    }

                }
                dispTime--;
            }
            // Reports loopCount/loopCount even when the loop ended early because requestStop was
            // set.
            if (ctls != null)
            {
                Invoke(new Action(() =>
                {
                    ctls.CustomText = $"Loop {loopCount}/{loopCount}- Total Errors {LoopCount.Count(a => a == false)}- Errors on the last {errorCount} rows:{errorOnLastXRows}";
                    // Maximum was set from the same repetition count as loopCount, so this check
                    // holds and the bar turns green unless the meter is marked gone.
                    if (loopCount + 1 >= ctls.Maximum)
                    {
                        ctls.BackColor = Color.Gray;
                        ctls.ProgressColor = Color.Green;
                    }
                    if (meterIsGoneMarker)
                    {
                        ctls.BackColor = Color.Orange;
                        ctls.ProgressColor = Color.OrangeRed;
                    }
                    else
                    {
                        ctls.BackColor = Color.Gray;
                    }
                    ctls.Value = loopCount;
                }));
            }


        }

        private void DebugM(GenesisMeter _currentGenesis, int loopCount, int currentLoop, string v, bool MBox = false)
        {
            // The text starts with the time, slot and repetition number, and is written to the
            // meter's own log.
            v = $"{DateTime.Now.ToString("HH:mm:ss")} Slot{_currentGenesis.Slot} - Loop{loopCount - currentLoop + 1}/{loopCount} - {v}";
            _currentGenesis.WriteLog(v);


        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        private void FrmFrozenMeter_Load(object sender, EventArgs e)
        {
            // Reads SerialConfig.json from the Genesis folder under the user's application data
            // directory; if the file is missing, Load throws ApplicationException.
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Genesis", "SerialConfig.json");

            if (!File.Exists(path))
            {
                throw new ApplicationException("Configuration file " + path + " not found ");
            }
            SlotConfig[] slots = JsonConvert.DeserializeObject<SlotConfig[]>(File.ReadAllText(path));
            clbSlots.Items.Clear();
            foreach (SlotConfig item in slots)
            {
                clbSlots.Items.Add(item.Slot, false);
            }

        }

        /// <summary>
        /// Estimates the end time as repetitions times (testtime + 2000) ms, for example 10
        /// repetitions of 100 ms give 21000 ms from now.
        /// </summary>
        private void calcEndDate()
        {
            var durationMs = nudRep.Value * (nudTesttime.Value + 2000);
            // Durations that do not fit an int cannot be passed to AddMilliseconds after the cast,
            // so only a dash is shown.
            if (int.MaxValue <= durationMs)
            {
                lblEstDate.Text = $"-";
                MessageBox.Show("you really think a software from morgan can run that long without a fatal crash? No way!");
            }
            else
            {
                lblEstDate.Text = DateTime.Now.AddMilliseconds((int)durationMs).ToString("dd.MM.yyyy HH:mm:ss");
            }

        }

        private void nudRep_ValueChanged(object sender, EventArgs e)
        {
            calcEndDate();
        }

        private void nudTesttime_ValueChanged(object sender, EventArgs e)
        {
            calcEndDate();
        }

        private TextProgressBar addProgressLoop(int slot = -1, int LoopsTodo = 100)
        {

            // Each row adds a label and a bar, so Count/2 is the number of existing rows; the
            // third row (Count 4) gets top 2*35+20 = 90.
            var BorderMarginTop = (groupBox2.Controls.Count / 2) * 35 + 20;
            TextProgressBar loop = new TextProgressBar();

            Label lblTotal = new Label();
            loop.Location = new Point(60, BorderMarginTop);
            loop.Name = "proTotal";
            loop.Size = new System.Drawing.Size(450, 30);
            loop.TabIndex = 1;
            loop.Maximum = LoopsTodo;
            loop.CustomText = "0/0";
            loop.VisualMode = ProgressBarDisplayMode.CustomText;
            //
            // lblTotal
            //
            lblTotal.AutoSize = true;
            // The label sits 8 pixels below the bar's top so it lines up with the 30-pixel bar.
            lblTotal.Location = new Point(6, BorderMarginTop + 8);
            lblTotal.Name = "lblTotal";
            lblTotal.Size = new System.Drawing.Size(31, 13);
            lblTotal.TabIndex = 3;
            // Slot -1, the default, labels the row as Total instead of a slot.
            lblTotal.Text = (slot == -1) ? "Total" : $"Slot {slot}";
            groupBox2.Controls.Add(lblTotal);
            groupBox2.Controls.Add(loop);
            return loop;
        }
    }
}
