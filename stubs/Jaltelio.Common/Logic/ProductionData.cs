// Stand-in for the maker's production data models, as the services send and take them.
using System;
using System.Collections.Generic;

namespace Jaltelio.Common.Logic.ProductionOrderCore.TestResults
{
    /// <summary>Calibration factors of a meter against their targets, posted to the test bench.</summary>
    public class JustageResults
    {
        public string pcbId { get; set; }
        public double p1Target { get; set; }
        public double p1Value { get; set; }
        public double p2Target { get; set; }
        public double p2Value { get; set; }
        public double p3Target { get; set; }
        public double p3Value { get; set; }
        public DateTime dt { get; set; }
    }

    public class CalibrationResults
    {
    }
}

namespace Logic.ProductionToProductMapper
{
    public static class Cordonel
    {
        /// <summary>The calibration registers of a meter.</summary>
        public class CalibrationResult
        {
            public ushort MeterSize { get; set; }
            public uint CalFactor1 { get; set; }
            public uint CalFactor2 { get; set; }
            public uint CalFactor3 { get; set; }
            public int ZeroOffset1 { get; set; }
            public int ZeroOffset2 { get; set; }
            public int ZeroOffset3 { get; set; }
            public ushort FirstHitUpdatePeriod { get; set; }
            public ushort FirstHitShift { get; set; }
            public ushort FirstHitPercent1 { get; set; }
            public ushort FirstHitPercent2 { get; set; }
            public ushort FirstHitPercent3 { get; set; }
            public int ToFTempOffset1 { get; set; }
            public int ToFTempOffset2 { get; set; }
            public int ToFTempOffset3 { get; set; }
            public Dictionary<string, string> AdditionalLogInfos { get; set; } = new Dictionary<string, string>();
        }

        /// <summary>A register's value on a board at a time, as the register watch recorded it.</summary>
        public class RegisterHistory
        {
            public string PcbId { get; set; }
            public byte[] Address { get; set; }
            public byte[] Value { get; set; }
            public DateTime Date { get; set; }
        }
    }
}
