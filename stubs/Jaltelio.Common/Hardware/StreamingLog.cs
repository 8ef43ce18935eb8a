// Stand-in for the maker's streaming protocol: the meter's streaming log, one record a line.
// A line is a 24-character local time, a space, the record's tag and its bytes as hex:
//   "2026-12-14 10:20:30.1234 @H 01 01 <11 little-endian doubles>"  (CalibrationRecord)
//   "2026-12-14 10:20:30.1234 @F <2 little-endian doubles>"          (FlowRecord)
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.DataPackages.MeasurementRecords;
using Jaltelio.Common.Utils.ByteArrayStyle;

namespace Jaltelio.Common.Hardware.WaterMeter.Genesis.DataPackages.MeasurementRecords
{
    /// <summary>The volume a meter counted in a time (the "@F" record of the streaming log).</summary>
    public class FlowRecord
    {
        public double VolumeCm { get; set; }
        public double TimeS { get; set; }
    }
}

namespace Jaltelio.Common.Hardware.WaterMeter.Genesis.Protocols.StreamingProtocol
{
    public static class StreamingLog
    {
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss.ffff";

        private static readonly string[] CalibrationFields =
        {
            nameof(CalibrationRecord.TotalTimeOfFlightS), nameof(CalibrationRecord.DeltaTimeOfFlightS), nameof(CalibrationRecord.DeltaVolumeQm),
            nameof(CalibrationRecord.VolumeCm), nameof(CalibrationRecord.SampleIntervalS), nameof(CalibrationRecord.AmplitudeUpV),
            nameof(CalibrationRecord.AmplitudeDownV), nameof(CalibrationRecord.PulseWidthRatioUp), nameof(CalibrationRecord.PulseWidthRatioDown),
            nameof(CalibrationRecord.TemperatureDegC), nameof(CalibrationRecord.TimeS)
        };

        /// <summary>The streaming log of a slot in %APPDATA%\Genesis\Logs.</summary>
        public static string PathFor(int slot) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Genesis", "Logs", $"Streaming_Slot{slot}.log");

        public static string Format(DateTime time, object record)
        {
            string hex;
            if (record is CalibrationRecord calibration)
                hex = "@H " + Hex(new[] { (byte)calibration.Channel, (byte)calibration.Validation }
                    .Concat(CalibrationFields.SelectMany(f => BitConverter.GetBytes((double)typeof(CalibrationRecord).GetProperty(f).GetValue(calibration)))));
            else if (record is FlowRecord flow)
                hex = "@F " + Hex(BitConverter.GetBytes(flow.VolumeCm).Concat(BitConverter.GetBytes(flow.TimeS)));
            else
                throw new ArgumentException("Not a streamed record.", nameof(record));
            return time.ToString(TimeFormat, CultureInfo.InvariantCulture) + " " + hex;
        }

        /// <summary>The record of a line and its time; null for a line that holds none.</summary>
        public static object Decode(string line, out string time)
        {
            time = line.Length >= 24 ? line.Substring(0, 24) : "";
            var text = line.Length > 25 ? line.Substring(25) : "";
            var bytes = text.Length > 3 && text.Skip(3).All(c => Uri.IsHexDigit(c) || c == ' ') ? ByteStyler.Parse(text.Substring(3)) : new byte[0];
            if (text.StartsWith("@H") && bytes.Length == 2 + 8 * CalibrationFields.Length)
            {
                var record = new CalibrationRecord { Channel = bytes[0], Validation = bytes[1] };
                for (int i = 0; i < CalibrationFields.Length; i++)
                    typeof(CalibrationRecord).GetProperty(CalibrationFields[i]).SetValue(record, BitConverter.ToDouble(bytes, 2 + 8 * i));
                return record;
            }
            if (text.StartsWith("@F") && bytes.Length == 16)
                return new FlowRecord { VolumeCm = BitConverter.ToDouble(bytes, 0), TimeS = BitConverter.ToDouble(bytes, 8) };
            return null;
        }

        private static string Hex(System.Collections.Generic.IEnumerable<byte> bytes) => BitConverter.ToString(bytes.ToArray()).Replace("-", " ");
    }
}
