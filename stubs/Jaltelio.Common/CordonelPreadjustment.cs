// Stand-in for the maker's preadjustment UI library and its temperature calibration.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Jaltelio.Common.Ui.CordonelPreadjustmentUi
{
    /// <summary>The steps of a temperature tool: what the user may do next.</summary>
    public enum ProgrammState
    {
        Start,
        Connected,
        RecordRuning,
        RecordStoped
    }

    /// <summary>A reference temperature and the time of flight measured with it.</summary>
    public class TempTofCalc
    {
        public DateTime RefDate { get; set; }
        public double RefTemp { get; set; }
        public double Tof { get; set; }
    }
}

namespace TempFlansh
{
    /// <summary>What the automatic calibration asks of the temperature tool.</summary>
    public interface ITempMeterForm
    {
        void StartRecording();
        void AddMessage(string message);
        bool StopLED(int slot);
        bool StartLED(int slot);
        IDictionary<string, double> GetAverageTOFForeachMeter(int slot);
    }

    /// <summary>
    /// Steps through a run until stopped: every MessurementStep ms the displays are switched off,
    /// the meters record for MessurementDauer ms, and the average time of flight of each meter
    /// is reported; both settings come from the program's appSettings.
    /// </summary>
    public class AutomaticTemperatureCalibration
    {
        private const int Slots = 20;
        private readonly ITempMeterForm form;
        private CancellationTokenSource cancel;

        public AutomaticTemperatureCalibration(ITempMeterForm form)
        {
            this.form = form;
        }

        public void StartMessuring()
        {
            var settings = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath).AppSettings.Settings;
            int step = int.TryParse(settings["MessurementStep"]?.Value, out var s) && s > 0 ? s : 60000;
            int duration = int.TryParse(settings["MessurementDauer"]?.Value, out var d) && d > 0 ? Math.Min(d, step) : step;
            cancel = new CancellationTokenSource();
            var token = cancel.Token;
            Task.Run(() =>
            {
                form.AddMessage($"Automatic calibration: every {step} ms, {duration} ms recording");
                for (int n = 1; !token.IsCancellationRequested; n++)
                {
                    for (int slot = 1; slot <= Slots; slot++)
                        form.StopLED(slot);
                    form.StartRecording();
                    if (token.WaitHandle.WaitOne(duration))
                        break;
                    for (int slot = 1; slot <= Slots; slot++)
                    {
                        foreach (var tof in form.GetAverageTOFForeachMeter(slot))
                            form.AddMessage($"Step {n}: slot {slot}, PcbId {tof.Key}, average ToF {tof.Value} s");
                        form.StartLED(slot);
                    }
                    if (token.WaitHandle.WaitOne(step - duration))
                        break;
                }
                form.AddMessage("Automatic calibration stopped");
            });
        }

        public void StopMessuring() => cancel?.Cancel();
    }
}
