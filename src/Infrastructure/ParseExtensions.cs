/*
 * Parses a double by trying the thread's culture family first, German or US, and then the other
 * one. Either decimal separator is therefore accepted, whichever of the two cultures the thread
 * uses.
 */
using System;
using System.Threading;
using System.Linq;
using System.Globalization;

namespace Jaltelio.Common.Ui.GenesisToolBox.Infrastructure {
    internal static class ParseExtensions {
        
        // Any but the thousands separator, so "1.5" on a German thread falls through to the US
        // culture instead of reading as 15.
        static readonly NumberStyles  any = NumberStyles.Any & ~NumberStyles.AllowThousands;
        static readonly CultureInfo de = new CultureInfo("de-DE");
        
        static readonly CultureInfo us = new CultureInfo("en-US");
        
        /// <summary>
        /// True for any culture name containing "de", such as "de-DE" or "de-CH".
        /// </summary>
        static bool IsDECulture => Thread.CurrentThread.CurrentCulture.Name.ToLower().Contains("de");
        internal static bool TryParse(this string stringValue, out double value) {
            // For example, "1,5" on a US thread fails under en-US, where the comma is a group
            // separator and group separators are disallowed; it then parses as 1.5 under de-DE.
            if(IsDECulture)
                return double.TryParse(stringValue, any, de, out value) ||
                       double.TryParse(stringValue, any, us, out value);
            else
                return double.TryParse(stringValue, any, us, out value) ||
                       double.TryParse(stringValue, any, de, out value);
        }
    }
}
