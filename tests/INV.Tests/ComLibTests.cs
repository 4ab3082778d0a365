/*
 * xUnit checks of the TN.ComLib rules that the helpers rest on: condition objects turned into
 * WHERE text, Insert and Update writing only the chosen columns, stored-procedure paging, and rows
 * mapped back to objects. All but the first reach the database through the configured connection.
 */
using System.Collections.Generic;
using System.Linq;
using INV.Business;
using INV.Model;
using TN.ComLib;
using TN.ComLib.DB;
using TN.ComLib.XML;
using Xunit;

namespace INV.Tests
{
    /// <summary>
    /// The rules of TN.ComLib that every helper rests on.
    /// </summary>
    public class ComLibTests
    {
        /// <summary>
        /// Pure text checks: SQLSearchCondition only reads the condition's properties by reflection
        /// and never reaches the database.
        /// </summary>
        [Fact]
        public void ConditionText()
        {
            // Every field at its unset marker (null, "" or -1): no WHERE at all.
            Assert.Equal("", DataParse<INVENTORYDETAILSEARCHCONDTION>.SQLSearchCondition(new INVENTORYDETAILSEARCHCONDTION()));
            Assert.Equal("", DataParse<AGENTCLIENTSEACHCONDITION>.SQLSearchCondition(new AGENTCLIENTSEACHCONDITION()));
            // A bare "AND" is padded; text is quoted with its quotes doubled, a number set to 0
            // counts and compares with =.
            Assert.Equal(" WHERE [ITEM_CODE] = 'A''1' AND [PURPOSE_ID] = 0",
                DataParse<STACKINVENTORYSEARCHCONDITION>.SQLSearchCondition(new STACKINVENTORYSEARCHCONDITION { ITEM_CODE = "A'1", PURPOSE_ID = 0 }));
            // SEARCH_TYPE LIKE applies to text only, with the caller's own %.
            Assert.Equal(" WHERE [ITEM_CODE] LIKE 'A%' AND [STATUS] = 1",
                DataParse<ITEMSEARCHCONDITION>.SQLSearchCondition(new ITEMSEARCHCONDITION { ITEM_CODE = "A%", STATUS = 1 }));
            // Suffixes, the OR group and the ORDER BY.
            Assert.Equal(" WHERE [INV_QTY] >= '1' AND [PERIOD] <= '202612' AND ([SERIAL] IS NULL OR [SERIAL] = '') AND [INV_QTY] > '0' AND [LOC_CODE] IN ('L1','L2') AND ([ITEM_CODE] LIKE '%ab%' OR [ITEM_NAME_NOSIGN] LIKE '%ab%') ORDER BY PERIOD DESC",
                DataParse<INVENTORYDETAILSEARCHCONDTION>.SQLSearchCondition(new INVENTORYDETAILSEARCHCONDTION
                {
                    ITEM_CODE_OR = "ab", ITEM_NAME_NOSIGN_OR = "ab", INV_QTY_MORE_EQUAL = "1", PERIOD_LESS_EQUAL = "202612",
                    SERIAL_IS_NULL_OR_EMPTY = "1", LOC_CODE_IN = "L1, L2", INV_QTY_MORE = "0", ORDER_BY = "PERIOD", ORDER_TYPE = "DESC"
                }));
        }
            /// <summary>
            /// ID 77 is passed over by DBAccess&lt;T&gt;.Columns when the INSERT is built, so the
            /// stored row gets the table's own ID.
            /// </summary>
            [Fact]
        public void InsertAndUpdateWriteOnlyColumnsAndTheChosenFields()
        {
            Db.Clear("INV_ITEMSPRICE");
            // PRICE_STRVAL and the other display fields are no columns; ID is numbered by the table.
            Assert.Equal(1, ItemsPriceHelper.Insert(new ITEMSPRICE { ID = 77, ITEM_CODE = "P1", PRICE = 10, PRICE_STRVAL = "10", UNIT = "kg" }));
            ITEMSPRICE row = ItemsPriceHelper.GetOne(new ITEMSPRICESEARCHCONDITION { ITEM_CODE = "P1" });
            Assert.NotEqual(77m, row.ID);

            row.PRICE = 20;
            row.UNIT = "box";
            // With exclude false, only PRICE is written, so the new UNIT "box" never reaches the
            // table and stays "kg". The key value goes as parameter @w0.
            Assert.Equal(1, ItemsPriceHelper.Update(row, new[] { "PRICE" }, false, "ID", row.ID.ToString()));
            row = ItemsPriceHelper.GetOne(new ITEMSPRICESEARCHCONDITION { ITEM_CODE = "P1" });
            Assert.Equal(20m, row.PRICE);
            Assert.Equal("kg", row.UNIT);

            row.PRICE = 30;
            row.UNIT = "box";
            // With exclude true, every column but PRICE and ID is written, so UNIT becomes "box"
            // while PRICE keeps 20 rather than 30.
            Assert.Equal(1, ItemsPriceHelper.Update(row, new[] { "PRICE" }, true, " WHERE ITEM_CODE='P1'"));
            row = ItemsPriceHelper.GetOne(new ITEMSPRICESEARCHCONDITION { ITEM_CODE = "P1" });
            Assert.Equal(20m, row.PRICE);
            Assert.Equal("box", row.UNIT);
        }

        [Fact]
        public void ProcedurePageReturnsRowStartToRowEnd()
        {
            Db.Clear("INV_INVENTORY");
            foreach (string code in new[] { "R1", "R2", "R3", "R4", "R5" })
            {
                InventoryHelper.Insert(new INVENTORY { ITEM_CODE = code, LOC_CODE = "PG" });
            }
            // Page 2 of size 2 sends @RowStart = (2-1)*2+1 = 3 and @RowEnd = 2*2 = 4. With the
            // rows ordered by ITEM_CODE, that gives the third and fourth: R3 and R4.
            List<INVENTORY> page = InventoryHelper.GetList(new INVSEARCHCONDTION { LOC_CODE = "PG", ORDER_BY = "ITEM_CODE" }, "proSearchInventory", 2, 2);
            Assert.Equal(new[] { "R3", "R4" }, page.Select(x => x.ITEM_CODE));
            // The two-argument GetList asks for page 1 of int.MaxValue rows. @RowEnd is computed
            // as a long, and all five rows come back.
            Assert.Equal(5, InventoryHelper.GetList(new INVSEARCHCONDTION { LOC_CODE = "PG" }, "proSearchInventory").Count);
        }

        [Fact]
        public void DataParseLeavesNullAsNewAndConvertsNumbers()
        {
            // NULL leaves ITEM_NAME at its new-object value. Numbers pass through
            // Convert.ChangeType to the property types, '0007' keeps its zeros, and NO_SUCH_FIELD,
            // matching no property, is skipped.
            INVENTORY inv = DataParse<INVENTORY>.FromDataSet2List(DBAccess.Select("SELECT NULL AS ITEM_NAME, 7 AS INV_QTY, 2.5 AS PRICE, 3 AS WEIGHT, '0007' AS INV_REF, 1 AS NO_SUCH_FIELD"))[0];
            Assert.Equal("", inv.ITEM_NAME);
            Assert.Equal(7f, inv.INV_QTY);
            Assert.Equal(2.5m, inv.PRICE);
            Assert.Equal(3m, inv.WEIGHT);
            Assert.Equal("0007", inv.INV_REF);
            // A null DataSet gives an empty list.
            Assert.Empty(DataParse<INVENTORY>.FromDataSet2List(null));
        }
    }
}
