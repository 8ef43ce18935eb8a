// Stand-in for the device: a simulated Genesis meter per slot, its registers held in memory and
// starting from the defaults of configuration.json. No serial protocol is spoken.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Applications;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.DataPackages.MeasurementRecords;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using static Jaltelio.Common.CommonCore.Consts;

namespace Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore
{
    internal class SimulatedMeter
    {
        private static readonly ConcurrentDictionary<int, SimulatedMeter> Slots = new ConcurrentDictionary<int, SimulatedMeter>();

        /// <summary>Writing one of these sets the meter's mode: the one written reads 1, the others 0.</summary>
        private static readonly string[] ModeTriggers = { "GENESISFLOW_TriggerActive", "GENESISFLOW_TriggerIdle", "GENESISFLOW_TriggerTest" };

        private readonly object sync = new object();
        private readonly Dictionary<string, byte[]> registers;

        private SimulatedMeter(int slot)
        {
            PcbId = (100000 + slot).ToString();
            var definitions = new GenesisConfigurationReader(GenesisConfigurationReader.FindConfigurationFile()).Registers;
            registers = definitions.ToDictionary(d => d.RegisterName, d => RegisterConverter.ValueToByteArray(d, d.Default ?? ""), System.StringComparer.OrdinalIgnoreCase);
        }

        public static SimulatedMeter OnSlot(int slot) => Slots.GetOrAdd(slot, s => new SimulatedMeter(s));

        public string PcbId { get; }

        public string FwVersion { get; set; } = "3.2.17";

        public string CoreRevision { get; } = "r4711";

        public bool Streaming { get; set; }

        public bool Measuring { get; set; }

        /// <summary>The water's temperature: the bath's GMH_TEMPERATURE (default 20), as the thermometer stand-in reads it.</summary>
        public double TemperatureDegC => double.TryParse(Environment.GetEnvironmentVariable("GMH_TEMPERATURE"), NumberStyles.Float, CultureInfo.InvariantCulture, out var t) ? t : 20;

        public double FlowCmPh { get; set; }

        private readonly Random noise = new Random();


        public List<MeterApplications> Applications { get; } = new List<MeterApplications>
        {
            new MeterApplications { AppId = 0x01, AppName = "CORDONEL", StrVersion = "3.2.17", Crc = 0x1A2B, Status = Const.MeterAppState.INSTALLED },
            new MeterApplications { AppId = 0x02, AppName = "GENESISFLOW", StrVersion = "3.2.17", Crc = 0x3C4D, Status = Const.MeterAppState.INSTALLED },
            new MeterApplications { AppId = 0x03, AppName = "SENSUSRADIO", StrVersion = "2.0.5", Crc = 0x5E6F, Status = Const.MeterAppState.INSTALLED },
            new MeterApplications { AppId = 0x04, AppName = "IRDA", Status = Const.MeterAppState.NOT_INSTALLED },
        };

        /// <summary>A radio set to be activated (system state 0xFF) is active (2) from the next session on.</summary>
        /// <summary>
        /// The data logger: one record a day, 32 fields in the layout of LoggingContent, with
        /// pressures in mbar (fields 16, 18 and 24) and times as seconds since 2000 (17 and 19).
        /// </summary>
        public List<uint[]> LoggedRecords { get; } = Enumerable.Range(0, 3).Select(day =>
        {
            var record = new uint[32];
            uint midnight = 850000000u + (uint)day * 86400;
            record[16] = 2800u + (uint)day * 10;
            record[17] = midnight + 3 * 3600;
            record[18] = 4100u + (uint)day * 20;
            record[19] = midnight + 19 * 3600;
            record[24] = 3500u + (uint)day;
            return record;
        }).ToList();

        public bool Login()
        {
            lock (sync)
            {
                if (registers["SENSUSRADIO_SystemState"][0] == 0xFF)
                    registers["SENSUSRADIO_SystemState"] = new byte[] { 2 };
            }
            return true;
        }

        public byte[] Read(RegisterDefinition definition)
        {
            lock (sync) return (byte[])registers[definition.RegisterName].Clone();
        }

        /// <summary>Refuses registers that can't be written and values outside their range.</summary>
        public StatusReturn Write(RegisterDefinition definition, byte[] value)
        {
            var privilege = definition.RegisterDetail.Privilege.Lvl8;
            if (privilege != Access.Write && privilege != Access.ReadWrite)
                return StatusReturn.STATUS_ACCESS_DENIED;
            if (RegisterCheck.CheckRange(definition, value, out _) != StatusReturn.STATUS_OK)
                return StatusReturn.STATUS_RANGE_ERROR;
            lock (sync)
            {
                if (ModeTriggers.Contains(definition.RegisterName, System.StringComparer.OrdinalIgnoreCase) && value.Any(b => b != 0))
                    foreach (var trigger in ModeTriggers)
                        registers[trigger] = new byte[registers[trigger].Length];
                registers[definition.RegisterName] = (byte[])value.Clone();
            }
            return StatusReturn.STATUS_OK;
        }

        /// <summary>
        /// One sample of channels 1 to 3 over a 100 mm path: the time of flight falls as the speed
        /// of sound in water rises with the temperature (about 1482 m/s at 20 degrees C).
        /// </summary>
        public IEnumerable<CalibrationRecord> Sample(double timeS, double intervalS)
        {
            double speed = 1402.7 + 5.04 * TemperatureDegC - 0.058 * TemperatureDegC * TemperatureDegC;
            double flowSpeed = FlowCmPh / 3600 / 0.0002;
            for (int channel = 1; channel <= 3; channel++)
            {
                double jitter;
                lock (noise) jitter = (noise.NextDouble() - 0.5) * 2e-9;
                yield return new CalibrationRecord
                {
                    Channel = channel,
                    Validation = 1,
                    TotalTimeOfFlightS = 0.1 / speed + jitter,
                    DeltaTimeOfFlightS = 2 * 0.1 * flowSpeed / (speed * speed),
                    DeltaVolumeQm = FlowCmPh / 3600 * intervalS,
                    SampleIntervalS = intervalS,
                    AmplitudeUpV = 1.2 + jitter * 1e8,
                    AmplitudeDownV = 1.2 - jitter * 1e8,
                    PulseWidthRatioUp = 0.5,
                    PulseWidthRatioDown = 0.5,
                    TemperatureDegC = TemperatureDegC,
                    TimeS = timeS,
                };
            }
        }
    }
}
