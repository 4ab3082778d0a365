using System;
using System.Globalization;
using INV.Model;
using TN.ComLib;
using TN.ComLib.DB;
using Xunit;

// Tests share the tables of one database, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace INV.Tests
{
    /// <summary>
    /// Rows the tests start from, written through the library.
    /// </summary>
    public static class Db
    {
        public static void Clear(params string[] tables)
        {
            foreach (string table in tables)
            {
                DBAccess.Delete("DELETE FROM " + table);
            }
        }

        public static void AddItem(string itemCode, string itemName, decimal weight = 0)
        {
            CommonHelper<ITEMS>.Insert(new ITEMS { ITEM_CODE = itemCode, ITEM_NAME = itemName, ITEM_NAME_NOSIGN = ConvertUtil.UnicodeToNoSign(itemName), WEIGHT = weight, CAT_CODE = 1, CAT_NAME = "Cat" });
        }

        /// <summary>
        /// Runs a step under a culture that writes decimals with a comma, as Vietnamese does.
        /// </summary>
        public static void WithDecimalComma(Action step)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            comma.NumberFormat.NumberDecimalSeparator = ",";
            comma.NumberFormat.NumberGroupSeparator = ".";
            CultureInfo.CurrentCulture = comma;
            try
            {
                step();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
