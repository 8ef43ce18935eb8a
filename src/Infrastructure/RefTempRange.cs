/*
 * Holds a Min and a Max double, with no check that Min does not exceed Max.
 */
using System.Diagnostics.CodeAnalysis;

namespace Jaltelio.Common.Ui.GenesisToolBox.Infrastructure {
    public class RefTempRange {
        public double Min { get; set; }
        public double Max { get; set; }
    }
}
