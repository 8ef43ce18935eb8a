/*
 * Gives each field of a logged record a named slot number as a byte constant, running from 0 to 31
 * with no gaps or repeats, so other code can pick a field by name instead of a bare number.
 */
using Jaltelio.Common.Hardware.WaterMeter.Genesis.DataPackages;
using Jaltelio.Common.Hardware.WaterMeter.Genesis.GenesisCore;
using Jaltelio.Common.Hardware.WaterMeter.WaterMeterCore;
using Jaltelio.Common.Utils.ByteArrayStyle;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    /// <summary>
    /// Declares only constants, so it holds no state and is never instantiated for its values.
    /// </summary>
    internal class LoggingContent
    {
        //---Record Layout
        public const byte AlarmStatus = 0;
        public const byte BillingCounter = 1;
        public const byte ReverseCounter = 2;
        public const byte MaxFlow = 3;
        public const byte MaxFlowTime = 4;
        public const byte PeakFlow = 5;
        public const byte PeakFlowTime = 6;
        public const byte AvgFlow = 7;
        public const byte BrokenPipe = 8;
        public const byte BrokenPipeTime = 9;
        public const byte MinFlow = 10;
        public const byte MinFlowTime = 11;
        public const byte ForwardCounter = 12;
        public const byte _UTC32 = 13;
        public const byte _MaskSelector_1_1 = 14;
        public const byte _MaskSelector_1_2 = 15;
        public const byte MinPress = 16;
        public const byte MinPressTime = 17;
        public const byte MaxPress = 18;
        public const byte MaxPressTime = 19;
        public const byte MinTemp = 20;
        public const byte MinTempTime = 21;
        public const byte MaxTemp = 22;
        public const byte MaxTempTime = 23;
        public const byte CurrentPress = 24;
        public const byte CurrentTemp = 25;
        public const byte ExtendedAlarm = 26;
        public const byte _RecordCheckSum = 27;
        public const byte _Reserved_1 = 28;
        public const byte _Reserved_2 = 29;
        public const byte _MaskSelector_2_1 = 30;
        /// <summary>
        /// The highest slot is 31, giving 32 in all; a new field would take the next free value,
        /// since renumbering any existing constant changes which field every user of that name
        /// reads.
        /// </summary>
        public const byte _MaskSelector_2_2 = 31;
    }
}
