using System;
using System.Globalization;

namespace Eonevpn.Core.Utils
{
    public static class StringExtensions
    {
        /// <summary>
        /// Rewrites a date text in the given pattern (invariant culture); null stays null and text
        /// that is no date comes back unchanged.
        /// </summary>
        public static string ToFormat(this string value, string format)
        {
            return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
                ? date.ToString(format, CultureInfo.InvariantCulture)
                : value;
        }
    }
}
