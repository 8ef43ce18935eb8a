/*
 * Runs the legacy test app's measurement cycle on slots 1 and 2: prepare, start, set a flow, stop,
 * and store the calibration. Between steps the test pumps messages until the form's IsBusy or
 * isMeasurementStarted flags show the step is done, then checks each result for consistency
 * between time, volume and flow.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using GenesisToolBox;
using JaltelioCommonUiLegacyGenCtl;
using Xunit;

namespace GenesisToolBox.Tests
{
    public class LegacyTestAppTests
    {
        public LegacyTestAppTests()
        {
            // Reading AppData.Genesis sets up the temporary application-data folder and the
            // working directory before any form is built.
            _ = AppData.Genesis;
        }

        [Fact]
        public void PrepareStartStop_GivesResultsPerSlot_AndStoresTheCalibration()
        {
            using (var form = new FrmLegacyTestApp())
            {
                form.Show();
                var slots = FormDriver.Get<CheckedListBox>(form, "cblSlots");
                Assert.Equal(new[] { 1, 2, 3, 4 }, slots.Items.Cast<int>().Take(4));
                slots.SetItemChecked(0, true);
                slots.SetItemChecked(1, true);
                var batch = FormDriver.Get<ctlBatch>(form, "ctlBatch");

                FormDriver.Click(form, "btnMeasurementPreparation_Click");
                FormDriver.WaitFor(() => !form.IsBusy);
                Assert.True(batch.MetersArePrepared());
                FormDriver.Click(form, "btnMeasurementStart_Click");
                FormDriver.WaitFor(() => form.isMeasurementStarted);
                Assert.True(batch.MeasurementIsActive());

                FormDriver.Get<TextBox>(form, "textBox1").Text = "0.5";
                FormDriver.Click(form, "btnUpdate_Click");
                Assert.StartsWith("Flow 0.5 m³/h, run time", batch.StateText);

                // The pause keeps the measurement running long enough to pass the 0.3 s lower
                // bound asserted on each slot's time.
                System.Threading.Thread.Sleep(300);
                FormDriver.Click(form, "btnMeasurementStop_Click");
                // Stop shows three boxes: the run summary, then one result for each of the two
                // checked slots.
                var messages = FormDriver.WaitFor(m => m.Count == 3);
                Assert.StartsWith("MeasurementBuffered rund for 00:00:0", messages[0]);
                foreach (var result in messages.Skip(1))
                {
                    // Each result text holds a time and a volume, parsed in the current culture as
                    // the form wrote them.
                    var numbers = result.Replace("result.DutTimeS = ", "").Split(new[] { " & result.DutVolumeCm = " }, System.StringSplitOptions.None)
                        .Select(n => double.Parse(n, CultureInfo.CurrentCulture)).ToArray();
                    Assert.InRange(numbers[0], 0.3, 5);
                    // Volume must equal flow times time in hours: a 2 s run at 0.5 m³/h gives 0.5
                    // × 2 / 3600 ≈ 0.000278, compared to nine decimals.
                    Assert.Equal(0.5 * numbers[0] / 3600, numbers[1], 9);
                }
                Assert.True(batch.MeasurementIsCompleted());

                FormDriver.Click(form, "btnStoreCal_Click");
                Assert.InRange(batch.StoredSeconds, 0.3, 5);
                Assert.Equal(batch.StoredSeconds / 3600 * 0.5, batch.StoredVolume, 9);

                // No flow entered: the default 0.23 m³/h, plus less than 0.01.
                FormDriver.Get<TextBox>(form, "textBox1").Text = "";
                FormDriver.Click(form, "btnStoreCal_Click");
                // Volume divided by seconds, times 3600, turns the stored values back into a flow
                // in m³/h.
                Assert.InRange(batch.StoredVolume / batch.StoredSeconds * 3600, 0.23, 0.24);
            }
        }
    }
}
