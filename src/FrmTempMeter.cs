/*
 * Connects water meters by slot, records their channel-2 time-of-flight readings, and builds,
 * checks and applies a per-board temperature lookup table (LUT) stored on a process-state server.
 * A manual recording runs Connect, Start Record, Stop Record, then Store: timer2 shows running
 * averages while recording, and the last average is posted with the entered reference temperature.
 * The manual check uses timer1 to convert the averaged readings into a temperature through
 * interPol against the fetched LUT, and logs it beside a serial reference reading. The automatic
 * run reads reference temperatures from a named pipe on a background task and pairs each one with
 * the readings queued since the previous one; timer3 then appends the pairs to a .TempTof file.
 * meterBatch holds every connected meter, currentGenesis is the meter the manual controls act on,
 * and SetEnabled gates the buttons so the steps run in order.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Runtime.Remoting.Contexts;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Newtonsoft.Json;
using TempFlansh;
using Jaltelio.Common.CommonCore.Configuration;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.DataPackages;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.DataPackages.MeasurementRecords;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore;
using Jaltelio.Common.Logic.SoftwareAccessHelper;
using Jaltelio.Common.Ui.CordonelPreadjustmentUi;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;
using Jaltelio.Common.Utils.Logging;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    /// <summary>
    /// The form passes itself to AutomaticCalibration, so that object can reach the public members
    /// below. AddMessage and InvokeOnUIThread marshal onto the UI thread. StartRecording, StartLED,
    /// StopLED and GetAverageTOFForeachMeter act on meterBatch directly.
    /// </summary>
    public class FrmTempMeter : Form, ITempMeterForm
    {
        /// <summary>
        /// Pairs one ToF value with the time it was taken, held as a UTC DateTime. Despite its
        /// name, the constructor's temp argument is the ToF.
        /// </summary>
        private class ToFTime
        {
            public DateTime Date;
            public double Tof;

            public ToFTime(double temp, DateTimeOffset date)
            {
                // Calling ToUniversalTime before DateTime stores every Date in UTC, whatever
                // offset was passed in, so entries from different sources compare directly.
                Date = date.ToUniversalTime().DateTime;
                Tof = temp;
            }
        }

        /// <summary>
        /// One parsed row of the file read by button1_Click. The two Max fields are filled later
        /// with the distance between the row's reference temperature and the mean of the 20 rows
        /// before it, and of the 20 rows from it onward.
        /// </summary>
        class tempEntry
        {
            public DateTime dt;
            public double refT;
            public double tof;
            public double MaxRefTPast;
            public double MaxRefTFutrue;
        }

        /// <summary>
        /// A reference temperature stamped with the UTC time at which it was constructed.
        /// </summary>
        private class TempTime
        {
            public DateTime date;
            public double Temp;

            public TempTime(double temp)
            {
                this.date = DateTime.UtcNow;
                this.Temp = temp;
            }

            /// <summary>
            /// When the text does not parse, neither field is assigned, so date stays
            /// DateTime.MinValue and Temp stays 0. A caller can recognise a failed parse by that
            /// date.
            /// </summary>
            public TempTime(string temp)
            {
                
                double tempD = double.MinValue;
                if (double.TryParse(temp,out tempD))
                {
                    this.date = DateTime.UtcNow;
                    this.Temp = tempD;
                }
            }
        }

        /// <summary>
        /// RunTemConnection fills this queue on its background task and MergeToAutoFile drains it
        /// on the UI thread, hence the concurrent queue. Each item is written to the .TempTof file
        /// once, when it is dequeued.
        /// </summary>
        private ConcurrentQueue<TempTofCalc> listTempTime = new ConcurrentQueue<TempTofCalc>();
        private List<ToFTime> toFTimes = new List<ToFTime>();
        private List<TempTofCalc> toGrid = new List<TempTofCalc>();

        /// <summary>
        /// Changed only through SetEnabled. timer2_Tick reads it to decide whether a manual
        /// recording is running.
        /// </summary>
        private ProgrammState programmState;
        /// <summary>
        /// The meter the manual tabs act on. Connect sets it from its background task after a
        /// successful login, MeterSelected switches it, and BtnDisconnect_Click clears it.
        /// </summary>
        private ZeroFlowGenesisMeter currentGenesis;
        /// <summary>
        /// Every meter Connect has created, in the order added. The automatic run, the LED calls
        /// and the register tabs iterate over this batch rather than over currentGenesis.
        /// </summary>
        private MeterBatch meterBatch;
        /// <summary>
        /// Written by GetLutsText and read right after it to colour txtLuts, which turns red when
        /// at least one required range has no LUT entry.
        /// </summary>
        private bool lutIsMissing;
        /// <summary>
        /// Temperature ranges in °C that the stored LUT must cover, inclusive at both ends. The
        /// constructor fills it.
        /// </summary>
        private List<RefTempRange> reftempRangeReq;
        /// <summary>
        /// The last LUT fetched by GetLutsText, in server order. timer1_Tick sorts a copy by
        /// RefTempC before interpolating.
        /// </summary>
        private List<CordonelTempLut> cordonelTempLut;
        /// <summary>
        /// Set when a manual recording or an automatic run starts. It gives the duration shown by
        /// OutputAvgTof and the timestamp in .TempTof file names, so every merge of one run for one
        /// board goes to the same file.
        /// </summary>
        private DateTimeOffset start;
        /// <summary>
        /// The reference thermometer for the manual check. btnCheck_Click creates it only when the
        /// port text parses as a short.
        /// </summary>
        private TemperatureSource helper;
        /// <summary>
        /// True during an automatic run, so timer2_Tick leaves the records to the automatic process
        /// instead of showing them.
        /// </summary>
        private bool automatic;
        private AutomaticTemperatureCalibration automaticCalibration;
        private const int TAKE_LINES = 50;
        #region init UI
       
        /// <summary>
        /// These menu-strip items are built in code by InitializeContent, not by the designer.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel slotsLabel;
        private System.Windows.Forms.ToolStripComboBox slotsList;
        private System.Windows.Forms.ToolStripLabel pcbidLabel;
        private System.Windows.Forms.ToolStripTextBox pcbidTextBox;
        private System.Windows.Forms.ToolStripButton connectBtn;
        private System.Windows.Forms.ToolStripButton disconnectBtn;
        private System.Windows.Forms.ToolStripButton testBtn;



        /// <summary>
        /// InitializeComponent must run first, because InitializeContent adds items to
        /// mainMenuStrip and SetEnabled sets controls that the designer code creates.
        /// </summary>
        public FrmTempMeter()
        {   
            InitializeComponent();
            this.InitializeContent();
            meterBatch = new MeterBatch("");
            // Nine required ranges, with a gap between 9 and 13 °C where no LUT entry is demanded.
            // Neighbouring ranges may share an endpoint, as 28 does for 26-28 and 28-30.
            reftempRangeReq = new List<RefTempRange>()
            {
                new RefTempRange(){Min=7,Max=9 },
                new RefTempRange(){Min=13,Max=15 },
                new RefTempRange(){Min= 16, Max= 18},
                new RefTempRange(){Min= 19, Max= 20},
                new RefTempRange(){Min= 20, Max= 22},
                new RefTempRange(){Min= 23, Max= 25},
                new RefTempRange(){Min= 26, Max= 28},
                new RefTempRange(){Min= 28, Max= 30},
                new RefTempRange(){Min= 33, Max= 36},
            };
            // NumericUpDown defaults to a 0..100 range and throws when Value is set outside its
            // range. The bounds are therefore widened before brnRead_Click loads 32-bit register
            // values into these controls. The calibration factor controls keep their minimum of 0.
            nudCal1.Maximum = int.MaxValue;
            nudCal2.Maximum = int.MaxValue;
            nudCal3.Maximum = int.MaxValue;
            nudZeroOffset1.Minimum = int.MinValue;
            nudZeroOffset2.Minimum = int.MinValue;
            nudZeroOffset3.Minimum = int.MinValue;
            nudZeroOffset1.Maximum = int.MaxValue;
            nudZeroOffset2.Maximum = int.MaxValue;
            nudZeroOffset3.Maximum = int.MaxValue;
        }
        /// <summary>
        /// Builds the slot picker, the PcbId display and the Connect, Disconnect and Test buttons
        /// in code, and appends them to the designer's menu strip. The order of the Add calls sets
        /// their left-to-right order.
        /// </summary>
        private void InitializeContent()
        {
            this.mainMenuStrip.Padding = new Padding(5);
            var menuFont = this.mainMenuStrip.Font;
            var bold = new Font(menuFont.FontFamily, menuFont.Size, FontStyle.Bold);

            this.slotsLabel = new ToolStripLabel
            {
                Text = "Slot: ",
                AutoSize = true,
                Font = bold,
                ForeColor = Color.Gray
            };
            // Offers slots 1 to 20, with slot 1 preselected. DropDownList prevents free text, so
            // the parse in Connect only ever sees these numbers.
            this.slotsList =
                new ToolStripComboBox
                {
                    Items = {1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20},
                    SelectedIndex = 0,
                    AutoSize = true,
                    FlatStyle = FlatStyle.System,
                    DropDownStyle = ComboBoxStyle.DropDownList
                     
                };

            this.pcbidLabel = new ToolStripLabel
            {
                Text = "Pcb Id: ",
                AutoSize = true,
                TextAlign = ContentAlignment.MiddleRight,
                Font = bold,
                Margin = new Padding(10, 0, 0, 0),
                ForeColor = Color.Gray
            };
            // Read-only; only Connect, MeterSelected and BtnDisconnect_Click write the PcbId here.
            this.pcbidTextBox = new ToolStripTextBox
            {
                Text = "n/a",
                AutoSize = true,
                TextAlign = ContentAlignment.MiddleRight,
                BorderStyle = System.Windows.Forms.BorderStyle.None,
                ReadOnly = true,
                BackColor=slotsList.BackColor

            };

            this.connectBtn = new System.Windows.Forms.ToolStripButton
            {
                Text = "Connect",
                AutoSize = true,
                Font = bold,
                TextAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding(10, 0, 0, 0),
                Padding = new Padding(10,0,10,0),
                BackColor = Color.LightGray,
                Visible = true
            };
            this.connectBtn.Click += BtnConnect_Click;

            this.disconnectBtn = new System.Windows.Forms.ToolStripButton()
            {
                Text = "Disconnect",
                AutoSize = true,
                Font = bold,
                TextAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding(10, 0, 0, 0),
                Padding = new Padding(10, 0, 10, 0),
                BackColor = Color.LightGray,
                Visible = true
            };
            this.disconnectBtn.Click += BtnDisconnect_Click;
            this.testBtn = new System.Windows.Forms.ToolStripButton()
            {
                Text = "Test",
                AutoSize = true,
                Font = bold,
                TextAlign = ContentAlignment.MiddleCenter,
                Margin = new Padding(5, 0, 0, 0),
                Padding = new Padding(10, 0, 10, 0),
                BackColor = Color.LightGray,
                
            };
            this.testBtn.Click += TestBtn_Click;

            this.mainMenuStrip.Items.Add(this.slotsLabel);
            this.mainMenuStrip.Items.Add(this.slotsList);
            this.mainMenuStrip.Items.Add(this.pcbidLabel);
            this.mainMenuStrip.Items.Add(this.pcbidTextBox);
            this.mainMenuStrip.Items.Add(this.connectBtn);
            this.mainMenuStrip.Items.Add(this.disconnectBtn);
            this.mainMenuStrip.Items.Add(this.testBtn);

            // Each time the tab control gains focus, the settings boxes are refilled from
            // Appsettings, so any unsaved edits there are replaced by the stored values.
            this.multiflancshCalibration.GotFocus += new EventHandler((object sender, EventArgs e) =>
            {
              
                GMHPort.Text = Appsettings.GMHPort.ToString();
                messurementStepMS.Text = Appsettings.MessurementStep.ToString();
                messurementDauerMS.Text = Appsettings.MessurementDauer.ToString();

                
            });
            
                // In the Start state, the record, store and refresh buttons stay disabled until a
                // meter logs on.
                SetEnabled(ProgrammState.Start);
            
        }

        /// <summary>
        /// Disposes and forgets currentGenesis, then resets the LUT view and the button state.
        /// OnFormClosed also calls it, with a null sender. RemoveMeter sits in finally, so the
        /// meter leaves meterBatch even when Dispose throws; that exception is only written to the
        /// console.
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
                this.meterBatch.RemoveMeter(currentGenesis);
            }
            

            // The UI reset goes through Invoke, so it has finished before this method returns,
            // whichever thread the handler runs on.
            InvokeOnUIThread(() =>
            {
                this.currentGenesis = null;
                this.txtLuts.Text = string.Empty;
                this.txtLuts.BackColor = Color.White;
                this.pcbidTextBox.Text = "not connected";
                SetEnabled(ProgrammState.Start);
                UpdateConnectedMetersList();
            });
        }

        /// <summary>
        /// Stores the new state and sets the manual-tab buttons to match. Recording can start once
        /// connected or after a stop, Stop is enabled only while recording, and Store with its
        /// reference input appears only after a stop.
        /// </summary>
        private void SetEnabled(ProgrammState state)
        {
            this.programmState = state;
            switch (this.programmState)
            {
                case ProgrammState.Start:
                    this.btnStartRecord.Enabled = false;
                    this.btnStopRecord.Enabled = false;
                    this.btnAddLut.Enabled = false;
                    this.nudRef.Visible = false;
                    this.btnRefreshLut.Enabled = false;
                    
                    break;
                case ProgrammState.Connected:
                    this.btnStartRecord.Enabled = true;
                    this.btnStopRecord.Enabled = false;
                    this.btnAddLut.Enabled = false;
                    this.nudRef.Visible = false;
                    this.btnRefreshLut.Enabled = true;
                    break;
                case ProgrammState.RecordRuning:
                    this.btnStartRecord.Enabled = false;
                    this.btnStopRecord.Enabled = true;
                    this.btnAddLut.Enabled = false;
                    this.nudRef.Visible = false;
                    this.btnRefreshLut.Enabled = true;
                    break;
                case ProgrammState.RecordStoped:
                    this.btnStartRecord.Enabled = true;
                    this.btnStopRecord.Enabled = false;
                    this.btnAddLut.Enabled = true;
                    this.nudRef.Visible = true;
                    this.btnRefreshLut.Enabled = true;
                    break;
            }

            // Every call re-enables Start and disables Stop for the automatic run, so
            // StartAutomaticBtn_Clicked sets both buttons again after calling this.
            this.startAutomaticBtn.Enabled = true;
            this.stopAutomaticBtn.Enabled = false;
        }

        private void BtnConnect_Click(object sender, EventArgs e)
        {
            Connect();
        }

        /// <summary>
        /// Creates a meter for the selected slot, adds it to meterBatch and logs on in a background
        /// task so the UI stays responsive. The outer catch covers only the synchronous part;
        /// failures inside the task reach the faulted continuation. Nothing happens when the slot
        /// text does not parse.
        /// </summary>
        private void Connect()
        {
            ZeroFlowGenesisMeter meter;
            try
            {
                int Slot;
                if (int.TryParse($"{this.slotsList.SelectedItem}", out Slot))
                {
                    meter = new ZeroFlowGenesisMeter(Slot, 3);
                    this.meterBatch.AddMeter(meter);
                    Task.Factory.StartNew(() =>
                    {
                        // One retry follows after a 2 s pause. When both attempts fail, the
                        // buttons return to Start and currentGenesis keeps its previous value.
                        meter.Login();
                        if (!meter.IsLoggedOn)
                        {
                            System.Threading.Thread.Sleep(2000);
                            meter.Login();
                        }
                        if (!meter.IsLoggedOn)
                        {
                            InvokeOnUIThread(() => SetEnabled(ProgrammState.Start));
                            return;
                        }
                        this.currentGenesis = meter;
                        meter.InitMeasurement();
                        //configure Meter
                        meter.WriteRegister(Register.Genesisflow.SampleRate, (byte)10);
                        meter.WriteRegister("GENESISFLOW_MaxValidDeltaToF", uint.MaxValue);
                        meter.WriteRegister("GENESISFLOW_MaxValidToF", uint.MaxValue);
                        meter.WriteRegister("GENESISFLOW_MinValidToF", (uint)(0));
                        meter.StartMeasurement();

                        // The Invoke body calls GetLutsText, so the LUT request to the server runs
                        // on the UI thread while this task waits for it.
                        InvokeOnUIThread((() =>
                        {
                            this.txtLuts.Text = this.GetLutsText(meter.PcbId);
                            if (this.lutIsMissing)
                                this.txtLuts.BackColor = Color.IndianRed;
                            else
                                this.txtLuts.BackColor = Color.LightGreen;

                            this.pcbidTextBox.Text = meter.PcbId;
                            SetEnabled(ProgrammState.Connected);
                            UpdateConnectedMetersList();
                        }));
                    }).ContinueWith(t => InvokeOnUIThread(() =>
                    {
                        // A failure inside the task is shown as the catch below shows its own.
                        this.txtLuts.Text = "-";
                        MessageBox.Show(t.Exception.GetBaseException().Message);
                        SetEnabled(ProgrammState.Start);
                    }), TaskContinuationOptions.OnlyOnFaulted);
                }
            }
            catch (Exception ex)
            {
                this.txtLuts.Text = "-";
                MessageBox.Show(ex.Message);
                SetEnabled(ProgrammState.Start);
            }
        }

        /// <summary>
        /// Rebuilds the list from meterBatch with one item per ZeroFlowGenesisMeter, green when the
        /// meter reports a PcbId and red otherwise. The item text is the PcbId, which MeterSelected
        /// later matches to pick the meter.
        /// </summary>
        private void UpdateConnectedMetersList()
        {
            InvokeOnUIThread(() =>
            {
                this.connectedMeters.Clear();
                foreach (var m in this.meterBatch.ListOfMeters)
                {
                    if (m is ZeroFlowGenesisMeter meter)
                    {
                        var PcbId = meter.PcbId;

                        var islut = !string.IsNullOrWhiteSpace(PcbId);
                        var item = new ListViewItem()
                        {
                            BackColor = islut ? Color.LightGreen : Color.IndianRed,
                            Text = PcbId
                        };
                        this.connectedMeters.Items.Add(item);
                    }
                }
            });
        }

        /// <summary>
        /// Fetches the LUT on a worker task and shows it through InvokeOnUIThread. GetLutsText sets
        /// lutIsMissing on that same task before the Invoke reads it, so the colour matches the
        /// text just fetched. Without a connected meter that has a PcbId, only a dash is shown.
        /// </summary>
        private void btnRefreshLut_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.currentGenesis?.PcbId))
            {
                Task.Factory.StartNew(() =>
                {
                    var text = this.GetLutsText(this.currentGenesis.PcbId);

                    InvokeOnUIThread((() =>
                    {
                        this.txtLuts.Text = text;
                        if (this.lutIsMissing)
                            this.txtLuts.BackColor = Color.IndianRed;
                        else
                            this.txtLuts.BackColor = Color.LightGreen;
                    }));
                });
            }
            else
            {
                this.txtLuts.Text = "-";
            }
        }
        #region cod
        /// <summary>
        /// Fetches the stored LUT for one PcbId and renders it as text. Each required range counts
        /// as covered when any entry's RefTempC lies inside [Min, Max] inclusive. A reading of
        /// exactly 20 covers both 19-20 and 20-22. The fetched list is kept in cordonelTempLut in
        /// server order; the display and the check sort it.
        /// </summary>
        private string GetLutsText(string PcbId)
        {
            var sb = new StringBuilder();

            var result = LocalWebRequest.GetRequest(
                $"{Appsettings.ProcessStateServer}/MeterProcessState/api/TempFlange/GetLut?PcbId={PcbId}");
            sb.AppendLine("Ref Temp C°\t|\t AvgTof");

            // Starts with every required range, and each LUT entry then removes the ranges it
            // falls into. For example, entries at 8.0 and 20.0 remove 7-9, 19-20 and 20-22,
            // leaving six ranges listed as missing.
            var missing = new List<RefTempRange>();
            missing.AddRange(reftempRangeReq);
            try
            {
                // A response that fails to parse, or that parses to null, lands in the catch. The
                // text then shows "No entrys" and all nine ranges stay missing.
                cordonelTempLut = JsonConvert.DeserializeObject<List<CordonelTempLut>>(result);
                foreach (var calib in cordonelTempLut.OrderBy(a => a.RefTempC))
                {
                    missing.RemoveAll(rem => calib.RefTempC >= rem.Min && calib.RefTempC <= rem.Max);
                    // The n8 format prints the reference temperature with eight decimals in the
                    // current culture.
                    sb.AppendLine($@"{calib.RefTempC.ToString("n8")}	|	{calib.AvgTof}");
                }
            }
            catch (Exception ex)
            {
                sb.AppendLine("No entrys");
            }

            // Reset before the loop, so a refresh that finds every range covered turns the flag
            // back to false.
            lutIsMissing = false;
            foreach (var miss in missing)
            {
                lutIsMissing = true;
                sb.AppendLine($"{miss.Min}-{miss.Max}	|	 Missing");
            }

            return sb.ToString();
        }
        #endregion
        /// <summary>
        /// Starts a manual recording. automatic is cleared so timer2 shows the records, start fixes
        /// the origin of the duration label, and the sample rate register is raised to 16 while
        /// recording. timer2 runs at the default interval because the designer sets none.
        /// </summary>
        private void BtnStartRecord_Click(object sender, EventArgs e)
        {
            automatic = false;
            start = DateTimeOffset.Now;
            currentGenesis.StartRecordData();
            currentGenesis.WriteRegister(Register.Genesisflow.SampleRate, (byte)16);
            SetEnabled(ProgrammState.RecordRuning);
            this.timer2.Enabled = true;
        }

        /// <summary>
        /// timer2 stops first so no tick redraws between the final average and the stop.
        /// OutputAvgTof with stop set to true takes the records, stops recording and leaves the
        /// average in lblAvgDutTof for Store. The sample rate register is then set to 0.
        /// </summary>
        private void BtnStopRecord_Click(object sender, EventArgs e)
        {
            this.timer2.Enabled = false;
            this.OutputAvgTof(stop: true);
            currentGenesis.WriteRegister(Register.Genesisflow.SampleRate, (byte)0);
            SetEnabled(ProgrammState.RecordStoped);
        }

        private void btnAddLut_Click(object sender, EventArgs e)
        {
            // Both numbers go into the query string with any comma replaced by a dot, so a value
            // shown as 21,5 under a comma-decimal culture is sent as 21.5. The average comes from
            // the label text, so it is the value OutputAvgTof showed last. The post is not
            // awaited.
            LocalWebRequest.PostRequestAsync(
                $"{Appsettings.ProcessStateServer}/MeterProcessState/api/TempFlange/AddLut?PcbId={currentGenesis.PcbId}&RefTempC={this.nudRef.Value.ToString().Replace(',', '.')}&AvgTof={lblAvgDutTof.Text.Replace(',', '.')}", null);
            // Returning to Connected disables Store until another recording is stopped.
            this.SetEnabled(ProgrammState.Connected);
        }



        /// <summary>
        /// Toggles the manual check by the button caption. Starting opens the reference thermometer
        /// when the port text parses and begins recording; timer1 then compares the meter and the
        /// reference every 60 s. Stopping ends the recording and the timer. Nothing happens without
        /// a current meter.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            if (currentGenesis == null)
            {
                return;
            }
            if (btnCheck.Text == "Start Check")
            {
                short port = 0;
                if (short.TryParse(this.txtComport.Text, out port))
                {
                    helper = new TemperatureSource();
                    // Opens the serial link through the static helper. The helper instance created
                    // above is the one timer1_Tick asks for the reference temperature.
                    TemperatureSource.UniversalOpenCom(port, 4800, 8, 0, 0);
                }


                currentGenesis.StartRecordData();
                timer1.Enabled = true;
                btnCheck.Text = "Stop Check";
            }
            else
            {
                currentGenesis.StopRecordData();

                timer1.Enabled = false;
                btnCheck.Text = "Start Check";
            }
        }
        /// <summary>
        /// Turns a ToF into a temperature by linear interpolation between the two LUT points that
        /// bracket it. points must be sorted by RefTempC with AvgTof falling as temperature rises,
        /// because the range test treats points[0] as the largest ToF and the last point as the
        /// smallest. A ToF outside that span returns 1 instead of a temperature.
        /// </summary>
        private static decimal interPol(List<CordonelTempLut>  points, double x)
        {
            double yy1=0, xx1=0, x1=0,y1=0;
            decimal ret;
            if (x <= points[0].AvgTof && x >= points.Last().AvgTof)
            {
                int a=0;
                foreach (var pair in points)
                {

                    // The first point after points[0] whose ToF is at or below x closes the
                    // bracket. The point before it is the upper neighbour.
                    if(points[a].AvgTof <= x && a > 0)
                    {
                        xx1 = points[a-1].AvgTof;
                        yy1 = points[a-1].RefTempC;
                        x1 = points[a].AvgTof;
                        y1 = points[a].RefTempC;
                       
                        break;
                    }
                    a++;
                }
                
                // Worked example: with points (10 °C, 0.05), (20 °C, 0.04), (30 °C, 0.03) and x =
                // 0.035, the bracket closes at a = 2, giving (30 - 20) / (0.03 - 0.04) * (0.035 -
                // 0.04) + 20 = 25. An x equal to points[0].AvgTof closes at a = 1 and returns
                // points[0].RefTempC.
                ret =(decimal) (((y1 - yy1)/(x1-xx1)) * (x-xx1)+yy1);
            }
            else
            {
                ret = 1;
            }

            return ret;
        }
        /// <summary>
        /// Runs every 60 s during a manual check. It averages the channel-2 ToF of the queued
        /// records and converts it with interPol against the sorted LUT. It then empties the queue,
        /// so the next tick sees only newer records, and appends the PcbId, the meter temperature
        /// and the reference temperature as one line to Check.txt in the working directory. Any
        /// exception, whether from the meter, the LUT or the reference source, is shown in lblCheck
        /// instead.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                var listRecords = currentGenesis.CurrentRecords.ToList();
                if (listRecords != null && listRecords.Any())
                {

                    var records = listRecords
                        .Where(c => c.Channel == 2);


                    decimal t = default(decimal);
                    var toF = 0.0;
                    int iCount = 0;
                    foreach (var calibRecord in records.Where(c => c.Channel == 2))
                    {
                        if (calibRecord.Channel == 2)
                        {
                            // Scaling by 1000 here and dividing by 1000 below cancel out, so
                            // avgToF is the plain mean in the record's own unit; for example,
                            // 0.031 and 0.033 give 0.032.
                            toF += calibRecord.TotalTimeOfFlightS * 1000;
                            iCount++;
                        }
                    }

                    var avgToF = toF / iCount / 1000;
                    // cordonelTempLut comes from the last GetLutsText call, so this is the LUT of
                    // the board shown when connecting or refreshing.
                    t = interPol(cordonelTempLut.OrderBy(a => a.RefTempC).ToList(),avgToF);

                    while (currentGenesis.CurrentRecords.TryDequeue(out _)) ;

                    var TempRef = helper.GetTemperature();

                    string path = "Check.txt";
                    List<string> lines = new List<string>();
                    lines.Add((currentGenesis.PcbId + "," + t + "," + TempRef +" "));
                    File.AppendAllLines(path, lines);
                    this.lblCheck.Text = "DUT:" + t + "vs Ref:" + TempRef;
                }
                else
                {
                    this.lblCheck.Text = "temp  NA";
                }
            }
            catch (Exception ex)
            {
                this.lblCheck.Text = $"temp  NA - {ex.Message}";
            }
        }

        /// <summary>
        /// Shows averages only for a manual recording; during an automatic run the records are left
        /// alone.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (this.programmState == ProgrammState.RecordRuning && !automatic)
            {
                this.OutputAvgTof();
            }
        }

        /// <summary>
        /// Averages the channel-2 ToF of the records queued on currentGenesis and shows each value,
        /// the count, the average and the time since start. The queue is only read, so each tick
        /// re-averages everything still queued, not just what arrived since the last tick. With no
        /// channel-2 record, Average throws; the message lands in txtCurrentTofs, lblAvgDutTof
        /// keeps its last text and 0 is returned.
        /// </summary>
        private double OutputAvgTof(bool stop = false)
        {
            double avgTof = 0;
            try
            {
                var sb = new StringBuilder();
                var listRecords = currentGenesis.CurrentRecords
                    .Where(s => s.Channel == 2)
                    .ToList();

                if (stop)
                {
                    
                    // Stopping after the snapshot makes the records already taken the final set
                    // for this average.
                    currentGenesis.StopRecordData();
                }

                // mes is a lazy query over the fixed list, so the ordering, the average and the
                // count each walk the same records.
                var mes = listRecords.Select(s => new { ToF = s.TotalTimeOfFlightS * 1000, Channel = s.Channel });
                foreach (var item in mes.OrderBy(o => o.Channel))
                {
                    sb.Append(item.Channel);
                    sb.Append(":");
                    sb.AppendLine((item.ToF / 1000d).ToString());
                }


                // This is the same scale-and-back as in timer1_Tick, so the result is in the
                // record's unit. It is the value btnAddLut_Click later posts.
                avgTof = mes.Average(s => s.ToF) / 1000;

                lblAvgDutTof.Text = avgTof.ToString();
                txtCurrentTofs.Text = sb.ToString();
                lblLines.Text = mes.Count().ToString();
                lblDuration.Text = $"{(DateTimeOffset.Now - start).TotalSeconds}S";
            }
            catch (Exception e)
            {
                txtCurrentTofs.Text = e.Message;
            }
            return avgTof;
        }
        #region tmep
        /// <summary>
        /// Runs on a long-running task during an automatic run. Connect blocks until a local pipe
        /// server named TempPipe is available. Each line it sends that parses as a number is taken
        /// as a reference temperature and paired with the mean channel-2 ToF of all records
        /// dequeued from currentGenesis since the previous line; the pair is queued for
        /// MergeToAutoFile. The loop ends when the server closes the pipe.
        /// </summary>
        private void RunTemConnection()
        {
            using (var p = new NamedPipeClientStream(".", "TempPipe", PipeDirection.In))
            {
                p.Connect();
                using (var reader = new StreamReader(p))
                {
                    string message;
                    while ((message = reader.ReadLine()) != null)
                    {
                        CalibrationRecord temp;

                        double avgtof = 0.0;
                        double t = 0;
                        // Lines that do not parse are skipped without dequeuing, so their records
                        // count toward the next temperature.
                        if (double.TryParse(message, out t))
                        {
                            avgtof = 0;
                            int lines = 0;
                            while (this.currentGenesis.CurrentRecords.TryDequeue(out temp))
                            {
                                if (temp.Channel == 2)
                                {

                                    avgtof += temp.TotalTimeOfFlightS;
                                    lines += 1;
                                }
                            }

                            // No pair is queued when no channel-2 record arrived since the last
                            // temperature, but the records of other channels are still removed
                            // from the queue.
                            if (lines > 0)
                            {
                                avgtof = avgtof / lines;
                                if (!double.IsNaN(avgtof))
                                {
                                    // RefDate is local time, unlike the UTC stamps in the helper
                                    // classes above, and Tof stays in the record's unit without
                                    // scaling.
                                    this.listTempTime.Enqueue(new TempTofCalc()
                                    {
                                        RefDate = DateTime.Now,
                                        RefTemp = t,
                                        Tof = avgtof
                                    });
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves everything RunTemConnection has queued into the current meter's .TempTof file. The
        /// file holds JSON objects separated by commas, without enclosing brackets: the first write
        /// gives {a},{b} and a later one appends ,{c}, so a reader must add [ and ] to parse it as
        /// an array. timer3 calls it every 10 s, and it also runs when the run stops and when the
        /// form closes.
        /// </summary>
        private void MergeToAutoFile()
        {
            List<TempTofCalc> data = new List<TempTofCalc>();
            TempTofCalc toff;
            while (listTempTime.TryDequeue(out toff))
            {
                data.Add(toff);
            }
            // Nothing new: the file is left as it is.
            if (data.Count == 0)
            {
                return;
            }

            // The file is named after the current PcbId and the run's start time and sits in the
            // working directory, so switching the current meter during a run sends later pairs to
            // another file.
            string name = currentGenesis.PcbId + "_" + start.ToString("yyyy_MM_dd_HH-mm-ss") + ".TempTof";

            string temp = JsonConvert.SerializeObject(data.ToList());
            // Strips the array's own brackets so successive batches can be concatenated.
            temp = temp.TrimStart(new[] {'['}).TrimEnd(new[] {']'});
            // The leading comma joins this batch to the objects already in the file.
            if (File.Exists(name))
            {
                temp = "," + temp;
            }

            File.AppendAllText(name, temp);
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            MergeToAutoFile();
        }

        #endregion

        /// <summary>
        /// Produces a synthetic ToF for a temperature, used only by TestBtn_Click. The base curve
        /// temp/9000 - temp^1.6/100000 is lowered by n percent plus n^1.6/100000, with n drawn from
        /// 1 to 4. For example, temp 9 gives a base of about 0.000664, and n = 1 subtracts about
        /// 0.0000166, leaving about 0.000647.
        /// </summary>
        private double generateTof(Random r, double temp)
        {
            int n = r.Next(1, 5);
            double rnd = (temp / 9000 - (Math.Pow(temp, 1.6) / 100000));
            return rnd - ((rnd * n / 100) + (Math.Pow(n, 1.6) / 100000));
        }
        /// <summary>
        /// Writes a synthetic run of six ramp-and-hold segments to a .TempTof file prefixed
        /// 124563_, with one RefDate second per sample. Unlike MergeToAutoFile, it appends a
        /// complete JSON array with its brackets.
        /// </summary>
        private void TestBtn_Click(object sender, EventArgs e)
        {//temp hard codes
            List<TempTofCalc> data = new List<TempTofCalc>();
            DateTime begin = DateTime.UtcNow;
            double temp = 5;
            for (int j = 0; j <= 5; j++)
            {
                double rand = 2.5;
                Random r = new Random();
                Random r2 = new Random();
                // Ramp: each step adds to temp what it takes from the 2.5 budget, and steps grow
                // as the budget shrinks because n is divided by rand * 100. The loop ends only
                // once rand is below 0, so each segment raises temp by more than 2.5 and six
                // segments take it from 5 to above 20.
                while (rand >= 0)
                {
                    double n = r.NextDouble() / (rand * 100);
                    rand -= n;
                    temp += n;
                    data.Add(new TempTofCalc()
                    {
                        RefDate = begin.AddSeconds(data.Count),
                        RefTemp = temp,
                        Tof = generateTof(r2, temp)
                    });



                }
                // Hold: 150 to 3999 samples whose reference sits up to 0.2 above the segment's
                // final temperature, while the ToF is generated from that temperature itself.
                int random = new Random().Next(150, 4000);

                Random r3 = new Random(random);
                for (int i = 0; i < random; i++)
                {
                    var n = r3.NextDouble() / 5;
                    data.Add(new TempTofCalc()
                    {
                        RefDate = begin.AddSeconds(data.Count),
                        RefTemp = temp + n,
                        Tof = generateTof(r2, temp)
                    });
                }

            }



            var temp1 = JsonConvert.SerializeObject(data);
            File.AppendAllText("124563_" + start.ToString("yyyy_MM_dd_HH-mm-ss") + ".TempTof", temp1);
        }

        /// <summary>
        /// Starts the automatic run when at least one meter is listed. It marks the run automatic
        /// so timer2 stays out, fixes start for the file name, starts AutomaticCalibration with
        /// this form, and starts the pipe reader and the 10 s merge timer. SetEnabled resets the
        /// automatic buttons, so they are set after it. Exceptions go to automaticContentBox
        /// through AddMessage.
        /// </summary>
        private void StartAutomaticBtn_Clicked(object sender, EventArgs args)
        {

            if (this.connectedMeters.Items.Count == 0)
            {
                MessageBox.Show(this, "There is no meter not connected!", "Start aborted", MessageBoxButtons.OK);
                return;
            }
            try
            {
                this.automatic = true;
                this.start = DateTimeOffset.Now;
                this.automaticCalibration = new AutomaticTemperatureCalibration(this);
                this.automaticCalibration.StartMessuring();
                // The reference temperatures come from the bath's pipe; timer3 merges them to the file.
                Task.Factory.StartNew(RunTemConnection, TaskCreationOptions.LongRunning);
                this.timer3.Enabled = true;
                SetEnabled(ProgrammState.RecordRuning);
                this.startAutomaticBtn.Enabled = false;
                this.stopAutomaticBtn.Enabled = true;
            }
            catch (Exception ex)
            {
                this.AddMessage($"{ex}");
            }
        }

        /// <summary>
        /// Ends the run. timer3 stops and a last merge writes whatever is still queued; then
        /// measuring stops, and every meter is disposed and removed from meterBatch, so a new run
        /// needs fresh connections.
        /// </summary>
        private void StopAutomaticBtn_Clicked(object sender, EventArgs args)
        {
            try
            {
                this.automatic = false;
                this.timer3.Enabled = false;
                MergeToAutoFile();

                this.automaticCalibration.StopMessuring();
                this.meterBatch.Dispose();
                this.meterBatch.RemoveAllMeters();
                this.SetEnabled(ProgrammState.RecordStoped);
                this.startAutomaticBtn.Enabled = true;
                this.stopAutomaticBtn.Enabled = false;
            }
            catch (Exception ex)
            {
                this.AddMessage($"{ex}");
            }

        }

        /// <summary>
        /// Restarts recording on each ZeroFlowGenesisMeter in the batch.
        /// </summary>
        public void StartRecording()
        {
            foreach (var m in this.meterBatch.ListOfMeters)
            {
                if (m is ZeroFlowGenesisMeter meter)
                {
                    meter.StartRecordData();
                }
            }

            
        }

        /// <summary>
        /// Prepends the message to the automatic log and keeps only the first 2000 characters, so
        /// the newest lines stay and the oldest are cut. BeginInvoke lets any thread call this
        /// without waiting, and errors while updating the box are swallowed.
        /// </summary>
        public void AddMessage(string message)
        {
            this.BeginInvoke((Action)(() =>
            {
                try
                {
                    string tempstr = message + Environment.NewLine;
                    tempstr = tempstr + this.automaticContentBox.Text;
                    tempstr = tempstr.Substring(0, Math.Min(2000, tempstr?.Length ?? 0));
                    this.automaticContentBox.ResetText();
                    this.automaticContentBox.AppendText(tempstr);
                    this.automaticContentBox.ScrollBars = RichTextBoxScrollBars.None;
                }
                catch (Exception e)
                {
                }
            }));

            



        }

        /// <summary>
        /// Stops a running automatic measurement and disposes the meters before a last merge of the
        /// queued pairs. A failing merge is reported through AddMessage.
        /// </summary>
        protected override void OnClosed(EventArgs args)
        {
            this.automatic = false;
            if (automaticCalibration != null)
            {
                this.automaticCalibration.StopMessuring();
                this.meterBatch.Dispose();
            }
            try
            {
                MergeToAutoFile();
            }
            catch (Exception ex)
            {
                this.AddMessage($"{ex}");
            }
            base.OnClosed(args);
        }

        /// <summary>
        /// Disconnects the current meter after the form has closed.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            this.BtnDisconnect_Click(null, EventArgs.Empty);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Stores only the fields that parse; the others keep their saved values. SaveSettings then
        /// persists Appsettings.
        /// </summary>
        private void SaveSettingsBtn_Click(object sender, EventArgs e)
        {
            short GMHPort;
            if (short.TryParse(this.GMHPort.Text ?? "", out GMHPort))
            {
                Appsettings.GMHPort = GMHPort;
            }

            int step;
            if (int.TryParse(this.messurementStepMS.Text ?? "", out step))
            {
                Appsettings.MessurementStep = step;
            }

            int dauer;
            if (int.TryParse(this.messurementDauerMS.Text ?? "", out dauer))
            {
                Appsettings.MessurementDauer = dauer;
            }

            

            Appsettings.SaveSettings();
        }

        /// <summary>
        /// Control.Invoke runs the action on the UI thread and waits for it to finish; when called
        /// from the UI thread, it runs the action directly.
        /// </summary>
        public void InvokeOnUIThread(Action action)
        {
            this.Invoke(action);
        }

        /// <summary>
        /// Acts on the first ZeroFlowGenesisMeter in the given slot, logging it back on when
        /// needed, and returns true once the LCD text is set. It returns false when the slot has no
        /// such meter or when any call throws.
        /// </summary>
        public bool StopLED(int slot)
        {
            try
            {
                foreach (var m in this.meterBatch.ListOfMeters.Where(m => m.Slot == slot))
                {
                    if (m is ZeroFlowGenesisMeter meter)
                    {
                        if (!meter.IsLoggedOn)
                        {
                            meter.ReLogin();
                        }

                        meter.SetLcdText(false, new byte[] {0x10, 0x10});
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Uses the same lookup and return rule as StopLED, with the other LCD setting.
        /// </summary>
        public bool StartLED(int slot)
        {
            try
            {
                foreach (var m in this.meterBatch.ListOfMeters.Where(m => m.Slot == slot))
                {
                    if (m is ZeroFlowGenesisMeter meter)
                    {
                        if (!meter.IsLoggedOn)
                        {
                            meter.ReLogin();
                        }

                        meter.SetLcdText(true, new byte[] {0, 0});
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Averages the channel-2 ToF, in the record's unit, of each ZeroFlowGenesisMeter in the
        /// slot and keys the result by PcbId. A meter with no channel-2 record makes Average throw;
        /// the error is logged and the value stays 0. Recording is restarted in finally whether or
        /// not the average succeeded.
        /// </summary>
        public IDictionary<string, double> GetAverageTOFForeachMeter(int Slot)
        {
            var res = new Dictionary<string, double>();
            foreach (var m in this.meterBatch.ListOfMeters.Where(m => m.Slot == Slot))
            {
                if (m is ZeroFlowGenesisMeter meter)
                {
                    double value = 0.0;
                    try
                    {
                        value = meter.CurrentRecords.Where(s => s.Channel == 2)
                            .Average(x => x.TotalTimeOfFlightS);
                    }
                    catch (Exception e)
                    {
                        this.AddMessage(e.Message);
                    }
                    finally
                    {
                        meter.StartRecordData();
                    }

                    var pcbid = meter.PcbId;
                    if (string.IsNullOrWhiteSpace(pcbid))
                    {
                        // Blank ids share one placeholder key, and the indexer overwrites
                        // duplicate keys, so only the last of such meters is kept.
                        pcbid = "---------";
                    }

                    res[pcbid] = value;
                }
            }

            return res;
        }




        /// <summary>
        /// ItemSelectionChanged fires both on selecting and on deselecting. Either way, the first
        /// meter whose PcbId equals the item text becomes currentGenesis and its id is shown.
        /// </summary>
        private void MeterSelected(object sender,
            ListViewItemSelectionChangedEventArgs e)
        {
            var pcbId = e?.Item?.Text;
            this.InvokeOnUIThread(new Action(() =>
            {
                foreach (var m in this.meterBatch.ListOfMeters)
                {
                    if (m is ZeroFlowGenesisMeter meter && meter.PcbId == pcbId)
                    {
                        this.currentGenesis = meter;

                        this.pcbidTextBox.Text = pcbId;
                        return;
                    }
                }
            }));
        }
        #endregion



        /// <summary>
        /// Reads a semicolon-separated file of time, reference temperature, slot and ToF, parsed
        /// with the current culture, and groups the rows by slot. For each slot it shows the row
        /// count and the largest distance between a row's reference and the mean of the 20 rows
        /// before it, and of the 20 rows from it onward. Rows with fewer than four fields, or with
        /// any field that fails to parse, are skipped.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog find = new OpenFileDialog();
            if (find.ShowDialog() == DialogResult.OK)
            {
                var lines = File.ReadAllLines(find.FileName);
                DateTime dt;
                double tRef;
                double Tof;

                Dictionary<int, List<tempEntry>> entrys = new Dictionary<int, List<tempEntry>>();
                foreach (var line in lines)
                {
                    var text = line.Split(';');

                    if (text.Length >= 4)
                    {
                        
                            if (DateTime.TryParse(text[0], out dt)
                            && double.TryParse(text[1], out tRef)
                            
                            && int.TryParse(text[2], out int a)
                            && double.TryParse(text[3], out Tof)

                            )
                            {
                                if (!entrys.ContainsKey(a))
                                {
                                    entrys.Add(a, new List<tempEntry>());
                                }

                                entrys[a].Add(new tempEntry()
                                {
                                    dt = dt,
                                    refT = tRef,
                                    tof = Tof
                                });
                            }
                        

                    }
                }

                foreach (var item in entrys.Keys)
                {
                    // Only rows with 20 rows on each side are scored; the rest keep 0. For
                    // example, a slot with 50 rows scores rows 20 to 29, and a slot with 40 rows
                    // or fewer reports 0 for both maxima.
                    for (int i = 20; i < entrys[item].Count - 20; i++)
                    {
                        var past  = entrys[item].GetRange(i - 20, 20);
                        // The future window starts at i itself, so it includes the current row,
                        // while the past window ends just before it.
                        var future = entrys[item].GetRange(i, 20);
                        entrys[item][i].MaxRefTPast = Math.Abs(past.Average(a => a.refT) - entrys[item][i].refT);
                        entrys[item][i].MaxRefTFutrue = Math.Abs(future.Average(a => a.refT) - entrys[item][i].refT);
                    }
                }
                MessageBox.Show(string.Join(Environment.NewLine, entrys.Select(s => $"Slot {s.Key}: {s.Value.Count} entries, max deviation past {s.Value.Max(v => v.MaxRefTPast)}, future {s.Value.Max(v => v.MaxRefTFutrue)}")));

            }
        }

        /// <summary>
        /// Converts each line of ToFs to a temperature with the LUT for the entered PcbId. Lines
        /// that do not parse give "NAN". The list is passed to interPol sorted by RefTempC.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            var id = txtInterPolPcbId.Text;
            var f = LocalWebRequest.GetRequest(
                $"{Appsettings.ProcessStateServer}/MeterProcessState/api/TempFlange/GetLut?PcbId={id}", 50000);
            var t = JsonConvert.DeserializeObject<List<CordonelTempLut>>(f);
            StringBuilder sb = new StringBuilder();

            // Input lines are split on CRLF only, the line break a Windows TextBox produces, and
            // empty lines are dropped, so the output has one line per non-empty input line. A ToF
            // outside the LUT's span prints 1, as interPol returns.
            foreach (var item in new List<string>(txtInterpolTofs.Text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries)))
            {
                double t1 = 0;
                if (double.TryParse(item, out t1))
                {
                    sb.AppendLine(interPol(t.OrderBy(a => a.RefTempC).ToList(), t1).ToString());
                }
                else
                {
                    sb.AppendLine("NAN");
                }
            }
            MessageBox.Show(sb.ToString());
        }

        /// <summary>
        /// Writes the chosen sample rate, as an int, to every GenesisMeter in the batch.
        /// </summary>
        private void btnWirte_Click(object sender, EventArgs e)
        {

            foreach (var m in this.meterBatch.ListOfMeters)
            {
                if (m is GenesisMeter meter)
                {
                    meter.WriteRegister("GENESISFLOW_SampleRate", (int)this.nudSampleRate.Value, true, false);
                }
            }
        }

        /// <summary>
        /// Writes the temperature to every GenesisMeter in the batch and logs each meter out
        /// afterwards.
        /// </summary>
        private void BtnWritetemp_Click(object sender, EventArgs e)
        {

            foreach (var m in this.meterBatch.ListOfMeters)
            {
                if (m is GenesisMeter meter)
                {
                    // The value is scaled by 4096 and truncated to uint, so 21.5 becomes 88064 and
                    // 21.503 becomes 88076.
                    uint val = (uint)((this.nudTemp.Value) * 4096);
                    meter.WriteRegister(Register.Genesisflow.ToFTempCalibrate, val, true, false);
                    meter.Logout();
                }
            }
        }

        /// <summary>
        /// Reads the offsets and calibration factors from each GenesisMeter, decoding the first
        /// four bytes of each register with BitConverter in machine byte order. The controls are
        /// overwritten for each meter, so the last meter's values remain.
        /// </summary>
        private void brnRead_Click(object sender, EventArgs e)
        {

            foreach (var m in this.meterBatch.ListOfMeters)
            {
                if (m is GenesisMeter meter)
                {
                    meter.ReLogin();
                    this.lblTof1.Text = BitConverter.ToInt32(meter.ReadRegister(Register.Genesisflow.ToFTempOffset1), 0).ToString();
                    this.lblTof2.Text = BitConverter.ToInt32(meter.ReadRegister(Register.Genesisflow.ToFTempOffset2), 0).ToString();
                    this.lblTof3.Text = BitConverter.ToInt32(meter.ReadRegister(Register.Genesisflow.ToFTempOffset3), 0).ToString();
                    this.nudZeroOffset1.Value = BitConverter.ToInt32(meter.ReadRegister(Register.Genesisflow.ZeroOffset1), 0);
                    this.nudZeroOffset2.Value = BitConverter.ToInt32(meter.ReadRegister(Register.Genesisflow.ZeroOffset2), 0);
                    this.nudZeroOffset3.Value = BitConverter.ToInt32(meter.ReadRegister(Register.Genesisflow.ZeroOffset3), 0);
                    this.nudCal1.Value = BitConverter.ToInt32(meter.ReadRegister(Register.Genesisflow.CalFactor1), 0);
                    this.nudCal2.Value = BitConverter.ToInt32(meter.ReadRegister(Register.Genesisflow.CalFactor2), 0);
                    this.nudCal3.Value = BitConverter.ToInt32(meter.ReadRegister(Register.Genesisflow.CalFactor3), 0);
                }
            }
        }

        /// <summary>
        /// Writes the edited zero offsets and calibration factors to each GenesisMeter, then sets
        /// StoreCalibration to 1 and logs out. Every meter in the batch receives the same values.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {

            foreach (var m in this.meterBatch.ListOfMeters)
            {

                if (m is GenesisMeter meter)
                {
                    meter.ReLogin();
                    // The zero offsets are sent as the control's decimal value, unlike the factors
                    // below.
                    meter.WriteRegister(Register.Genesisflow.ZeroOffset1, this.nudZeroOffset1.Value, true, false);
                    meter.WriteRegister(Register.Genesisflow.ZeroOffset2, this.nudZeroOffset2.Value, true, false);
                    meter.WriteRegister(Register.Genesisflow.ZeroOffset3, this.nudZeroOffset3.Value, true, false);
                    // The calibration factors are 32-bit registers, written as uint.
                    meter.WriteRegister(Register.Genesisflow.CalFactor1, (uint)this.nudCal1.Value);
                    meter.WriteRegister(Register.Genesisflow.CalFactor2, (uint)this.nudCal2.Value);
                    meter.WriteRegister(Register.Genesisflow.CalFactor3, (uint)this.nudCal3.Value);
                    meter.WriteRegister(Register.Genesisflow.StoreCalibration, 1, true, false);
                    meter.Logout();
                }
            }
        }

        private void ReCalibration_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Starts measurement on every GenesisMeter in the batch.
        /// </summary>
        private void btnStartM_Click(object sender, EventArgs e)
        {
            foreach (var m in this.meterBatch.ListOfMeters)
            {
                if (m is GenesisMeter meter)
                {
                    
                    meter.StartMeasurement();
                    
                }
            }
        }

        /// <summary>
        /// Shows each channel's flow for every GenesisMeter: channel 0 goes to the display label,
        /// channels 1 to 3 go to their own labels, and other channels are ignored. A null flow
        /// clears the label. Each meter overwrites the previous one, so the last meter is shown,
        /// and errors are rethrown.
        /// </summary>
        private void btnRefeshM_Click(object sender, EventArgs e)
        {
            foreach (var m in this.meterBatch.ListOfMeters)
            {
                if (m is GenesisMeter meter)
                {
                    try
                    {
                        var results = meter.GetAllMeasurementResults();

                        foreach (var item in results)
                        {
                            switch (item.Channel)
                            {
                                case 0:
                                    this.lblFlowDisplay.Text = item.DutFlowRateCmPh?.ToString();
                                    break;

                                case 1:
                                    this.lblFlowChnl1.Text = item.DutFlowRateCmPh?.ToString();
                                    break;

                                case 2:
                                    this.lblFlowChnl2.Text = item.DutFlowRateCmPh?.ToString();
                                    break;

                                case 3:
                                    this.lblFlowChnl3.Text = item.DutFlowRateCmPh?.ToString();
                                    break;
                            }
                        }
                        
                    }
                    catch (Exception exception)
                    {
                        throw;
                    }

                }
            }
        }

        /// <summary>
        /// Fetches the results once more, discarding them, then stops measurement on every
        /// GenesisMeter.
        /// </summary>
        private void btnStopM_Click(object sender, EventArgs e)
        {
            foreach (var m in this.meterBatch.ListOfMeters)
            {
                if (m is GenesisMeter meter)
                {
                    meter.GetAllMeasurementResults();
                    meter.StopMeasurement();
                }
            }
        }

        /// <summary>
        /// Container for the designer components. The timers are created in it, so Dispose releases
        /// them along with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer dispose, which releases the components container and then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. It sets timer1 to 60000 ms for the check and timer3 to 10000 ms for
        /// file merges, while timer2 keeps the default interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.multiflancshCalibration = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnRefreshLut = new System.Windows.Forms.Button();
            this.txtLuts = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtComport = new System.Windows.Forms.TextBox();
            this.lblCheck = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnCheck = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblAvgDutTof = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblDuration = new System.Windows.Forms.Label();
            this.lblLines = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnAddLut = new System.Windows.Forms.Button();
            this.nudRef = new System.Windows.Forms.NumericUpDown();
            this.btnStopRecord = new System.Windows.Forms.Button();
            this.btnStartRecord = new System.Windows.Forms.Button();
            this.txtCurrentTofs = new System.Windows.Forms.TextBox();
            this.AutomaticCalibrationTab = new System.Windows.Forms.TabPage();
            this.automaticContentBox = new System.Windows.Forms.RichTextBox();
            this.autometicControlsSplitter = new System.Windows.Forms.Splitter();
            this.automaticControlsPanel = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.connectedMeters = new System.Windows.Forms.ListView();
            this.saveSettingsBtn = new System.Windows.Forms.Button();
            this.messurementDauerMS = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.stopAutomaticBtn = new System.Windows.Forms.Button();
            this.startAutomaticBtn = new System.Windows.Forms.Button();
            this.messurementStepMS = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.GMHPort = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtInterpolTofs = new System.Windows.Forms.TextBox();
            this.txtInterPolPcbId = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.ReCalibration = new System.Windows.Forms.TabPage();
            this.lblFlowDisplay = new System.Windows.Forms.Label();
            this.lblFlowChnl1 = new System.Windows.Forms.Label();
            this.lblFlowChnl2 = new System.Windows.Forms.Label();
            this.lblFlowChnl3 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.btnStopM = new System.Windows.Forms.Button();
            this.btnRefeshM = new System.Windows.Forms.Button();
            this.btnStartM = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.nudCal3 = new System.Windows.Forms.NumericUpDown();
            this.nudCal2 = new System.Windows.Forms.NumericUpDown();
            this.nudCal1 = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.nudZeroOffset3 = new System.Windows.Forms.NumericUpDown();
            this.nudZeroOffset2 = new System.Windows.Forms.NumericUpDown();
            this.nudZeroOffset1 = new System.Windows.Forms.NumericUpDown();
            this.brnRead = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnWirte = new System.Windows.Forms.Button();
            this.nudSampleRate = new System.Windows.Forms.NumericUpDown();
            this.lblTof3 = new System.Windows.Forms.Label();
            this.lblTof1 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblTof2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.BtnWritetemp = new System.Windows.Forms.Button();
            this.nudTemp = new System.Windows.Forms.NumericUpDown();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.multiflancshCalibration.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRef)).BeginInit();
            this.AutomaticCalibrationTab.SuspendLayout();
            this.automaticControlsPanel.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.ReCalibration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCal3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZeroOffset3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZeroOffset2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZeroOffset1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSampleRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemp)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // multiflancshCalibration
            // 
            this.multiflancshCalibration.Controls.Add(this.tabPage1);
            this.multiflancshCalibration.Controls.Add(this.tabPage2);
            this.multiflancshCalibration.Controls.Add(this.tabPage3);
            this.multiflancshCalibration.Controls.Add(this.AutomaticCalibrationTab);
            this.multiflancshCalibration.Controls.Add(this.tabPage4);
            this.multiflancshCalibration.Controls.Add(this.ReCalibration);
            this.multiflancshCalibration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiflancshCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.multiflancshCalibration.Location = new System.Drawing.Point(0, 24);
            this.multiflancshCalibration.Margin = new System.Windows.Forms.Padding(0);
            this.multiflancshCalibration.Name = "multiflancshCalibration";
            this.multiflancshCalibration.Padding = new System.Drawing.Point(0, 0);
            this.multiflancshCalibration.SelectedIndex = 0;
            this.multiflancshCalibration.Size = new System.Drawing.Size(1155, 663);
            this.multiflancshCalibration.TabIndex = 55;
            this.multiflancshCalibration.Tag = "";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnRefreshLut);
            this.tabPage1.Controls.Add(this.txtLuts);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1147, 634);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Current entrys in LUT";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnRefreshLut
            // 
            this.btnRefreshLut.Location = new System.Drawing.Point(6, 7);
            this.btnRefreshLut.Name = "btnRefreshLut";
            this.btnRefreshLut.Size = new System.Drawing.Size(196, 45);
            this.btnRefreshLut.TabIndex = 38;
            this.btnRefreshLut.Text = "Refresh";
            this.btnRefreshLut.UseVisualStyleBackColor = true;
            this.btnRefreshLut.Click += new System.EventHandler(this.btnRefreshLut_Click);
            // 
            // txtLuts
            // 
            this.txtLuts.Location = new System.Drawing.Point(6, 58);
            this.txtLuts.Multiline = true;
            this.txtLuts.Name = "txtLuts";
            this.txtLuts.Size = new System.Drawing.Size(380, 189);
            this.txtLuts.TabIndex = 37;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtComport);
            this.tabPage2.Controls.Add(this.lblCheck);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.btnCheck);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1147, 634);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Manual check temp";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtComport
            // 
            this.txtComport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtComport.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComport.Location = new System.Drawing.Point(77, 24);
            this.txtComport.Margin = new System.Windows.Forms.Padding(0);
            this.txtComport.MinimumSize = new System.Drawing.Size(2, 25);
            this.txtComport.Name = "txtComport";
            this.txtComport.Size = new System.Drawing.Size(318, 24);
            this.txtComport.TabIndex = 55;
            // 
            // lblCheck
            // 
            this.lblCheck.AutoSize = true;
            this.lblCheck.Location = new System.Drawing.Point(221, 66);
            this.lblCheck.Name = "lblCheck";
            this.lblCheck.Size = new System.Drawing.Size(12, 16);
            this.lblCheck.TabIndex = 54;
            this.lblCheck.Text = "-";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(147, 66);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(85, 16);
            this.label9.TabIndex = 53;
            this.label9.Text = "Check Temp";
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(77, 52);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(64, 40);
            this.btnCheck.TabIndex = 52;
            this.btnCheck.Text = "Start Check";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lblAvgDutTof);
            this.tabPage3.Controls.Add(this.label7);
            this.tabPage3.Controls.Add(this.label6);
            this.tabPage3.Controls.Add(this.lblDuration);
            this.tabPage3.Controls.Add(this.lblLines);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.btnAddLut);
            this.tabPage3.Controls.Add(this.nudRef);
            this.tabPage3.Controls.Add(this.btnStopRecord);
            this.tabPage3.Controls.Add(this.btnStartRecord);
            this.tabPage3.Controls.Add(this.txtCurrentTofs);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1147, 634);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Manual add LUT";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lblAvgDutTof
            // 
            this.lblAvgDutTof.AutoSize = true;
            this.lblAvgDutTof.Location = new System.Drawing.Point(235, 322);
            this.lblAvgDutTof.Name = "lblAvgDutTof";
            this.lblAvgDutTof.Size = new System.Drawing.Size(12, 16);
            this.lblAvgDutTof.TabIndex = 60;
            this.lblAvgDutTof.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(235, 299);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 16);
            this.label7.TabIndex = 59;
            this.label7.Text = "Avg DUT Tof";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(95, 299);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(111, 16);
            this.label6.TabIndex = 58;
            this.label6.Text = "Avg Ref Temp C°";
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(145, 47);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(12, 16);
            this.lblDuration.TabIndex = 57;
            this.lblDuration.Text = "-";
            // 
            // lblLines
            // 
            this.lblLines.AutoSize = true;
            this.lblLines.Location = new System.Drawing.Point(145, 25);
            this.lblLines.Name = "lblLines";
            this.lblLines.Size = new System.Drawing.Size(12, 16);
            this.lblLines.TabIndex = 56;
            this.lblLines.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(94, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 16);
            this.label5.TabIndex = 55;
            this.label5.Text = "Duration";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(94, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 16);
            this.label4.TabIndex = 54;
            this.label4.Text = "Lines";
            // 
            // btnAddLut
            // 
            this.btnAddLut.Location = new System.Drawing.Point(331, 302);
            this.btnAddLut.Name = "btnAddLut";
            this.btnAddLut.Size = new System.Drawing.Size(73, 40);
            this.btnAddLut.TabIndex = 53;
            this.btnAddLut.Text = "Store";
            this.btnAddLut.UseVisualStyleBackColor = true;
            this.btnAddLut.Click += new System.EventHandler(this.btnAddLut_Click);
            // 
            // nudRef
            // 
            this.nudRef.DecimalPlaces = 4;
            this.nudRef.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudRef.Location = new System.Drawing.Point(98, 315);
            this.nudRef.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudRef.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudRef.Name = "nudRef";
            this.nudRef.Size = new System.Drawing.Size(114, 26);
            this.nudRef.TabIndex = 52;
            this.nudRef.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // btnStopRecord
            // 
            this.btnStopRecord.Location = new System.Drawing.Point(24, 302);
            this.btnStopRecord.Name = "btnStopRecord";
            this.btnStopRecord.Size = new System.Drawing.Size(65, 40);
            this.btnStopRecord.TabIndex = 51;
            this.btnStopRecord.Text = "Stop Record";
            this.btnStopRecord.UseVisualStyleBackColor = true;
            this.btnStopRecord.Click += new System.EventHandler(this.BtnStopRecord_Click);
            // 
            // btnStartRecord
            // 
            this.btnStartRecord.Location = new System.Drawing.Point(24, 20);
            this.btnStartRecord.Name = "btnStartRecord";
            this.btnStartRecord.Size = new System.Drawing.Size(64, 40);
            this.btnStartRecord.TabIndex = 50;
            this.btnStartRecord.Text = "Start Record";
            this.btnStartRecord.UseVisualStyleBackColor = true;
            this.btnStartRecord.Click += new System.EventHandler(this.BtnStartRecord_Click);
            // 
            // txtCurrentTofs
            // 
            this.txtCurrentTofs.Location = new System.Drawing.Point(24, 66);
            this.txtCurrentTofs.Multiline = true;
            this.txtCurrentTofs.Name = "txtCurrentTofs";
            this.txtCurrentTofs.Size = new System.Drawing.Size(380, 230);
            this.txtCurrentTofs.TabIndex = 49;
            // 
            // AutomaticCalibrationTab
            // 
            this.AutomaticCalibrationTab.BackColor = System.Drawing.SystemColors.Window;
            this.AutomaticCalibrationTab.Controls.Add(this.automaticContentBox);
            this.AutomaticCalibrationTab.Controls.Add(this.autometicControlsSplitter);
            this.AutomaticCalibrationTab.Controls.Add(this.automaticControlsPanel);
            this.AutomaticCalibrationTab.Location = new System.Drawing.Point(4, 25);
            this.AutomaticCalibrationTab.Margin = new System.Windows.Forms.Padding(0);
            this.AutomaticCalibrationTab.Name = "AutomaticCalibrationTab";
            this.AutomaticCalibrationTab.Size = new System.Drawing.Size(1147, 634);
            this.AutomaticCalibrationTab.TabIndex = 3;
            this.AutomaticCalibrationTab.Text = "Automatic  Calibration";
            // 
            // automaticContentBox
            // 
            this.automaticContentBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.automaticContentBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.automaticContentBox.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.automaticContentBox.Location = new System.Drawing.Point(331, 0);
            this.automaticContentBox.Name = "automaticContentBox";
            this.automaticContentBox.Size = new System.Drawing.Size(816, 634);
            this.automaticContentBox.TabIndex = 2;
            this.automaticContentBox.Text = "";
            // 
            // autometicControlsSplitter
            // 
            this.autometicControlsSplitter.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.autometicControlsSplitter.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.autometicControlsSplitter.Location = new System.Drawing.Point(328, 0);
            this.autometicControlsSplitter.Name = "autometicControlsSplitter";
            this.autometicControlsSplitter.Size = new System.Drawing.Size(3, 634);
            this.autometicControlsSplitter.TabIndex = 1;
            this.autometicControlsSplitter.TabStop = false;
            // 
            // automaticControlsPanel
            // 
            this.automaticControlsPanel.BackColor = System.Drawing.SystemColors.Menu;
            this.automaticControlsPanel.Controls.Add(this.button1);
            this.automaticControlsPanel.Controls.Add(this.connectedMeters);
            this.automaticControlsPanel.Controls.Add(this.saveSettingsBtn);
            this.automaticControlsPanel.Controls.Add(this.messurementDauerMS);
            this.automaticControlsPanel.Controls.Add(this.label3);
            this.automaticControlsPanel.Controls.Add(this.stopAutomaticBtn);
            this.automaticControlsPanel.Controls.Add(this.startAutomaticBtn);
            this.automaticControlsPanel.Controls.Add(this.messurementStepMS);
            this.automaticControlsPanel.Controls.Add(this.label2);
            this.automaticControlsPanel.Controls.Add(this.GMHPort);
            this.automaticControlsPanel.Controls.Add(this.label1);
            this.automaticControlsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.automaticControlsPanel.Location = new System.Drawing.Point(0, 0);
            this.automaticControlsPanel.Name = "automaticControlsPanel";
            this.automaticControlsPanel.Padding = new System.Windows.Forms.Padding(5);
            this.automaticControlsPanel.Size = new System.Drawing.Size(328, 634);
            this.automaticControlsPanel.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.button1.Location = new System.Drawing.Point(5, 286);
            this.button1.Margin = new System.Windows.Forms.Padding(5);
            this.button1.Name = "button1";
            this.button1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.button1.Size = new System.Drawing.Size(318, 36);
            this.button1.TabIndex = 18;
            this.button1.Text = "Calculate LUT";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // connectedMeters
            // 
            this.connectedMeters.HideSelection = false;
            this.connectedMeters.Location = new System.Drawing.Point(5, 330);
            this.connectedMeters.MultiSelect = false;
            this.connectedMeters.Name = "connectedMeters";
            this.connectedMeters.Size = new System.Drawing.Size(318, 311);
            this.connectedMeters.TabIndex = 17;
            this.connectedMeters.UseCompatibleStateImageBehavior = false;
            this.connectedMeters.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.MeterSelected);
            // 
            // saveSettingsBtn
            // 
            this.saveSettingsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.saveSettingsBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.saveSettingsBtn.Location = new System.Drawing.Point(5, 149);
            this.saveSettingsBtn.Margin = new System.Windows.Forms.Padding(5);
            this.saveSettingsBtn.Name = "saveSettingsBtn";
            this.saveSettingsBtn.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.saveSettingsBtn.Size = new System.Drawing.Size(318, 36);
            this.saveSettingsBtn.TabIndex = 16;
            this.saveSettingsBtn.Text = "Save settings";
            this.saveSettingsBtn.UseVisualStyleBackColor = true;
            this.saveSettingsBtn.Click += new System.EventHandler(this.SaveSettingsBtn_Click);
            // 
            // messurementDauerMS
            // 
            this.messurementDauerMS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.messurementDauerMS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.messurementDauerMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messurementDauerMS.Location = new System.Drawing.Point(5, 114);
            this.messurementDauerMS.Margin = new System.Windows.Forms.Padding(0);
            this.messurementDauerMS.Name = "messurementDauerMS";
            this.messurementDauerMS.Size = new System.Drawing.Size(318, 24);
            this.messurementDauerMS.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Location = new System.Drawing.Point(5, 97);
            this.label3.Margin = new System.Windows.Forms.Padding(5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(318, 18);
            this.label3.TabIndex = 14;
            this.label3.Text = "Messurement dauer (ms)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // stopAutomaticBtn
            // 
            this.stopAutomaticBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stopAutomaticBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.stopAutomaticBtn.Location = new System.Drawing.Point(5, 241);
            this.stopAutomaticBtn.Margin = new System.Windows.Forms.Padding(5);
            this.stopAutomaticBtn.Name = "stopAutomaticBtn";
            this.stopAutomaticBtn.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.stopAutomaticBtn.Size = new System.Drawing.Size(318, 36);
            this.stopAutomaticBtn.TabIndex = 13;
            this.stopAutomaticBtn.Text = "Stop messurement";
            this.stopAutomaticBtn.UseVisualStyleBackColor = true;
            this.stopAutomaticBtn.Click += new System.EventHandler(this.StopAutomaticBtn_Clicked);
            // 
            // startAutomaticBtn
            // 
            this.startAutomaticBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.startAutomaticBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.startAutomaticBtn.Location = new System.Drawing.Point(5, 195);
            this.startAutomaticBtn.Margin = new System.Windows.Forms.Padding(5);
            this.startAutomaticBtn.Name = "startAutomaticBtn";
            this.startAutomaticBtn.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.startAutomaticBtn.Size = new System.Drawing.Size(318, 36);
            this.startAutomaticBtn.TabIndex = 12;
            this.startAutomaticBtn.Text = "Start messurement";
            this.startAutomaticBtn.UseVisualStyleBackColor = true;
            this.startAutomaticBtn.Click += new System.EventHandler(this.StartAutomaticBtn_Clicked);
            // 
            // messurementStepMS
            // 
            this.messurementStepMS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.messurementStepMS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.messurementStepMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messurementStepMS.Location = new System.Drawing.Point(5, 68);
            this.messurementStepMS.Margin = new System.Windows.Forms.Padding(0);
            this.messurementStepMS.Name = "messurementStepMS";
            this.messurementStepMS.Size = new System.Drawing.Size(318, 24);
            this.messurementStepMS.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Location = new System.Drawing.Point(5, 51);
            this.label2.Margin = new System.Windows.Forms.Padding(5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(318, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Messurement step (ms)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // GMHPort
            // 
            this.GMHPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GMHPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GMHPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GMHPort.Location = new System.Drawing.Point(5, 22);
            this.GMHPort.Margin = new System.Windows.Forms.Padding(0);
            this.GMHPort.MinimumSize = new System.Drawing.Size(2, 25);
            this.GMHPort.Name = "GMHPort";
            this.GMHPort.Size = new System.Drawing.Size(318, 24);
            this.GMHPort.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Location = new System.Drawing.Point(5, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(318, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Messgerät (COM port)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.txtInterpolTofs);
            this.tabPage4.Controls.Add(this.txtInterPolPcbId);
            this.tabPage4.Controls.Add(this.button2);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1147, 634);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "Interpolation";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(27, 131);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 16);
            this.label10.TabIndex = 43;
            this.label10.Text = "Tofs";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(27, 91);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 16);
            this.label8.TabIndex = 42;
            this.label8.Text = "PcbID";
            // 
            // txtInterpolTofs
            // 
            this.txtInterpolTofs.Location = new System.Drawing.Point(78, 128);
            this.txtInterpolTofs.Multiline = true;
            this.txtInterpolTofs.Name = "txtInterpolTofs";
            this.txtInterpolTofs.Size = new System.Drawing.Size(196, 271);
            this.txtInterpolTofs.TabIndex = 41;
            // 
            // txtInterPolPcbId
            // 
            this.txtInterPolPcbId.Location = new System.Drawing.Point(78, 91);
            this.txtInterPolPcbId.Name = "txtInterPolPcbId";
            this.txtInterPolPcbId.Size = new System.Drawing.Size(196, 22);
            this.txtInterPolPcbId.TabIndex = 40;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(78, 24);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(196, 45);
            this.button2.TabIndex = 39;
            this.button2.Text = "Calc";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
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
            this.ReCalibration.Controls.Add(this.brnRead);
            this.ReCalibration.Controls.Add(this.label18);
            this.ReCalibration.Controls.Add(this.label17);
            this.ReCalibration.Controls.Add(this.btnWirte);
            this.ReCalibration.Controls.Add(this.nudSampleRate);
            this.ReCalibration.Controls.Add(this.lblTof3);
            this.ReCalibration.Controls.Add(this.lblTof1);
            this.ReCalibration.Controls.Add(this.label14);
            this.ReCalibration.Controls.Add(this.lblTof2);
            this.ReCalibration.Controls.Add(this.label12);
            this.ReCalibration.Controls.Add(this.label11);
            this.ReCalibration.Controls.Add(this.BtnWritetemp);
            this.ReCalibration.Controls.Add(this.nudTemp);
            this.ReCalibration.Location = new System.Drawing.Point(4, 25);
            this.ReCalibration.Margin = new System.Windows.Forms.Padding(2);
            this.ReCalibration.Name = "ReCalibration";
            this.ReCalibration.Padding = new System.Windows.Forms.Padding(2);
            this.ReCalibration.Size = new System.Drawing.Size(1147, 634);
            this.ReCalibration.TabIndex = 5;
            this.ReCalibration.Text = "tabPage5";
            this.ReCalibration.UseVisualStyleBackColor = true;
            this.ReCalibration.Click += new System.EventHandler(this.ReCalibration_Click);
            // 
            // lblFlowDisplay
            // 
            this.lblFlowDisplay.AutoSize = true;
            this.lblFlowDisplay.Location = new System.Drawing.Point(639, 190);
            this.lblFlowDisplay.Name = "lblFlowDisplay";
            this.lblFlowDisplay.Size = new System.Drawing.Size(15, 16);
            this.lblFlowDisplay.TabIndex = 34;
            this.lblFlowDisplay.Text = "0";
            // 
            // lblFlowChnl1
            // 
            this.lblFlowChnl1.AutoSize = true;
            this.lblFlowChnl1.Location = new System.Drawing.Point(639, 216);
            this.lblFlowChnl1.Name = "lblFlowChnl1";
            this.lblFlowChnl1.Size = new System.Drawing.Size(15, 16);
            this.lblFlowChnl1.TabIndex = 33;
            this.lblFlowChnl1.Text = "0";
            // 
            // lblFlowChnl2
            // 
            this.lblFlowChnl2.AutoSize = true;
            this.lblFlowChnl2.Location = new System.Drawing.Point(639, 240);
            this.lblFlowChnl2.Name = "lblFlowChnl2";
            this.lblFlowChnl2.Size = new System.Drawing.Size(15, 16);
            this.lblFlowChnl2.TabIndex = 32;
            this.lblFlowChnl2.Text = "0";
            // 
            // lblFlowChnl3
            // 
            this.lblFlowChnl3.AutoSize = true;
            this.lblFlowChnl3.Location = new System.Drawing.Point(639, 266);
            this.lblFlowChnl3.Name = "lblFlowChnl3";
            this.lblFlowChnl3.Size = new System.Drawing.Size(15, 16);
            this.lblFlowChnl3.TabIndex = 31;
            this.lblFlowChnl3.Text = "0";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(524, 216);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(75, 16);
            this.label23.TabIndex = 30;
            this.label23.Text = "Flow Chnl 1";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(524, 190);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(85, 16);
            this.label22.TabIndex = 29;
            this.label22.Text = "Flow Display";
            // 
            // btnStopM
            // 
            this.btnStopM.Location = new System.Drawing.Point(583, 124);
            this.btnStopM.Name = "btnStopM";
            this.btnStopM.Size = new System.Drawing.Size(75, 23);
            this.btnStopM.TabIndex = 28;
            this.btnStopM.Text = "Stop";
            this.btnStopM.UseVisualStyleBackColor = true;
            this.btnStopM.Click += new System.EventHandler(this.btnStopM_Click);
            // 
            // btnRefeshM
            // 
            this.btnRefeshM.Location = new System.Drawing.Point(583, 91);
            this.btnRefeshM.Name = "btnRefeshM";
            this.btnRefeshM.Size = new System.Drawing.Size(75, 23);
            this.btnRefeshM.TabIndex = 27;
            this.btnRefeshM.Text = "Refresh";
            this.btnRefeshM.UseVisualStyleBackColor = true;
            this.btnRefeshM.Click += new System.EventHandler(this.btnRefeshM_Click);
            // 
            // btnStartM
            // 
            this.btnStartM.Location = new System.Drawing.Point(583, 62);
            this.btnStartM.Name = "btnStartM";
            this.btnStartM.Size = new System.Drawing.Size(75, 23);
            this.btnStartM.TabIndex = 26;
            this.btnStartM.Text = "Start";
            this.btnStartM.UseVisualStyleBackColor = true;
            this.btnStartM.Click += new System.EventHandler(this.btnStartM_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(299, 410);
            this.button3.Margin = new System.Windows.Forms.Padding(2);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(56, 19);
            this.button3.TabIndex = 25;
            this.button3.Text = "Write";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(337, 329);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(43, 16);
            this.label19.TabIndex = 24;
            this.label19.Text = "CAL 2";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(337, 359);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(43, 16);
            this.label20.TabIndex = 23;
            this.label20.Text = "CAL 3";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(337, 291);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(43, 16);
            this.label21.TabIndex = 22;
            this.label21.Text = "CAL 1";
            // 
            // nudCal3
            // 
            this.nudCal3.Location = new System.Drawing.Point(411, 359);
            this.nudCal3.Margin = new System.Windows.Forms.Padding(2);
            this.nudCal3.Name = "nudCal3";
            this.nudCal3.Size = new System.Drawing.Size(90, 22);
            this.nudCal3.TabIndex = 21;
            // 
            // nudCal2
            // 
            this.nudCal2.Location = new System.Drawing.Point(411, 324);
            this.nudCal2.Margin = new System.Windows.Forms.Padding(2);
            this.nudCal2.Name = "nudCal2";
            this.nudCal2.Size = new System.Drawing.Size(90, 22);
            this.nudCal2.TabIndex = 20;
            // 
            // nudCal1
            // 
            this.nudCal1.Location = new System.Drawing.Point(411, 286);
            this.nudCal1.Margin = new System.Windows.Forms.Padding(2);
            this.nudCal1.Name = "nudCal1";
            this.nudCal1.Size = new System.Drawing.Size(90, 22);
            this.nudCal1.TabIndex = 19;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(128, 332);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(69, 16);
            this.label13.TabIndex = 18;
            this.label13.Text = "Zero Tof 2";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(128, 362);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(69, 16);
            this.label15.TabIndex = 17;
            this.label15.Text = "Zero Tof 3";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(128, 294);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(69, 16);
            this.label16.TabIndex = 16;
            this.label16.Text = "Zero Tof 1";
            // 
            // nudZeroOffset3
            // 
            this.nudZeroOffset3.Location = new System.Drawing.Point(202, 362);
            this.nudZeroOffset3.Margin = new System.Windows.Forms.Padding(2);
            this.nudZeroOffset3.Name = "nudZeroOffset3";
            this.nudZeroOffset3.Size = new System.Drawing.Size(90, 22);
            this.nudZeroOffset3.TabIndex = 15;
            // 
            // nudZeroOffset2
            // 
            this.nudZeroOffset2.Location = new System.Drawing.Point(202, 327);
            this.nudZeroOffset2.Margin = new System.Windows.Forms.Padding(2);
            this.nudZeroOffset2.Name = "nudZeroOffset2";
            this.nudZeroOffset2.Size = new System.Drawing.Size(90, 22);
            this.nudZeroOffset2.TabIndex = 14;
            // 
            // nudZeroOffset1
            // 
            this.nudZeroOffset1.Location = new System.Drawing.Point(202, 289);
            this.nudZeroOffset1.Margin = new System.Windows.Forms.Padding(2);
            this.nudZeroOffset1.Name = "nudZeroOffset1";
            this.nudZeroOffset1.Size = new System.Drawing.Size(90, 22);
            this.nudZeroOffset1.TabIndex = 13;
            // 
            // brnRead
            // 
            this.brnRead.Location = new System.Drawing.Point(184, 163);
            this.brnRead.Margin = new System.Windows.Forms.Padding(2);
            this.brnRead.Name = "brnRead";
            this.brnRead.Size = new System.Drawing.Size(56, 19);
            this.brnRead.TabIndex = 12;
            this.brnRead.Text = "Read";
            this.brnRead.UseVisualStyleBackColor = true;
            this.brnRead.Click += new System.EventHandler(this.brnRead_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(45, 127);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 16);
            this.label18.TabIndex = 11;
            this.label18.Text = "Ref Temp";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(37, 89);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(87, 16);
            this.label17.TabIndex = 10;
            this.label17.Text = "Sample Rate";
            // 
            // btnWirte
            // 
            this.btnWirte.Location = new System.Drawing.Point(284, 84);
            this.btnWirte.Margin = new System.Windows.Forms.Padding(2);
            this.btnWirte.Name = "btnWirte";
            this.btnWirte.Size = new System.Drawing.Size(56, 19);
            this.btnWirte.TabIndex = 9;
            this.btnWirte.Text = "Write";
            this.btnWirte.UseVisualStyleBackColor = true;
            this.btnWirte.Click += new System.EventHandler(this.btnWirte_Click);
            // 
            // nudSampleRate
            // 
            this.nudSampleRate.Location = new System.Drawing.Point(184, 84);
            this.nudSampleRate.Margin = new System.Windows.Forms.Padding(2);
            this.nudSampleRate.Name = "nudSampleRate";
            this.nudSampleRate.Size = new System.Drawing.Size(90, 22);
            this.nudSampleRate.TabIndex = 8;
            // 
            // lblTof3
            // 
            this.lblTof3.AutoSize = true;
            this.lblTof3.Location = new System.Drawing.Point(199, 256);
            this.lblTof3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTof3.Name = "lblTof3";
            this.lblTof3.Size = new System.Drawing.Size(52, 16);
            this.lblTof3.TabIndex = 7;
            this.lblTof3.Text = "label16";
            // 
            // lblTof1
            // 
            this.lblTof1.AutoSize = true;
            this.lblTof1.Location = new System.Drawing.Point(199, 206);
            this.lblTof1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTof1.Name = "lblTof1";
            this.lblTof1.Size = new System.Drawing.Size(52, 16);
            this.lblTof1.TabIndex = 6;
            this.lblTof1.Text = "label15";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(128, 232);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(38, 16);
            this.label14.TabIndex = 5;
            this.label14.Text = "Tof 2";
            // 
            // lblTof2
            // 
            this.lblTof2.AutoSize = true;
            this.lblTof2.Location = new System.Drawing.Point(199, 232);
            this.lblTof2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTof2.Name = "lblTof2";
            this.lblTof2.Size = new System.Drawing.Size(52, 16);
            this.lblTof2.TabIndex = 4;
            this.lblTof2.Text = "label13";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(128, 256);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(38, 16);
            this.label12.TabIndex = 3;
            this.label12.Text = "Tof 3";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(128, 206);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(38, 16);
            this.label11.TabIndex = 2;
            this.label11.Text = "Tof 1";
            // 
            // BtnWritetemp
            // 
            this.BtnWritetemp.Location = new System.Drawing.Point(284, 126);
            this.BtnWritetemp.Margin = new System.Windows.Forms.Padding(2);
            this.BtnWritetemp.Name = "BtnWritetemp";
            this.BtnWritetemp.Size = new System.Drawing.Size(56, 19);
            this.BtnWritetemp.TabIndex = 1;
            this.BtnWritetemp.Text = "WriteTemp";
            this.BtnWritetemp.UseVisualStyleBackColor = true;
            this.BtnWritetemp.Click += new System.EventHandler(this.BtnWritetemp_Click);
            // 
            // nudTemp
            // 
            this.nudTemp.DecimalPlaces = 2;
            this.nudTemp.Location = new System.Drawing.Point(184, 126);
            this.nudTemp.Margin = new System.Windows.Forms.Padding(2);
            this.nudTemp.Name = "nudTemp";
            this.nudTemp.Size = new System.Drawing.Size(90, 22);
            this.nudTemp.TabIndex = 0;
            // 
            // timer3
            // 
            this.timer3.Interval = 10000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.BackColor = System.Drawing.SystemColors.Control;
            this.mainMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(1155, 24);
            this.mainMenuStrip.TabIndex = 57;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(524, 240);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(75, 16);
            this.label24.TabIndex = 35;
            this.label24.Text = "Flow Chnl 2";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(524, 266);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(75, 16);
            this.label25.TabIndex = 36;
            this.label25.Text = "Flow Chnl 3";
            // 
            // FrmTempMeter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1155, 687);
            this.Controls.Add(this.multiflancshCalibration);
            this.Controls.Add(this.mainMenuStrip);
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "FrmTempMeter";
            this.Text = "FrmTempMeter";
            this.multiflancshCalibration.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRef)).EndInit();
            this.AutomaticCalibrationTab.ResumeLayout(false);
            this.automaticControlsPanel.ResumeLayout(false);
            this.automaticControlsPanel.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.ReCalibration.ResumeLayout(false);
            this.ReCalibration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCal3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZeroOffset3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZeroOffset2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZeroOffset1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSampleRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Manual check timer running every 60 s, enabled by btnCheck_Click.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Manual recording display timer, enabled between Start Record and Stop Record.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        /// <summary>
        /// Its GotFocus handler reloads the settings boxes from Appsettings.
        /// </summary>
        private System.Windows.Forms.TabControl multiflancshCalibration;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnRefreshLut;
        /// <summary>
        /// Shows the fetched LUT, with a red background when a required range is missing and green
        /// otherwise.
        /// </summary>
        private System.Windows.Forms.TextBox txtLuts;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lblCheck;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// Shows the last average from OutputAvgTof; its text is what btnAddLut_Click posts as
        /// AvgTof.
        /// </summary>
        private System.Windows.Forms.Label lblAvgDutTof;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.Label lblLines;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnAddLut;
        /// <summary>
        /// Reference temperature for Store, from 5 to 50 with four decimals, visible only after a
        /// recording stops.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudRef;
        private System.Windows.Forms.Button btnStopRecord;
        private System.Windows.Forms.Button btnStartRecord;
        private System.Windows.Forms.TextBox txtCurrentTofs;
        private System.Windows.Forms.TabPage AutomaticCalibrationTab;
        /// <summary>
        /// Merge timer running every 10 s, which runs MergeToAutoFile during an automatic run.
        /// </summary>
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        /// <summary>
        /// Automatic-run log written by AddMessage, newest first and capped at 2000 characters.
        /// </summary>
        private System.Windows.Forms.RichTextBox automaticContentBox;
        private System.Windows.Forms.Splitter autometicControlsSplitter;
        private System.Windows.Forms.Panel automaticControlsPanel;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// COM port setting for the automatic run, saved as a short.
        /// </summary>
        private System.Windows.Forms.TextBox GMHPort;
        private System.Windows.Forms.TextBox messurementStepMS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button stopAutomaticBtn;
        private System.Windows.Forms.Button startAutomaticBtn;
        private System.Windows.Forms.TextBox messurementDauerMS;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button saveSettingsBtn;
        private System.Windows.Forms.TextBox txtComport;
        /// <summary>
        /// One item per connected meter, labelled by PcbId; selecting an item changes
        /// currentGenesis.
        /// </summary>
        private System.Windows.Forms.ListView connectedMeters;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// The ToFs to convert, one per line.
        /// </summary>
        private System.Windows.Forms.TextBox txtInterpolTofs;
        private System.Windows.Forms.TextBox txtInterPolPcbId;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TabPage ReCalibration;
        private System.Windows.Forms.Button brnRead;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnWirte;
        private System.Windows.Forms.NumericUpDown nudSampleRate;
        private System.Windows.Forms.Label lblTof3;
        private System.Windows.Forms.Label lblTof1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblTof2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button BtnWritetemp;
        /// <summary>
        /// Temperature with two decimals, written to the meters scaled by 4096.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudTemp;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown nudZeroOffset3;
        private System.Windows.Forms.NumericUpDown nudZeroOffset2;
        /// <summary>
        /// Zero offset controls, widened to the full Int32 range in the constructor.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudZeroOffset1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// Calibration factor controls, widened to int.MaxValue in the constructor and written as
        /// uint.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudCal3;
        private System.Windows.Forms.NumericUpDown nudCal2;
        private System.Windows.Forms.NumericUpDown nudCal1;
        private System.Windows.Forms.Label lblFlowDisplay;
        private System.Windows.Forms.Label lblFlowChnl1;
        private System.Windows.Forms.Label lblFlowChnl2;
        private System.Windows.Forms.Label lblFlowChnl3;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button btnStopM;
        private System.Windows.Forms.Button btnRefeshM;
        private System.Windows.Forms.Button btnStartM;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
    }
}
