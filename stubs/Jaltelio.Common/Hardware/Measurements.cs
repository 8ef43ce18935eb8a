// Stand-in for the maker's measurement library: the zero-flow meter, which records what the
// simulated device measures, and its records.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.DataPackages;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.DataPackages.MeasurementRecords;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Protocols.StreamingProtocol;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Jaltelio.Common.Metrology.Measurements;

namespace Jaltelio.Common.Metrology.Measurements
{
    /// <summary>A record of what a meter measured.</summary>
    public interface IMeasurementRecord
    {
    }
}

namespace Jaltelio.Common.Hardware.WaterMeter.Genesis.DataPackages
{
    /// <summary>The flow a channel measures now.</summary>
    public class MeasurementResult
    {
        public int Channel { get; set; }
        public double? DutFlowRateCmPh { get; set; }
    }
}

namespace Jaltelio.Common.Hardware.WaterMeter.Genesis.DataPackages.MeasurementRecords
{
    /// <summary>One sample of one ultrasonic channel (the "@H" record of the streaming log).</summary>
    public class CalibrationRecord : IMeasurementRecord
    {
        public int Channel { get; set; }
        public int Validation { get; set; }
        public double TotalTimeOfFlightS { get; set; }
        public double DeltaTimeOfFlightS { get; set; }
        public double DeltaVolumeQm { get; set; }
        public double VolumeCm { get; set; }
        public double SampleIntervalS { get; set; }
        public double AmplitudeUpV { get; set; }
        public double AmplitudeDownV { get; set; }
        public double PulseWidthRatioUp { get; set; }
        public double PulseWidthRatioDown { get; set; }
        public double TemperatureDegC { get; set; }
        public double TimeS { get; set; }
    }
}

namespace Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore
{
    public partial class GenesisMeter
    {
        private Timer streamer;
        private double streamTimeS;

        /// <summary>With streaming set up, the device's samples go to the slot's streaming log.</summary>
        public override void StartMeasurement()
        {
            Device.Measuring = true;
            if (Device.Streaming && streamer == null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(StreamingLog.PathFor(Slot)));
                var device = Device;
                streamer = new Timer(_ => Stream(device), null, 0, 100);
            }
        }

        public override void StopMeasurement()
        {
            // A tick already running ends first; later ones write nothing.
            lock (streamLock)
                Device.Measuring = false;
            streamer?.Dispose();
            streamer = null;
        }

        public bool GetMeasurementState(int channel) => Device.Measuring;

        private void Stream(SimulatedMeter device)
        {
            // Timer callbacks may overlap; each takes the next 0.1 s in turn.
            lock (streamLock)
            {
                if (!device.Measuring)
                    return;
                var now = DateTime.Now;
                var lines = device.Sample(streamTimeS, 0.1).Select(r => StreamingLog.Format(now, r)).ToList();
                streamTimeS += 0.1;
                lines.Add(StreamingLog.Format(now, new FlowRecord { VolumeCm = device.FlowCmPh / 3600 * streamTimeS, TimeS = streamTimeS }));
                File.AppendAllLines(StreamingLog.PathFor(Slot), lines);
            }
        }

        private static readonly object streamLock = new object();

        /// <summary>
        /// The flow of channel 0 (the display) and of the three paths, or of the given channels;
        /// the simulated device answers at once, so no timeout is waited for.
        /// </summary>
        public List<MeasurementResult> GetAllMeasurementResults(IEnumerable<int> channels = null, int? timeoutMs = null, bool stopMeasurement = false)
        {
            var results = (channels ?? Enumerable.Range(0, 4)).Select(c => new MeasurementResult { Channel = c, DutFlowRateCmPh = Device.Measuring ? Device.FlowCmPh : (double?)null }).ToList();
            if (stopMeasurement)
                Device.Measuring = false;
            return results;
        }
    }

    /// <summary>
    /// A meter measuring at zero flow: while it records, every sample of the device (at its
    /// sample rate) is queued in CurrentRecords.
    /// </summary>
    public class ZeroFlowGenesisMeter : GenesisMeter
    {
        private Timer sampler;
        private double timeS;

        public ZeroFlowGenesisMeter(int slot, int retries, bool logIn = false)
        {
            SetupFromConfigFile(slot, logIn);
        }

        public ConcurrentQueue<CalibrationRecord> CurrentRecords { get; } = new ConcurrentQueue<CalibrationRecord>();

        public void InitMeasurement()
        {
            StopRecordData();
            while (CurrentRecords.TryDequeue(out _))
            {
            }
        }

        /// <summary>Starts from an empty queue; with maxRecords above 0 only the newest that many records are kept.</summary>
        public void StartRecordData(int maxRecords = 0)
        {
            InitMeasurement();
            var device = Device;
            sampler = new Timer(_ => Sample(device, maxRecords), null, 0, 100);
        }

        public void StopRecordData()
        {
            sampler?.Dispose();
            sampler = null;
        }

        /// <summary>
        /// Runs every 100 ms; queues as many samples as the sample rate gives for that time.
        /// A rate of 0 is the meter's own rate, the register's Default.
        /// </summary>
        private void Sample(SimulatedMeter device, int maxRecords)
        {
            var definition = GetConfigRegistersDefinitions().GetRegisterDefinitionByName(Register.Genesisflow.SampleRate);
            var rate = RegisterConverter.ByteArrayToValue<uint>(device.Read(definition));
            if (rate == 0)
                rate = uint.Parse(definition.Default);
            if (!device.Measuring)
                return;
            // Timer callbacks may overlap; each takes the next 0.1 s in turn.
            lock (sampleLock)
            {
                for (double due = timeS + 0.1; timeS < due; timeS += 1.0 / rate)
                    foreach (var record in device.Sample(timeS, 1.0 / rate))
                        CurrentRecords.Enqueue(record);
                while (maxRecords > 0 && CurrentRecords.Count > maxRecords)
                    CurrentRecords.TryDequeue(out _);
            }
        }

        private readonly object sampleLock = new object();

        public override void Dispose()
        {
            StopRecordData();
            base.Dispose();
        }
    }
}
