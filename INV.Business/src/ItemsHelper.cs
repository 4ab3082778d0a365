/*
 * Reads a named decimal property of an ITEMS record as a price basis, returning 1 when the item or
 * name is missing or the value is not positive.
 */
using INV.Model;
using TN.ComLib;
using TN.ComLib.DB;
using TN.ComLib.File;

namespace INV.Business
{
    public class ItemsHelper : CommonHelper<ITEMS>
    {
        public static decimal GetPriceByValue(ITEMS itm, string priceByName)
        {
            if (itm == null || string.IsNullOrEmpty(priceByName))
                return 1;
            decimal val = (decimal)ModelUtil.GetValueAt(itm, priceByName);
            if (val <= 0)
                return 1;
            return val;
        }
    }
}
