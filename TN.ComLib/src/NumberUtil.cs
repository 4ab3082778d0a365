using System.Globalization;

namespace TN.ComLib
{
    /// <summary>
    /// Parsing of numbers, and numbers written as the user of a language types them.
    /// </summary>
    public class NumberUtil
    {
        #region TryParse
        /// <summary>
        /// The number in text, or defaultValue when the text is not one.
        /// </summary>
        public static int TryParseInt(string text, int defaultValue = 0)
        {
            int value;
            return int.TryParse(text, out value) ? value : defaultValue;
        }

        public static float TryParseFloat(string text, float defaultValue = 0)
        {
            float value;
            return float.TryParse(text, out value) ? value : defaultValue;
        }

        public static double TryParseDouble(string text, double defaultValue = 0)
        {
            double value;
            return double.TryParse(text, out value) ? value : defaultValue;
        }

        public static decimal TryParseDecimal(string text, decimal defaultValue = 0)
        {
            decimal value;
            return decimal.TryParse(text, out value) ? value : defaultValue;
        }
        #endregion

        #region Language
        /// <summary>
        /// "vi" groups digits with '.' and marks decimals with ','; "en" and "tw" the other way.
        /// </summary>
        private static NumberFormatInfo GetFormat(string language)
        {
            NumberFormatInfo format = (NumberFormatInfo)NumberFormatInfo.InvariantInfo.Clone();
            if (language == "vi")
            {
                format.NumberGroupSeparator = ".";
                format.NumberDecimalSeparator = ",";
            }
            return format;
        }

        /// <summary>
        /// Number from text written in the given language: "1.234,5" in vi and "1,234.5" in en
        /// both give 1234.5. Text that is no number gives 0.
        /// </summary>
        public static decimal ToNumber(string text, string language)
        {
            decimal value;
            return decimal.TryParse(text, NumberStyles.Number, GetFormat(language), out value) ? value : 0;
        }

        /// <summary>
        /// The reverse of ToNumber: digits grouped, at most digits decimals, trailing zeros
        /// dropped unless keepZeros.
        /// </summary>
        public static string ToString(decimal value, string language, int digits, bool keepZeros)
        {
            string decimals = digits > 0 ? "." + new string(keepZeros ? '0' : '#', digits) : "";
            return value.ToString("#,##0" + decimals, GetFormat(language));
        }
        #endregion
    }
}
