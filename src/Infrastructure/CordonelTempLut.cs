/*
 * Plain data record holding an id, a PCB id, a reference temperature, an AvgTof value, an active
 * flag and a timestamp that may be null.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Jaltelio.Common.Ui.GenesisToolBox.Infrastructure
{
    public class CordonelTempLut
    {
        public int Id { get; set; }
        public int PcbId { get; set; }
        public double RefTempC { get; set; }
        public double AvgTof { get; set; }
        public bool Active { get; set; }
        public DateTime? Timestamp { get; set; }
    }
}
