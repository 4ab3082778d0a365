using System;
using INV.Business;
using INV.Model;
using TN.ComLib.DateTime;

namespace INV.Example
{
    /// <summary>
    /// Records an import of two items and an export of one, then prints the first stock page and
    /// its page links.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            int nPeriod = int.Parse(DateTimeConvert.GetDate(DateTime.Today, "yyyyMM"));
            string strImpRef = MovementHelper.GetMvmnt_Ref(nPeriod.ToString(), "I");
            Record(new MOVEMENTS { MVMNT_REF = strImpRef, MVMNT_LINE = "001", MVMNT_TYPE = "I", PERIOD = nPeriod, LOC_CODE = "LOC01", ITEM_CODE = "A01", ITEM_NAME = "Item A", QUANTITY = 10, LAT_PRICE = 100, LAT_VALUE = 1000 });
            Record(new MOVEMENTS { MVMNT_REF = strImpRef, MVMNT_LINE = "002", MVMNT_TYPE = "I", PERIOD = nPeriod, LOC_CODE = "LOC01", ITEM_CODE = "B01", ITEM_NAME = "Item B", QUANTITY = 5, LAT_PRICE = 20, LAT_VALUE = 100 });
            string strExpRef = MovementHelper.GetMvmnt_Ref(nPeriod.ToString(), "E");
            Record(new MOVEMENTS { MVMNT_REF = strExpRef, MVMNT_LINE = "001", MVMNT_TYPE = "E", PERIOD = nPeriod, LOC_CODE = "LOC01", ITEM_CODE = "A01", ITEM_NAME = "Item A", QUANTITY = 3, AVE_PRICE = 100, AVE_VALUE = 300 });

            // One row a page, so that the page links show.
            int nTotalItems = 0;
            int nTotalPages = InventoryHelper.GetTotalPages(new INVENTORYSEARCHCONDTION(), 1, ref nTotalItems);
            Console.WriteLine("Stock, page 1 of " + nTotalPages + " (" + nTotalItems + " rows):");
            foreach (INVENTORY inv in InventoryHelper.GetInventory(new INVSEARCHCONDTION(), 1, nTotalPages, 1))
            {
                Console.WriteLine(inv.PERIOD + " " + inv.LOC_CODE + " " + inv.ITEM_CODE + " " + inv.ITEM_NAME + ": qty " + inv.INV_QTY + ", value " + inv.INV_VALUE.ToString("0.##"));
            }
            Console.WriteLine(CommFuncs.Pagination(1, nTotalPages, "stock", 1));
        }

        /// <summary>
        /// A voucher line with its header, and the stock it changes.
        /// </summary>
        private static void Record(MOVEMENTS mvmnt)
        {
            MovementHelper.Insert(mvmnt, true);
            InventoryHelper.UpdateInventory(mvmnt);
        }
    }
}
