using System.Globalization;

namespace TN.ComLib.DateTime
{
    /// <summary>
    /// Dates as text.
    /// </summary>
    public class DateTimeConvert
    {
        /// <summary>
        /// The date in the given format ("yyyyMM", "yyMM", ...), invariant culture.
        /// </summary>
        public static string GetDate(System.DateTime date, string format)
        {
            return date.ToString(format, CultureInfo.InvariantCulture);
        }
    }
}
