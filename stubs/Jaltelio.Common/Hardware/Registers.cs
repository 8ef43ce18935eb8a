// Stand-in for the maker's register library: register definitions read from configuration.json,
// their names, and the conversion between a register's bytes and its value.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers.DataTypes;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterRegisters;
using Newtonsoft.Json;
using static Jaltelio.Common.CommonCore.Consts;

namespace Jaltelio.Common.Hardware.WaterMeter.WaterMeterRegisters
{
    public interface IRegister
    {
        string GetIdent();
    }
}

namespace Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers.DataTypes
{
    /// <summary>Data type of a register whose bytes have no other meaning.</summary>
    public sealed class ByteArray
    {
    }
}

namespace Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers
{
    public enum Access
    {
        None,
        Read,
        Write,
        ReadWrite
    }

    public enum METROLOGYASST_PulseLength
    {
        PULSE_LENGTH_2MS,
        PULSE_LENGTH_4MS,
        PULSE_LENGTH_8MS,
        PULSE_LENGTH_16MS,
        PULSE_LENGTH_32MS,
        PULSE_LENGTH_64MS,
        PULSE_LENGTH_128MS
    }

    public enum METROLOGYASST_PulseMode
    {
        PULSE_MODE_OFF,
        PULSE_MODE_FORWARD,
        PULSE_MODE_FORWARD_REVERSE,
        PULSE_MODE_DIRECTION
    }

    public class VersionRange
    {
        public int? First { get; set; }
        public int? Last { get; set; }
    }

    public class Privilege
    {
        public Access Lvl8 { get; set; }
    }

    public class RegisterDetail
    {
        public string Description { get; set; }
        public VersionRange Version { get; set; } = new VersionRange();
        public Privilege Privilege { get; set; } = new Privilege();
    }

    /// <summary>One register of configuration.json: name, address, type, size, range, default.</summary>
    public class RegisterDefinition : IRegister
    {
        private static readonly Dictionary<string, Type> Types = new[]
        {
            typeof(bool), typeof(byte), typeof(sbyte), typeof(short), typeof(ushort), typeof(int),
            typeof(uint), typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(string), typeof(ByteArray)
        }.ToDictionary(t => t.Name, StringComparer.OrdinalIgnoreCase);

        [JsonProperty("Name")]
        public string RegisterName { get; set; }
        public ushort Address { get; set; }
        [JsonProperty("DataType")]
        public string TypeName { get; set; }
        public int Size { get; set; }
        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; }
        public string Default { get; set; }
        public bool IsAvailable { get; set; } = true;
        public RegisterDetail RegisterDetail { get; set; } = new RegisterDetail();

        [JsonIgnore]
        public Type DataType => Types[TypeName];

        /// <summary>The address as the meter sends it, high byte first.</summary>
        [JsonIgnore]
        public byte[] RegisterAddress => new[] { (byte)(Address >> 8), (byte)Address };

        public string GetIdent() => RegisterName;

