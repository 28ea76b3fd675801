using System;

namespace MELDEVIO.CashApp.Logics.Extensions
{
    /// <summary>
    /// Produces the fixed time text the module expects.
    /// </summary>
    internal static class DateTimeExtension
    {
        /// <summary>
        /// DateTime conveter extension. Converts DateTime to "yyyy-MM-dd HH:mm:ss" format
        /// </summary>
        internal static string ToFormattableString(this DateTime dateTime)
        {
            // HH means a 24-hour clock, e.g. 2024-01-05 14:03:09. The current culture can still
            // change the ':' separator, because no invariant culture is passed.
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
