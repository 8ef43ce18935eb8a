// Stand-in for the maker's byte formatting helper.
using System;
using System.Linq;

namespace Jaltelio.Common.Utils.ByteArrayStyle
{
    public static class ByteStyler
    {
        /// <summary>
        /// Hex text ("0A1B", "0A-1B" or "0A 1B") to bytes in the order written; with reverse the
        /// order is turned round, so text written most significant first gives meter order.
        /// Other characters are refused with a FormatException.
        /// </summary>
        public static byte[] Parse(string hex, bool reverse = false)
        {
            if (!hex.All(c => Uri.IsHexDigit(c) || c == '-' || c == ' '))
                throw new FormatException($"\"{hex}\" is not hex.");
            var digits = new string(hex.Where(Uri.IsHexDigit).ToArray());
            if (digits.Length % 2 != 0)
                digits = "0" + digits;
            var bytes = Enumerable.Range(0, digits.Length / 2).Select(i => Convert.ToByte(digits.Substring(2 * i, 2), 16)).ToArray();
            return reverse ? bytes.Reverse().ToArray() : bytes;
        }
    }
}