        public override string ToString() => RegisterName;
    }

    public class MeterRegisters : List<RegisterDefinition>
    {
        public MeterRegisters(IEnumerable<RegisterDefinition> definitions) : base(definitions)
        {
        }

        /// <summary>Names match ignoring case; an unknown name gives null.</summary>
        public RegisterDefinition GetRegisterDefinitionByName(string name) =>
            this.FirstOrDefault(d => string.Equals(d.RegisterName, name, StringComparison.OrdinalIgnoreCase));
    }

    public class GenesisConfigurationReader
    {
        private class ConfigurationFile
        {
            public string InterfaceVersion { get; set; }
            public List<string> SupportedFwVersions { get; set; } = new List<string>();
            public List<RegisterDefinition> Registers { get; set; } = new List<RegisterDefinition>();
        }

        private readonly ConfigurationFile file;

        public GenesisConfigurationReader(string configurationFile)
        {
            file = JsonConvert.DeserializeObject<ConfigurationFile>(File.ReadAllText(configurationFile));
            Registers = new MeterRegisters(file.Registers);
        }

        public MeterRegisters Registers { get; }
        public IEnumerable<IRegister> ConfigRegistersDefinitions => Registers;
        public string InterfaceVersion => file.InterfaceVersion;
        public IReadOnlyList<string> SupportedFwVersions => file.SupportedFwVersions;

        /// <summary>
        /// configuration.json of the working directory, else beside the program, else in
        /// %APPDATA%\Genesis.
        /// </summary>
        public static string FindConfigurationFile()
        {
            const string name = "configuration.json";
            return new[]
            {
                name,
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name),
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Genesis", name)
            }.FirstOrDefault(File.Exists) ?? throw new FileNotFoundException("No configuration.json found.", name);
        }
    }

    /// <summary>
    /// A register's bytes are in meter order, least significant first.
    /// </summary>
    public static class RegisterConverter
    {
        /// <summary>Reads T from the bytes; fewer bytes than T holds are filled with zeros.</summary>
        public static T ByteArrayToValue<T>(byte[] value) => (T)ToValue(value, typeof(T));

        public static object ToValue(byte[] value, Type type)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            if (type == typeof(byte[]) || type == typeof(ByteArray))
                return value;
            if (type == typeof(string))
                return System.Text.Encoding.ASCII.GetString(value).Split('\0')[0];
            var bytes = new byte[Math.Max(value.Length, 8)];
            Array.Copy(value, bytes, value.Length);
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return bytes[0] != 0;
                case TypeCode.Byte: return bytes[0];
                case TypeCode.SByte: return (sbyte)bytes[0];
                case TypeCode.Int16: return BitConverter.ToInt16(bytes, 0);
                case TypeCode.UInt16: return BitConverter.ToUInt16(bytes, 0);
                case TypeCode.Int32: return BitConverter.ToInt32(bytes, 0);
                case TypeCode.UInt32: return BitConverter.ToUInt32(bytes, 0);
                case TypeCode.Int64: return BitConverter.ToInt64(bytes, 0);
                case TypeCode.UInt64: return BitConverter.ToUInt64(bytes, 0);
                case TypeCode.Single: return BitConverter.ToSingle(bytes, 0);
                case TypeCode.Double: return BitConverter.ToDouble(bytes, 0);
                default: throw new NotSupportedException($"No conversion to {type.Name}.");
            }
        }

        /// <summary>
        /// The bytes of a value for a register: converted to the register's type, then filled
        /// with zeros to its size. Bytes or text longer than the register give null.
        /// </summary>
        public static byte[] ValueToByteArray(RegisterDefinition definition, object value)
        {
            byte[] bytes;
            if (value is byte[] raw)
                bytes = raw;
            else if (definition.DataType == typeof(string))
                bytes = System.Text.Encoding.ASCII.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
            else if (definition.DataType == typeof(ByteArray))
                bytes = Utils.ByteArrayStyle.ByteStyler.Parse(Convert.ToString(value, CultureInfo.InvariantCulture));
            else
            {
                var converted = definition.DataType == typeof(bool)
                    ? Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0
                    : Convert.ChangeType(value, definition.DataType, CultureInfo.InvariantCulture);
                bytes = converted is bool flag ? new[] { (byte)(flag ? 1 : 0) }
                    : converted is byte b ? new[] { b }
                    : converted is sbyte sb ? new[] { (byte)sb }
                    : (byte[])typeof(BitConverter).GetMethod("GetBytes", new[] { definition.DataType }).Invoke(null, new[] { converted });
            }
            if ((value is byte[] || value is string) && bytes.Length > definition.Size)
                return null;
            var sized = new byte[definition.Size];
            Array.Copy(bytes, sized, Math.Min(bytes.Length, sized.Length));
            return sized;
        }

        /// <summary>
        /// The bytes as hex, most significant first, e.g. "00-00-7D-00" for 32000; String and
        /// ByteArray registers in meter order.
        /// </summary>
        public static string GetRegisterRawText(RegisterDefinition definition, byte[] value) =>
            value == null ? "" : BitConverter.ToString(definition.DataType == typeof(string) || definition.DataType == typeof(ByteArray) ? value : value.Reverse().ToArray());

        public static string ConvertToText(byte[] value, Type dataType)
        {
            var converted = ToValue(value, dataType);
            return converted is byte[] bytes ? BitConverter.ToString(bytes) : Convert.ToString(converted, CultureInfo.InvariantCulture);
        }
    }

    public static class RegisterCheck
    {
        /// <summary>Checks a numeric register's value against its Minimum and Maximum.</summary>
        public static StatusReturn CheckRange(RegisterDefinition definition, byte[] value, out string message)
        {
            message = "";
            if (value == null || value.Length != definition.Size)
            {
                message = $"{definition.RegisterName}: {value?.Length ?? 0} bytes, {definition.Size} expected.";
                return StatusReturn.STATUS_RANGE_ERROR;
            }
            if (definition.DataType == typeof(string) || definition.DataType == typeof(ByteArray))
                return StatusReturn.STATUS_OK;
            var number = Convert.ToDecimal(RegisterConverter.ToValue(value, definition.DataType), CultureInfo.InvariantCulture);
            if (number < definition.Minimum || number > definition.Maximum)
            {
                message = $"{definition.RegisterName}: {number} is outside {definition.Minimum} to {definition.Maximum}.";
                return StatusReturn.STATUS_RANGE_ERROR;
            }
            return StatusReturn.STATUS_OK;
        }
    }

    /// <summary>Register names as the meter knows them: "&lt;APP&gt;_&lt;Name&gt;".</summary>
    public static class Register
    {
        public static class Cordonel
        {
            public const string AlarmBroadcastMask = "CORDONEL_AlarmBroadcastMask";
            public const string AlarmEnableMask = "CORDONEL_AlarmEnableMask";
            public const string AlarmVisualMask = "CORDONEL_AlarmVisualMask";
            public const string Locale = "CORDONEL_Locale";
            public const string RebootCount = "CORDONEL_RebootCount";
        }

        public static class CordonelPower
        {
            public const string BatteryQuantity = "CORDONELPOWER_BatteryQuantity";
        }

        public static class Genesisflow
        {
            public const string CalFactor1 = "GENESISFLOW_CalFactor1";
            public const string CalFactor2 = "GENESISFLOW_CalFactor2";
            public const string CalFactor3 = "GENESISFLOW_CalFactor3";
            public const string CalendarSeconds = "GENESISFLOW_CalendarSeconds";
            public const string DisplayPow10 = "GENESISFLOW_DisplayPow10";
            public const string DisplayUnit = "GENESISFLOW_DisplayUnit";
            public const string FirstHitPercent1 = "GENESISFLOW_FirstHitPercent1";
            public const string FirstHitPercent2 = "GENESISFLOW_FirstHitPercent2";
            public const string FirstHitPercent3 = "GENESISFLOW_FirstHitPercent3";
            public const string FirstHitShift = "GENESISFLOW_FirstHitShift";
            public const string FirstHitUpdatePeriod = "GENESISFLOW_FirstHitUpdatePeriod";
            public const string FlowPoint = "GENESISFLOW_FlowPoint";
            public const string FlowUnit = "GENESISFLOW_FlowUnit";
            public const string LedMode = "GENESISFLOW_LedMode";
            public const string LowFlowMaxPeriod = "GENESISFLOW_LowFlowMaxPeriod";
            public const string MeterSize = "GENESISFLOW_MeterSize";
            public const string PulseOutput = "GENESISFLOW_PulseOutput";
            public const string PulseWeight = "GENESISFLOW_PulseWeight";
            public const string PulseWidth = "GENESISFLOW_PulseWidth";
            public const string SampleRate = "GENESISFLOW_SampleRate";
            public const string SealDisplay = "GENESISFLOW_SealDisplay";
            public const string StoreCalibration = "GENESISFLOW_StoreCalibration";
            public const string TemperatureUnit = "GENESISFLOW_TemperatureUnit";
            public const string ToFTempCalibrate = "GENESISFLOW_ToFTempCalibrate";
            public const string ToFTempOffset1 = "GENESISFLOW_ToFTempOffset1";
            public const string ToFTempOffset2 = "GENESISFLOW_ToFTempOffset2";
            public const string ToFTempOffset3 = "GENESISFLOW_ToFTempOffset3";
            public const string TriggerActive = "GENESISFLOW_TriggerActive";
            public const string TriggerIdle = "GENESISFLOW_TriggerIdle";
            public const string WarnFromClamps = "GENESISFLOW_WarnFromClamps";
            public const string ZeroOffset1 = "GENESISFLOW_ZeroOffset1";
            public const string ZeroOffset2 = "GENESISFLOW_ZeroOffset2";
            public const string ZeroOffset3 = "GENESISFLOW_ZeroOffset3";
        }

        public static class Sensusradio
        {
            public const string ExtendedAlarmMask = "SENSUSRADIO_ExtendedAlarmMask";
            public const string FrequencyIndicator = "SENSUSRADIO_FrequencyIndicator";
            public const string MainAlarmMask = "SENSUSRADIO_MainAlarmMask";
            public const string RadioAddress = "SENSUSRADIO_RadioAddress";
            public const string SystemState = "SENSUSRADIO_SystemState";
        }
    }
}
