/*
 * Exercises the temperature-meter form on a simulated meter. It covers connecting and listing
 * stored LUT rows, recording time-of-flight averages in a bath and storing them, checking against
 * the thermometer, automatic calibration, LUT interpolation and calibration registers. LUT rows
 * are set up by posting straight to the TempFlange API of the server the base class starts on port
 * 52822. Results are checked in the form, in files the form writes, or in that server's luts.json.
 * The bath temperature follows GMH_TEMPERATURE where a test sets it, and Tof gives the matching
 * expected time of flight.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Jaltelio.Common.Ui.GenesisToolBox;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GenesisToolBox.Tests
{
    public class TempMeterTests : StandIn
    {
        // The simulated meter's time of flight over its 100 mm path at a water temperature.
        private static double Tof(double degC) => 0.1 / (1402.7 + 5.04 * degC - 0.058 * degC * degC);

        /// <summary>Stores a LUT row and returns its Id.</summary>
        private static int PostLut(int pcbId, double refTemp, double tof)
        {
            // Uploads an empty body with the values in the query string, formatted with the
            // invariant culture so decimals use a point; the returned Id is what SetActive takes.
            using (var client = new WebClient())
                return (int)JObject.Parse(client.UploadString(string.Format(CultureInfo.InvariantCulture,
                    "http://localhost:52822/MeterProcessState/api/TempFlange/AddLut?PcbId={0}&RefTempC={1}&AvgTof={2}", pcbId, refTemp, tof), ""))["Id"];
        }

        /// <summary>
        /// Connecting completes after the click returns, so this waits until the PCB ID box shows
        /// 100000 plus the slot, e.g. 100003 for slot 3.
        /// </summary>
        private static FrmTempMeter Connected(int slot)
        {
            var form = new FrmTempMeter();
            form.Show();
            FormDriver.Get<ToolStripComboBox>(form, "slotsList").SelectedItem = slot;
            FormDriver.Click(form, "BtnConnect_Click");
            FormDriver.WaitFor(() => FormDriver.Get<ToolStripTextBox>(form, "pcbidTextBox").Text == (100000 + slot).ToString());
            return form;
        }

        /// <summary>
        /// Waits until the form's meter holds more than 20 records; the recording tests click Stop
        /// only after this.
        /// </summary>
        private static void Recorded(FrmTempMeter form) =>
            FormDriver.WaitFor(() => FormDriver.Get<ZeroFlowGenesisMeter>(form, "currentGenesis").CurrentRecords.Count > 20);

        [Fact]
        public void Connect_ListsTheLutWithItsMissingBands_AndDisconnects()
        {
            // One row at 8 °C covers the 7-9 band but leaves 33-36 missing.
            PostLut(100001, 8, Tof(8));
            using (var form = Connected(1))
            {
                var luts = FormDriver.Get<TextBox>(form, "txtLuts");
                Assert.StartsWith("Ref Temp C°\t|\t AvgTof", luts.Text);
                Assert.Contains("8.00000000\t|\t" + Tof(8), luts.Text);
                Assert.DoesNotContain("7-9\t|\t Missing", luts.Text);
                Assert.Contains("33-36\t|\t Missing", luts.Text);
                // With a band still missing, the LUT box is IndianRed.
                Assert.Equal(System.Drawing.Color.IndianRed, luts.BackColor);
                Assert.Equal(1, FormDriver.Get<ListView>(form, "connectedMeters").Items.Count);

                // A row at 35 °C fills the 33-36 band; the refresh finishes in the background,
                // hence the wait.
                PostLut(100001, 35, Tof(35));
                FormDriver.Click(form, "btnRefreshLut_Click");
                FormDriver.WaitFor(() => !luts.Text.Contains("33-36\t|\t Missing"));

                FormDriver.Click(form, "BtnDisconnect_Click");
                Assert.Equal("not connected", FormDriver.Get<ToolStripTextBox>(form, "pcbidTextBox").Text);
            }

            // Without the LUT service the connect says why.
            Dispose();
            // After Dispose has stopped the server, connect reports one non-empty message and the
            // LUT box shows "-".
            using (var form = new FrmTempMeter())
            {
                form.Show();
                FormDriver.Get<ToolStripComboBox>(form, "slotsList").SelectedItem = 1;
                FormDriver.Click(form, "BtnConnect_Click");
                Assert.NotEmpty(FormDriver.WaitFor(m => m.Count > 0).Single());
                Assert.Equal("-", FormDriver.Get<TextBox>(form, "txtLuts").Text);
            }
        }

        [Fact]
        public void RecordTwiceAndStore_PostsTheAverageTofOfTheBath_ThenTheCheckComparesWithTheThermometer()
        {
            // The simulated meter's ToF follows this bath: Tof(21.5) = 0.1 / (1402.7 + 108.36 −
            // 26.81) ≈ 6.737e-5 s; the finally block clears it again.
            Environment.SetEnvironmentVariable("GMH_TEMPERATURE", "21.5");
            try
            {
                double average;
                // Stored out of order: the check sorts the rows.
                PostLut(100002, 30, Tof(30));
                PostLut(100002, 10, Tof(10));
                using (var form = Connected(2))
                {
                    FormDriver.Click(form, "BtnStartRecord_Click");
                    Recorded(form);
                    FormDriver.Click(form, "BtnStopRecord_Click");
                    // Stop Record leaves SampleRate at 0.
                    Assert.Equal(0u, RegisterConverter.ByteArrayToValue<uint>(FormDriver.Get<ZeroFlowGenesisMeter>(form, "currentGenesis").ReadRegister(Register.Genesisflow.SampleRate)));
                    average = double.Parse(FormDriver.Get<Label>(form, "lblAvgDutTof").Text);
                    // The shown average must lie within 2e-9 s of Tof(21.5).
                    Assert.InRange(average, Tof(21.5) - 2e-9, Tof(21.5) + 2e-9);
                    FormDriver.Get<NumericUpDown>(form, "nudRef").Value = 21.5m;
                    // Stores the shown average as a row at 21.5 °C; the end of the test compares
                    // the stored AvgTof with it to 12 digits.
                    FormDriver.Click(form, "btnAddLut_Click");
                    FormDriver.Click(form, "btnRefreshLut_Click");
                    FormDriver.WaitFor(() => FormDriver.Get<TextBox>(form, "txtLuts").Text.Contains("21.50000000"));

                    // A second recording in a cooler bath averages its own records only.
                    Environment.SetEnvironmentVariable("GMH_TEMPERATURE", "17");
                    FormDriver.Click(form, "BtnStartRecord_Click");
                    Recorded(form);
                    FormDriver.Click(form, "BtnStopRecord_Click");
                    // Tof(17) ≈ 0.1 / 1471.62 ≈ 6.795e-5 is about 5.8e-7 s above Tof(21.5), far
                    // beyond the 2e-9 tolerance, so any 21.5 °C record left in the average would
                    // fail this.
                    Assert.InRange(double.Parse(FormDriver.Get<Label>(form, "lblAvgDutTof").Text), Tof(17) - 2e-9, Tof(17) + 2e-9);

                    // Stop Record has set the rate back to 0, the meter's own rate: the check still gets records.
                    File.Delete("Check.txt");
                    FormDriver.Get<TextBox>(form, "txtComport").Text = "3";
                    FormDriver.Click(form, "btnCheck_Click");
                    Recorded(form);
                    FormDriver.Click(form, "timer1_Tick");
                    // The tick followed by a second Check click ends the check; Check.txt must
                    // then hold exactly one line.
                    FormDriver.Click(form, "btnCheck_Click");
                }
                // Fields are the PcbId, a temperature between 17 and 18 from the rows at 10, 21.5
                // and 30 °C, and the thermometer's 17.
                var check = File.ReadAllLines("Check.txt").Single().Split(',');
                Assert.Equal("100002", check[0]);
                Assert.InRange(double.Parse(check[1]), 17, 18);
                Assert.Equal("17", check[2].Trim());
                // The row posted by Add LUT is read from luts.json in this test's own data
                // directory.
                var stored = JArray.Parse(File.ReadAllText(Path.Combine(DataDirectory, "luts.json"))).Single(l => (double)l["RefTempC"] == 21.5);
                Assert.Equal(average, (double)stored["AvgTof"], 12);
            }
            finally
            {
                Environment.SetEnvironmentVariable("GMH_TEMPERATURE", null);
            }
        }

        [Fact]
        public void AutomaticCalibration_SavesItsSettings_ReportsEachMeter_AndWritesTheBathsPairsToTheTempTofFile()
        {
            string file;
            using (var pipe = new StandInServer.TempPipe(400))
            using (var form = Connected(3))
            {
                pipe.Start();
                FormDriver.Get<TextBox>(form, "GMHPort").Text = "5";
                FormDriver.Get<TextBox>(form, "messurementStepMS").Text = "400";
                FormDriver.Get<TextBox>(form, "messurementDauerMS").Text = "300";
                // Saving writes the settings to Appsettings, checked here through GMHPort.
                FormDriver.Click(form, "SaveSettingsBtn_Click");
                Assert.Equal(5, Jaltelio.Common.Ui.GenesisToolBox.Infrastructure.Appsettings.GMHPort);

                FormDriver.Click(form, "StartAutomaticBtn_Clicked");
                var messages = FormDriver.Get<RichTextBox>(form, "automaticContentBox");
                // "6.7" agrees with the leading digits of Tof(20) = 0.1 / 1480.3 ≈ 6.755e-5.
                FormDriver.WaitFor(() => messages.Text.Contains("Step 1: slot 3, PcbId 100003, average ToF 6.7"));
                // More than one queued pair is awaited before stopping, so the file ends up with
                // several pairs.
                FormDriver.WaitFor(() => FormDriver.Get<System.Collections.Concurrent.ConcurrentQueue<Jaltelio.Common.Ui.CordonelPreadjustmentUi.TempTofCalc>>(form, "listTempTime").Count > 1);
                FormDriver.Click(form, "StopAutomaticBtn_Clicked");
                FormDriver.WaitFor(() => messages.Text.Contains("Automatic calibration stopped"));
                // A tick with nothing queued leaves the file as it is.
                FormDriver.Click(form, "timer3_Tick");
                // The file name is the PCB ID, the run's start time as yyyy_MM_dd_HH-mm-ss, and
                // .TempTof.
                file = "100003_" + FormDriver.Get<DateTimeOffset>(form, "start").ToString("yyyy_MM_dd_HH-mm-ss") + ".TempTof";
            }
            Assert.EndsWith("}", File.ReadAllText(file));
            // The file holds comma-separated JSON objects without brackets, so it is wrapped in [
            // ] to parse.
            var pairs = JArray.Parse("[" + File.ReadAllText(file) + "]");
            Assert.True(pairs.Count > 1);
            Assert.All(pairs, p => Assert.Equal(20, (double)p["RefTemp"]));
            Assert.All(pairs, p => Assert.InRange((double)p["Tof"], Tof(20) - 2e-9, Tof(20) + 2e-9));
        }

        [Fact]
        public void CalculateLut_Interpolation_AndTheTestFile()
        {
            // Stored while cooling, and a wrong row switched off.
            PostLut(100004, 30, Tof(30));
            PostLut(100004, 20, Tof(20));
            PostLut(100004, 10, Tof(10));
            // Tof(40) is shorter than Tof(30), so this 15 °C row would break the ordering;
            // SetActive switches it off and interpolation must ignore it.
            var wrong = PostLut(100004, 15, Tof(40));
            using (var client = new WebClient())
                client.UploadString($"http://localhost:52822/MeterProcessState/api/TempFlange/SetActive?Id={wrong}&Active=False", "");
            var file = Path.Combine(AppData.Genesis, "reference.csv");
            // Fifty semicolon-separated lines with temperature 20, except 25 at entry 25; button1
            // receives the file path.
            File.WriteAllLines(file, Enumerable.Range(0, 50).Select(i => $"2026-12-01 10:00:{i:00};{(i == 25 ? 25 : 20)};1;{Tof(20)}"));
            using (var form = new FrmTempMeter())
            {
                form.Show();
                // The past deviation of 5 is the 25 − 20 jump at entry 25.
                Assert.Equal(new[] { "Slot 1: 50 entries, max deviation past 5, future 4.75" }, FormDriver.Click(form, "button1_Click", file));
                // No meter connected: Start Check does nothing.
                FormDriver.Click(form, "btnCheck_Click");
                // With no meter connected, the button keeps its "Start Check" text.
                Assert.Equal("Start Check", FormDriver.Get<Button>(form, "btnCheck").Text);

                // With no PCB ID entered, the service answers 400 and the WebException reaches the
                // caller.
                Assert.Contains("answered 400", Assert.Throws<WebException>(() => FormDriver.Click(form, "button2_Click")).Message);
                FormDriver.Get<TextBox>(form, "txtInterPolPcbId").Text = "100004";
                // One ToF per line; "x" is not a number.
                FormDriver.Get<TextBox>(form, "txtInterpolTofs").Text = string.Join("\r\n", Tof(15), Tof(25), "x", Tof(50), Tof(10));
                // Results come back one line per input, in input order.
                var temperatures = FormDriver.Click(form, "button2_Click").Single().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                // Tof(15) and Tof(25) fall between stored rows, so these ranges allow for
                // interpolation.
                Assert.InRange(double.Parse(temperatures[0]), 14.5, 16);
                Assert.InRange(double.Parse(temperatures[1]), 24.5, 26);
                // "x" gives NAN, and Tof(50), beyond the stored range, gives "1"; Tof(10) matches
                // a stored row and returns 10 to nine digits.
                Assert.Equal("NAN", temperatures[2]);
                Assert.Equal("1", temperatures[3]);
                Assert.Equal(10, double.Parse(temperatures[4]), 9);

                // TestBtn writes a file named 124563 plus the start time, which must hold more
                // than 900 entries.
                FormDriver.Click(form, "TestBtn_Click");
                var start = FormDriver.Get<DateTimeOffset>(form, "start");
                var test = "124563_" + start.ToString("yyyy_MM_dd_HH-mm-ss") + ".TempTof";
                Assert.True(JArray.Parse(File.ReadAllText(test)).Count > 6 * 150);
                File.Delete(test);
            }
        }

        [Fact]
        public void ReCalibration_WritesAndReadsTheCalibrationRegisters()
        {
            // A second connection to slot 4, outside the form, writes ZeroOffset1 directly and
            // reads registers after the form has closed.
            var meter = new GenesisMeter();
            meter.SetupFromConfigFile(4, true);
            using (var form = Connected(4))
            {
                FormDriver.Get<NumericUpDown>(form, "nudSampleRate").Value = 8;
                FormDriver.Click(form, "btnWirte_Click");
                FormDriver.Get<NumericUpDown>(form, "nudTemp").Value = 21.5m;
                FormDriver.Click(form, "BtnWritetemp_Click");
                FormDriver.Get<NumericUpDown>(form, "nudZeroOffset2").Value = -12;
                FormDriver.Get<NumericUpDown>(form, "nudCal3").Value = 70000;
                FormDriver.Click(form, "button3_Click");
                // Cal3 is zeroed in the form before reading, so the 70000 shown afterwards can
                // only come from the meter.
                FormDriver.Get<NumericUpDown>(form, "nudCal3").Value = 0;
                Assert.True(meter.WriteRegister(Register.Genesisflow.ZeroOffset1, 500));
                // Read refreshes every field from the meter: the -12 and 70000 written by the
                // form, and the 500 written directly.
                FormDriver.Click(form, "brnRead_Click");
                Assert.Equal(-12, FormDriver.Get<NumericUpDown>(form, "nudZeroOffset2").Value);
                Assert.Equal(500, FormDriver.Get<NumericUpDown>(form, "nudZeroOffset1").Value);
                Assert.Equal(70000, FormDriver.Get<NumericUpDown>(form, "nudCal3").Value);

                FormDriver.Click(form, "btnStartM_Click");
                FormDriver.Click(form, "btnRefeshM_Click");
                Assert.Equal("0", FormDriver.Get<Label>(form, "lblFlowChnl2").Text);
                FormDriver.Click(form, "btnStopM_Click");
            }
            // The sample rate of 8 written through the form stays on the meter after the form
            // closes.
            Assert.Equal(8u, RegisterConverter.ByteArrayToValue<uint>(meter.ReadRegister(Register.Genesisflow.SampleRate)));
            Assert.Equal(88064, RegisterConverter.ByteArrayToValue<int>(meter.ReadRegister(Register.Genesisflow.ToFTempCalibrate)));
        }
    }
}
