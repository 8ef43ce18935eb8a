// Stand-in for the bath's reference-temperature source: the named pipe "TempPipe" that Temp
// Meter's automatic run reads. Every client that connects gets the bath temperature
// (GMH_TEMPERATURE, default 20, as the thermometer stand-in reads it) as one line every step.
using System;
using System.Globalization;
using System.IO;
using System.IO.Pipes;
using System.Threading;

namespace StandInServer
{
    public class TempPipe : IDisposable
    {
        private readonly int stepMs;
        private volatile bool stopped;
        private NamedPipeServerStream waiting;

        /// <param name="stepMs">The time between two lines, the toolbox's MessurementStep.</param>
        public TempPipe(int stepMs)
        {
            this.stepMs = stepMs;
        }

        public void Start() => new Thread(Listen) { IsBackground = true }.Start();

        private void Listen()
        {
            while (!stopped)
            {
                var pipe = waiting = new NamedPipeServerStream("TempPipe", PipeDirection.Out, NamedPipeServerStream.MaxAllowedServerInstances);
                try
                {
                    pipe.WaitForConnection();
                }
                catch (Exception)
                {
                    pipe.Dispose();
                    return;
                }
                new Thread(() => Feed(pipe)) { IsBackground = true }.Start();
            }
        }

        private void Feed(NamedPipeServerStream pipe)
        {
            try
            {
                using (var writer = new StreamWriter(pipe) { AutoFlush = true })
                {
                    while (!stopped)
                    {
                        Thread.Sleep(stepMs);
                        writer.WriteLine(Temperature().ToString(CultureInfo.CurrentCulture));
                    }
                }
            }
            catch (IOException)
            {
                // The client went away.
            }
            finally
            {
                pipe.Dispose();
            }
        }

        private static double Temperature() =>
            double.TryParse(Environment.GetEnvironmentVariable("GMH_TEMPERATURE"), NumberStyles.Float, CultureInfo.InvariantCulture, out var t) ? t : 20;

        public void Dispose()
        {
            stopped = true;
            waiting?.Dispose();
        }
    }
}
