// Stand-in for the maker's meter library: serial slots, meter batches and the Genesis meter,
// which talks to the simulated device of its slot (SimulatedMeter.cs) instead of a serial port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jaltelio.Common.Hardware.Interfaces.Ports.PortCore;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Applications;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisPwd;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Protocols.RequestProtocol;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore;
using Jaltelio.Common.Utils.Logging;
using Newtonsoft.Json;
using static Jaltelio.Common.CommonCore.Consts;

namespace Jaltelio.Common.Hardware.Interfaces.Ports.PortCore
{
    /// <summary>One entry of %APPDATA%\Genesis\SerialConfig.json: a slot and its serial port.</summary>
    public class SlotConfig
    {
        public int Slot { get; set; }
        public string PortName { get; set; }

        public static string ConfigFile =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Genesis", "SerialConfig.json");

        public static SlotConfig[] Load() =>
            File.Exists(ConfigFile) ? JsonConvert.DeserializeObject<SlotConfig[]>(File.ReadAllText(ConfigFile)) : new SlotConfig[0];
    }
}

namespace Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore
{
    public abstract class Meter : IDisposable
    {
        public int Slot { get; protected set; }

        public abstract bool IsLoggedOn { get; }

        public abstract bool Login();

        public abstract void StartMeasurement();

        public abstract void StopMeasurement();

        public abstract void Dispose();
    }

    /// <summary>The meters a tool works on together.</summary>
    public class MeterBatch : IDisposable
    {
        /// <param name="name">Not needed by the stand-in.</param>
        public MeterBatch(string name)
        {
        }

        public List<Meter> ListOfMeters { get; } = new List<Meter>();

        public void AddMeter(Meter meter) => ListOfMeters.Add(meter);

        public void RemoveMeter(Meter meter) => ListOfMeters.Remove(meter);

        public void RemoveAllMeters() => ListOfMeters.Clear();

        public void MetersStartMeasurement() => ListOfMeters.ForEach(m => m.StartMeasurement());

        public void MetersStopMeasurement() => ListOfMeters.ForEach(m => m.StopMeasurement());

        /// <summary>Logs in every meter; true when all are logged in.</summary>
        public bool MetersLogin() => ListOfMeters.Select(m => m.IsLoggedOn || m.Login()).ToList().All(ok => ok);

        public void Dispose()
        {
            ListOfMeters.ForEach(m => m.Dispose());
            ListOfMeters.Clear();
        }
    }
}

namespace Jaltelio.Common.Hardware.WaterMeter.Genesis.Protocols.RequestProtocol
{
    public class GenesisRequestProtocol
    {
        public int AdditionalRetryTimeoutMs { get; set; }
    }
}

namespace Jaltelio.Common.Hardware.WaterMeter.Genesis.Applications
{
    public static class Const
    {
        public enum MeterAppState
        {
            INSTALLED,
            NOT_INSTALLED,
            COMM_FAILURE
        }
    }

    /// <summary>An application of the meter's firmware and its installed version.</summary>
    public class MeterApplications
    {
        public byte AppId { get; set; }
        public string AppName { get; set; }
        public string StrVersion { get; set; }
        public ushort Crc { get; set; }
        public Const.MeterAppState Status { get; set; }
        public bool IsInstalled => Status == Const.MeterAppState.INSTALLED;
    }
}

namespace Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore
{
    public static class Consts
    {
        public enum Alarm
        {
            NOT_LOGGED_IN,
            LEAK,
            BURST,
            BACKFLOW,
            TAMPER,
            LOW_BATTERY,
            EMPTY_PIPE
        }
    }

    public class InterfaceInfo
    {
        public string InterfaceVersion { get; set; }
    }

    public partial class GenesisMeter : Meter
    {
        private readonly GenesisConfigurationReader configuration = new GenesisConfigurationReader(GenesisConfigurationReader.FindConfigurationFile());
        private SimulatedMeter device;
        private bool loggedOn;

        public string PcbId { get; private set; }

        public bool UseOfflinePasswords { get; set; }

        public GenesisRequestProtocol RequestProtocol { get; } = new GenesisRequestProtocol();

