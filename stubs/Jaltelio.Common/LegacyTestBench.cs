// Stand-in for the maker's test-bench controls (JaltelioCommonUiLegacyGenCtl), which command a
// flow test bench that can't be had: they keep the state the calls set, compute the results
// from the flow and time they are given, and show their values in their own label.
using System;
using System.Windows.Forms;
using Jaltelio.Common.Logic.ProductionOrderCore;
using PollingAction = JaltelioCommonUiLegacyGenCtl.DataPackage.DataPackage.PollingAction;

namespace Jaltelio.Common.Hardware.Interfaces.Protocols.ProtocolCore.EventArguments
{
    public class BaseDataEventArgs : EventArgs
    {
        private readonly object data;

        public BaseDataEventArgs(object data)
        {
            this.data = data;
        }

        public object GetEventData() => data;
    }
}

namespace JaltelioCommonUiLegacyGenCtl.DataPackage
{
    public static class DataPackage
    {
        /// <summary>What the preadjustment wizard asks its host to do next.</summary>
        public enum PollingAction
        {
            NONE,
            REQUEST_FLUSH_SLOT,
            REQUEST_SHOW_MESSAGE,
            REQUEST_SHOW_LAST_TEST_VALUES
        }
    }
}

namespace JaltelioCommonUiLegacyGenCtl
{
    public static class Enums
    {
        public enum TempSouceType
        {
            MANUALY,
            AUTOMATIC
        }
    }

    public enum MeterTypes
    {
        Euroflux_S_Normal_flow
    }

    public class MeterTestSettings
    {
        public int Slot { get; set; }
        public bool FlowAdjustment { get; set; }
        public double FlowAdjustmentTarget { get; set; }
        public bool FlowTesting { get; set; }
        public bool PreAdjustment { get; set; }
        public string SerialNr { get; set; }
        public MeterTypes meterType { get; set; }
    }

    public class TestSetupContainer
    {
        public bool AllChanelsRequired { get; set; }
        public int DelayInSBeforStart { get; set; }
        public OrderData.MeterSize MeterSize { get; set; }
        public bool ProductionMode { get; set; }
        public Enums.TempSouceType TempSouce { get; set; }
        public bool WatingForDecision { get; set; }
        public MeterTestSettings[] meterTestSettings { get; set; }
    }

    public class BatchResult
    {
        public double DutTimeS { get; set; }
        public double DutVolumeCm { get; set; }
    }

    /// <summary>A label that shows its text from any thread.</summary>
    public class StandInControl : UserControl
    {
        private readonly Label state = new Label { Dock = DockStyle.Fill };

        public StandInControl()
        {
            Controls.Add(state);
        }

        public string StateText => state.Text;

        protected void Show(string text)
        {
            if (InvokeRequired && IsHandleCreated)
                BeginInvoke(new Action(() => state.Text = text));
            else
                state.Text = text;
        }
    }

    /// <summary>A batch of meters on the flow bench: prepared, measuring, then completed.</summary>
    public class ctlBatch : StandInControl
    {
        private TestSetupContainer setup;
        private bool prepared, ready, active, completed;

        public string MeterDn { get; set; }
        public double RefPulseValence { get; set; }
        public double PredictedQFlow { get; set; }
        public double PredictedTs { get; set; }
        public double RefError { get; set; }
        public double CurrentPulse { get; set; }
        public double CurrentRefVolume { get; set; }
        public double RemainingPulse { get; set; }
        public string Period { get; set; }
        public double RefFlowUncorrected { get; set; }
        public double StoredVolume { get; private set; }
        public double StoredSeconds { get; private set; }

        public void SetTestSetupContainer(TestSetupContainer container) => setup = container;

        public void PrepareBatch(string name) => Show($"Batch {name}: {setup?.meterTestSettings?.Length ?? 0} meters, size {setup?.MeterSize}");

        public void AddAllMeters(string serialNo, double q1, double q2, double q3, double startVal, bool asQs, bool overWriteAll)
        {
            prepared = setup?.meterTestSettings?.Length > 0;
            Show($"Meters prepared: {prepared}");
        }

        public void AddMeter(string serialNr, int slot) => Show($"Meter {serialNr} on slot {slot}");

        public bool MetersArePrepared() => prepared;

        public void SetErrorFrame(int slot, double errorPercent) => Show($"Slot {slot}: error frame {errorPercent} %");

        public void SetReadyForMesuremnt()
        {
            ready = prepared;
            Show($"Ready for measurement: {ready}");
        }

        public void StartMeasurement()
        {
            active = ready;
            completed = false;
            Show($"Measurement active: {active}");
        }

        public bool MeasurementIsActive() => active;

        public void StopMeasurement()
        {
            completed = active;
            active = false;
            Show($"Measurement completed: {completed}");
        }

        public bool MeasurementIsCompleted() => completed;

        public void SetBatchInfos(double flow, double runTimeS, int a, int b, int c, int d, string text, bool flag) =>
            Show($"Flow {flow} m³/h, run time {runTimeS:F1} s");

        /// <summary>The meter on the slot saw the bench's flow for the run time.</summary>
        public BatchResult GetResults(int slot, int index, double flow, double runTimeS) =>
            new BatchResult { DutTimeS = runTimeS, DutVolumeCm = flow * runTimeS / 3600 };

        public void StartStoreCalibration(double volume, double seconds)
        {
            StoredVolume = volume;
            StoredSeconds = seconds;
            Show($"Calibration stored: {volume} m³ in {seconds:F1} s");
        }

        public void ShowTest() => Show($"DN {MeterDn}, flow {PredictedQFlow}, period {Period}");
    }

    /// <summary>The preadjustment wizard: it runs its action and then asks to show its values.</summary>
    public class PreAdjWr : StandInControl
    {
        private PollingAction next = PollingAction.NONE;

        public void PrepareActionAuto(int slots, string culture) => Show($"Preadjustment of {slots} slots ({culture})");

        public void EnableMeter(int slot, bool enabled, string serialNr) => Show($"Slot {slot} {(enabled ? "on" : "off")}: {serialNr}");

        public void StartAction() => next = PollingAction.REQUEST_SHOW_LAST_TEST_VALUES;

        public PollingAction GetPollingAction() => next;

        public void SetFlushIsDone() => next = PollingAction.NONE;
    }
}
