using System.Globalization;
using System.Text;

namespace TN.ComLib
{
    /// <summary>
    /// Text conversions.
    /// </summary>
    public class ConvertUtil
    {
        /// <summary>
        /// Vietnamese text without its marks: "Hà Nội" gives "Ha Noi", đ gives d. Null gives "".
        /// </summary>
        public static string UnicodeToNoSign(string text)
        {
            if (text == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            foreach (char c in text.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(c);
                }
            }
            return sb.ToString().Normalize(NormalizationForm.FormC).Replace('đ', 'd').Replace('Đ', 'D');
        }
    }
}