        public override bool IsLoggedOn => device != null && loggedOn;

        /// <summary>Opens the port the slot has in SerialConfig.json and reads the PcbId.</summary>
        public void SetupFromConfigFile(int slot, bool logIn, bool enableAutoLogon = false, bool streaming = false)
        {
            var config = SlotConfig.Load().FirstOrDefault(c => c.Slot == slot)
                ?? throw new InvalidOperationException($"Slot {slot} is not in {SlotConfig.ConfigFile}.");
            if (string.IsNullOrWhiteSpace(config.PortName))
                throw new InvalidOperationException($"Slot {slot} has no serial port.");
            Slot = slot;
            device = SimulatedMeter.OnSlot(slot);
            device.Streaming = streaming;
            PcbId = device.PcbId;
            if (logIn)
                Login();
        }

        /// <summary>Reads and writes log in again as needed, so auto logon is always on.</summary>
        public void EnableAutoLogon()
        {
        }

        /// <summary>With offline passwords the board's saved password is needed.</summary>
        public override bool Login()
        {
            loggedOn = (!UseOfflinePasswords || OfflinePasswords.Find(Device.PcbId) != null) && Device.Login();
            return loggedOn;
        }

        public bool ReLogin()
        {
            Logout();
            return Login();
        }

        public void Logout() => loggedOn = false;

        public string GetPcbId() => PcbId = Device.PcbId;

        public MeterRegisters GetConfigRegistersDefinitions() => configuration.Registers;

        public InterfaceInfo InterfaceInfo => new InterfaceInfo { InterfaceVersion = configuration.InterfaceVersion };

        public string FwVersion => Device.FwVersion;

        public string StrCoreRevision => Device.CoreRevision;

        public bool InterfaceSupportsFwVersion => configuration.SupportedFwVersions.Any(v => FwVersion.StartsWith(v + "."));

        public List<MeterApplications> MeterAppListVersion => Device.Applications;

        /// <summary>The register's bytes in meter order; null when it can't be read.</summary>
        public byte[] ReadRegister(string name, int? length = null, int retries = 3)
        {
            var definition = configuration.Registers.GetRegisterDefinitionByName(name);
            if (definition == null || !Session())
                return null;
            var value = Device.Read(definition);
            return length.HasValue && length.Value < value.Length ? value.Take(length.Value).ToArray() : value;
        }

        /// <summary>
        /// Writes a value converted to the register's type and size; with checkRegister the
        /// register is read back and compared.
        /// </summary>
        public bool WriteRegister<T>(string name, T value, bool waitForResult = true, bool checkRegister = false, int retries = 3)
        {
            var definition = configuration.Registers.GetRegisterDefinitionByName(name);
            if (definition == null || !Session())
                return false;
            var bytes = RegisterConverter.ValueToByteArray(definition, value);
            if (bytes == null || Device.Write(definition, bytes) != StatusReturn.STATUS_OK)
                return false;
            return !checkRegister || Device.Read(definition).SequenceEqual(bytes);
        }

        /// <summary>Every register with its current value.</summary>
        public Dictionary<RegisterDefinition, byte[]> GetRegistersDic() =>
            Session() ? configuration.Registers.ToDictionary(d => d, d => Device.Read(d)) : new Dictionary<RegisterDefinition, byte[]>();

        // The simulated device keeps no flash, display or alarm state: storing, display texts and
        // alarm resets go through whenever the meter has a session.
        public bool StoreAllConfigurations() => Session();

        public bool SetLcdText(bool restore, byte[] text) => Session();

        public bool ResetAlarm(Consts.Alarm alarm) => Session();

        public void WriteLog(string text) => NLogHelper.CreateOrGetLogger($"Slot{Slot}").Info(text);

        public void DisposeMeter() => Dispose();

        public override void Dispose()
        {
            if (device != null)
            {
                StopMeasurement();
            }
            loggedOn = false;
            device = null;
        }

        internal SimulatedMeter Device => device ?? throw new InvalidOperationException("The meter is not set up.");

        /// <summary>Logged on, or logged on again now (after a Logout too).</summary>
        private bool Session() => IsLoggedOn || (device != null && Login());
    }
}
