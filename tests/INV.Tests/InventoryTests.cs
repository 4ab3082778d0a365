/*
 * Checks how movements become stock rows and how those rows are searched, summed and priced.
 * InventoryHelper keeps one header row per item, place and month. InventoryDetailHelper keeps
 * detail rows split by colour, size or date. StackInventoryHelper keeps quantities per stack.
 * xUnit builds a new instance for each test, so the constructor empties the four tables every
 * time. Each test therefore starts only from rows it writes itself. Months are yyyyMM integers
 * computed from today, so rows of this month, last month and two months ago can sit side by side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using INV.Business;
using INV.Model;
using TN.ComLib;
using TN.ComLib.DateTime;
using Xunit;

namespace INV.Tests
{
    /// <summary>
    /// Stock balances: InventoryHelper, InventoryDetailHelper and StackInventoryHelper.
    /// </summary>
    public class InventoryTests
    {
        /// <summary>
        /// Today's month as a yyyyMM integer, the key that every row and movement below carries.
        /// AddMonths rolls back across a year boundary, so in January LAST_MONTH is the previous
        /// year's December and still sorts below PERIOD.
        /// </summary>
        private static readonly int PERIOD = int.Parse(DateTimeConvert.GetDate(DateTime.Today, "yyyyMM"));
        private static readonly int LAST_MONTH = int.Parse(DateTimeConvert.GetDate(DateTime.Today.AddMonths(-1), "yyyyMM"));
        private static readonly int TWO_MONTHS_AGO = int.Parse(DateTimeConvert.GetDate(DateTime.Today.AddMonths(-2), "yyyyMM"));

        /// <summary>
        /// Runs before every test because xUnit makes a fresh instance per test. Leaving out a
        /// table here would let rows from an earlier test change sums and counts, such as the
        /// two-row GetList count or the four-row page totals.
        /// </summary>
        public InventoryTests()
        {
            Db.Clear("INV_INVENTORY", "INV_INVENTORY_DETAIL", "INV_STACK_INVENTORY", "INV_ITEMS");
        }

        /// <summary>
        /// A movement line of the given type; its value goes to LAT_VALUE for an import and to
        /// AVE_VALUE otherwise, as the helpers read them.
        /// </summary>
        private static MOVEMENTS Mv(string type, string item, float qty, decimal value, string stack = "S1", string loc = "L1")
        {
            // Every line is stamped with this month's PERIOD. Names are built from the codes, so
            // list fields can be checked as plain strings such as ",Stack S1,Stack S2,". The place
            // defaults to L1 and the stack to S1, so most lines of one item land on the same
            // header row.
            return new MOVEMENTS { MVMNT_TYPE = type, ITEM_CODE = item, ITEM_NAME = "mv " + item, LOC_CODE = loc, LOC_NAME = "Loc " + loc, QUANTITY = qty, LAT_VALUE = value, AVE_VALUE = value, STACK_ID = stack, STACK_NAME = "Stack " + stack, PERIOD = PERIOD };
        }

        private static INVENTORY Stock(string item, int period)
        {
            // Looks up by item and month only, with no place. Tests that read through it keep each
            // item in a single place per month, so the lookup has one row to return.
            return InventoryHelper.GetOne(new INVSEARCHCONDTION { ITEM_CODE = item, PERIOD = period });
        }

        #region UpdateInventory
        /// <summary>
        /// Shows which movement types feed which columns on a single row. The expected figures
        /// below trace how I, E, T, R and O change the quantity and value.
        /// </summary>
        [Fact]
        public void UpdateInventoryKeepsOneRowPerItemFromEveryMovementType()
        {
            Db.AddItem("A", "Hàng A");
            // Each call reports 1 changed row: the first creates A's row for this month and the
            // later ones update that same row.
            Assert.Equal(1, InventoryHelper.UpdateInventory(Mv("I", "A", 10, 1000)));
            Assert.Equal(1, InventoryHelper.UpdateInventory(Mv("E", "A", 3, 300, "S2")));
            Assert.Equal(1, InventoryHelper.UpdateInventory(Mv("T", "A", 2, 200)));
            Assert.Equal(1, InventoryHelper.UpdateInventory(Mv("R", "A", 1, 100)));
            Assert.Equal(1, InventoryHelper.UpdateInventory(Mv("O", "A", 1, 100)));
            // B has no INV_ITEMS row; its second movement updates the row all the same.
            Assert.Equal(1, InventoryHelper.UpdateInventory(Mv("I", "B", 4, 40)));
            Assert.Equal(1, InventoryHelper.UpdateInventory(Mv("E", "B", 1, 10)));
            // Harmless mistakes: nothing is written.
            Assert.Equal(0, InventoryHelper.UpdateInventory(null));
            // A blank movement type matches no case and writes nothing, the same result as a null
            // movement.
            Assert.Equal(0, InventoryHelper.UpdateInventory(Mv("", "A", 5, 500)));

            INVENTORY a = Stock("A", PERIOD);
            // Traced: import 10/1000. Exports E 3/300 plus O 1/100 give 4/400. The T and R lines
            // leave the temporary columns at 0 and do not reach the balance, since 10-4 leaves 6
            // and 1000-400 leaves 600. Boxed float and decimal literals must match the field types
            // exactly, or the arrays never compare equal.
            Assert.Equal(new object[] { 10f, 1000m, 4f, 400m, 0f, 0m, 6f, 600m }, new object[] { a.IMP_QTY, a.IMP_VALUE, a.EXP_QTY, a.EXP_VALUE, a.TMP_QTY, a.TMP_VALUE, a.INV_QTY, a.INV_VALUE });
            // The name comes from the INV_ITEMS row written by AddItem, not from the movement's
            // "mv A".
            Assert.Equal("Hàng A", a.ITEM_NAME);
            // Each stack is listed once inside leading and trailing commas: S1 from the import, S2
            // from the export. The later lines reuse S1 and add no second entry.
            Assert.Equal(",S1,S2,", a.STACK_ID);
            Assert.Equal(",Stack S1,Stack S2,", a.STACK_NAME);
            INVENTORY b = Stock("B", PERIOD);
            // B's row works without an INV_ITEMS entry: 4 in, 1 out, leaving 3, with value 40-10 =
            // 30.
            Assert.Equal(new object[] { 4f, 1f, 3f, 30m }, new object[] { b.IMP_QTY, b.EXP_QTY, b.INV_QTY, b.INV_VALUE });
            // Seven accepted movements leave just two rows, one per item, so updates never add
            // rows for the same item, place and month.
            Assert.Equal(2, InventoryHelper.GetList(new INVSEARCHCONDTION(), 100).Count);
        }

        [Fact]
        public void UpdateInventoryStartsTheMonthFromTheRowOfAnEarlierMonth()
        {
            // Last month's closing balance of 7 units worth 700, at prices of 90, is the stock
            // this month must open with.
            InventoryHelper.Insert(new INVENTORY { INV_REF = "0001", ITEM_CODE = "A", LOC_CODE = "L1", PERIOD = LAST_MONTH, LAST_PERIOD = LAST_MONTH, IMP_QTY = 10, INV_QTY = 7, INV_VALUE = 700, STACK_ID = ",S1,", STACK_NAME = ",Stack S1,", STD_PRICE = 90, LAT_PRICE = 90, AVE_PRICE = 90 });
            // The next reference is one above the stored "0001", kept four digits wide. The new
            // month's row is expected to take it.
            Assert.Equal("0002", InventoryHelper.GetNewInvRef());

            MOVEMENTS import = Mv("I", "A", 5, 600);
            import.STD_PRICE = 110;
            import.LAT_PRICE = 120;
            import.AVE_PRICE = 100;
            // Only one row counts as changed although two are touched, because the old row's
            // LAST_PERIOD also moves forward.
            Assert.Equal(1, InventoryHelper.UpdateInventory(import));

            INVENTORY now = Stock("A", PERIOD);
            // Traced: last month's 7/700 becomes this month's opening INV_FIRST. The import adds 5
            // worth 600, giving 12 and 1300. Nothing has been exported yet.
            Assert.Equal(new object[] { "0002", 7f, 700m, 5f, 0f, 12f, 1300m, PERIOD }, new object[] { now.INV_REF, now.INV_FIRST_QTY, now.INV_FIRST_VALUE, now.IMP_QTY, now.EXP_QTY, now.INV_QTY, now.INV_VALUE, now.LAST_PERIOD });
            // The new month's row takes the prices of the movement, as a row of this month does.
            Assert.Equal(new[] { 110m, 120m, 100m }, new[] { now.STD_PRICE, now.LAT_PRICE, now.AVE_PRICE });
            // The earlier row's LAST_PERIOD is moved to this month, so it now points at the newer
            // row as the latest one.
            Assert.Equal(PERIOD, Stock("A", LAST_MONTH).LAST_PERIOD);
        }
        #endregion

        #region UpdateInventoryEx
        /// <summary>
        /// Ordered by ID, so rows come back in the order they were written, for example RED before
        /// BLUE.
        /// </summary>
        private static List<INVENTORYDETAIL> Details(string item)
        {
            return InventoryDetailHelper.GetList(new INVENTORYDETAILSEARCHCONDTION { ITEM_CODE = item, ORDER_BY = "ID" }, 100);
        }

        /// <summary>
        /// With an empty INVSETTINGS no colour, size, date or stack is used as a key. Each item and
        /// place keeps exactly one detail row, with a header row mirroring it.
        /// </summary>
        [Fact]
        public void UpdateInventoryExWithNoSettingKeepsOneDetailRowAndItsHeader()
        {
            Db.AddItem("A", "Hàng A");
            INVSETTINGS none = new INVSETTINGS();
            Assert.Equal(1, InventoryDetailHelper.UpdateInventoryEx(Mv("I", "A", 10, 1000), none));
            // The export from S2 still lands on the one detail row, because stacks do not split
            // details here.
            Assert.Equal(1, InventoryDetailHelper.UpdateInventoryEx(Mv("E", "A", 3, 300, "S2"), none));
            Assert.Equal(1, InventoryDetailHelper.UpdateInventoryEx(Mv("I", "B", 2, 20), none));
            // A null movement writes nothing and returns 0.
            Assert.Equal(0, InventoryDetailHelper.UpdateInventoryEx(null, none));

            INVENTORYDETAIL detail = Details("A").Single();
            // Traced: 10 in, 3 out leaves 7, and 1000-300 leaves 700. The name is again taken from
            // INV_ITEMS.
            Assert.Equal(new object[] { 10f, 3f, 7f, 700m, "Hàng A" }, new object[] { detail.IMP_QTY, detail.EXP_QTY, detail.INV_QTY, detail.INV_VALUE, detail.ITEM_NAME });
            // Without INVENTORY_STACK the detail keeps its first stack; the header lists the details'.
            INVENTORY header = Stock("A", PERIOD);
            // Header and detail share one INV_REF and the same totals, and the header lists only
            // S1.
            Assert.Equal(new object[] { detail.INV_REF, 10f, 3f, 7f, 700m, ",S1," }, new object[] { header.INV_REF, header.IMP_QTY, header.EXP_QTY, header.INV_QTY, header.INV_VALUE, header.STACK_ID });
            Assert.Equal(2f, Details("B").Single().INV_QTY);
            // Each item gets its own header reference.
            Assert.NotEqual(header.INV_REF, Stock("B", PERIOD).INV_REF);
        }

        /// <summary>
        /// With INVENTORY_COLOR set, colour becomes part of the detail key. The header then sums
        /// all of the item's colours.
        /// </summary>
        [Fact]
        public void UpdateInventoryExByColourKeepsOneDetailRowPerColourUnderOneHeader()
        {
            INVSETTINGS byColour = new INVSETTINGS { INVENTORY_COLOR = 1 };
            MOVEMENTS red = Mv("I", "A", 10, 1000);
            red.COLOR_CODE = "RED";
            red.COLOR_NAME = "Đỏ";
            MOVEMENTS blue = Mv("I", "A", 5, 600);
            blue.COLOR_CODE = "BLUE";
            blue.COLOR_NAME = "Xanh";
            Assert.Equal(1, InventoryDetailHelper.UpdateInventoryEx(red, byColour));
            Assert.Equal(1, InventoryDetailHelper.UpdateInventoryEx(blue, byColour));

            List<INVENTORYDETAIL> details = Details("A");
            Assert.Equal(new[] { "RED", "BLUE" }, details.Select(x => x.COLOR_CODE));
            Assert.Equal(new[] { 10f, 5f }, details.Select(x => x.INV_QTY));
            // The no-sign name drops the accents, so "Đỏ" is stored as "Do" and "Xanh" is
            // unchanged.
            Assert.Equal(new[] { "Do", "Xanh" }, details.Select(x => x.COLOR_NAME_NOSIGN));
            INVENTORY header = Stock("A", PERIOD);
            Assert.All(details, x => Assert.Equal(header.INV_REF, x.INV_REF));
            // The header lists the colours in comma-wrapped lists, in the order they arrived, and
            // adds 10+5 = 15 units and 1000+600 = 1600.
            Assert.Equal(new object[] { ",RED,BLUE,", ",Đỏ,Xanh,", 15f, 1600m }, new object[] { header.COLOR_CODE, header.COLOR_NAME, header.INV_QTY, header.INV_VALUE });
        }

        [Fact]
        public void UpdateInventoryExCarriesTheDetailOfAnEarlierMonth()
        {
            // Last month holds a header and a detail of 7/700. An older detail of 4/400 from two
            // months ago must not be picked as the opening stock.
            InventoryHelper.Insert(new INVENTORY { INV_REF = "0001", ITEM_CODE = "A", LOC_CODE = "L1", PERIOD = LAST_MONTH, LAST_PERIOD = LAST_MONTH, INV_QTY = 7, INV_VALUE = 700 });
            InventoryDetailHelper.Insert(new INVENTORYDETAIL { INV_REF = "0001", ITEM_CODE = "A", LOC_CODE = "L1", PERIOD = LAST_MONTH, LAST_PERIOD = LAST_MONTH, INV_QTY = 7, INV_VALUE = 700 });
            InventoryDetailHelper.Insert(new INVENTORYDETAIL { INV_REF = "0000", ITEM_CODE = "A", LOC_CODE = "L1", PERIOD = TWO_MONTHS_AGO, LAST_PERIOD = TWO_MONTHS_AGO, INV_QTY = 4, INV_VALUE = 400 });

            // The rows affected by the last write: both header rows get the new LAST_PERIOD.
            Assert.Equal(2, InventoryDetailHelper.UpdateInventoryEx(Mv("I", "A", 5, 600), new INVSETTINGS()));

            // The new detail opens from last month's 7/700, not from the two-months-ago 4. Traced:
            // 7+5 = 12 and 700+600 = 1300.
            INVENTORYDETAIL now = Details("A").Single(x => x.PERIOD == PERIOD);
            Assert.Equal(new object[] { "0002", 7f, 700m, 5f, 12f, 1300m }, new object[] { now.INV_REF, now.INV_FIRST_QTY, now.INV_FIRST_VALUE, now.IMP_QTY, now.INV_QTY, now.INV_VALUE });
            INVENTORY header = Stock("A", PERIOD);
            // The header takes the same new reference, "0002", and the same totals as its detail.
            Assert.Equal(new object[] { "0002", 7f, 12f, 1300m }, new object[] { header.INV_REF, header.INV_FIRST_QTY, header.INV_QTY, header.INV_VALUE });
            Assert.Equal(PERIOD, Stock("A", LAST_MONTH).LAST_PERIOD);

            // Old details with no header at all give way to one new header and detail.
            InventoryDetailHelper.Insert(new INVENTORYDETAIL { INV_REF = "0007", ITEM_CODE = "B", LOC_CODE = "L1", PERIOD = LAST_MONTH, INV_QTY = 7 });
            InventoryDetailHelper.Insert(new INVENTORYDETAIL { INV_REF = "0006", ITEM_CODE = "B", LOC_CODE = "L1", PERIOD = TWO_MONTHS_AGO, INV_QTY = 4 });
            // Item B has details for two earlier months but no header at all.
            Assert.Equal(1, InventoryDetailHelper.UpdateInventoryEx(Mv("I", "B", 5, 600), new INVSETTINGS()));
            // Single shows that B's old details no longer exist. The new detail starts from 5, not
            // from an old 7.
            Assert.Equal(5f, Details("B").Single().INV_QTY);
            // The new header and the new detail share one reference.
            Assert.Equal(Details("B")[0].INV_REF, InventoryHelper.GetList(new INVSEARCHCONDTION { ITEM_CODE = "B" }, 100).Single().INV_REF);
        }

        /// <summary>
        /// With size or date as a key, a movement that carries none does not join a row that has
        /// one. It gets a row of its own.
        /// </summary>
        [Fact]
        public void UpdateInventoryExMatchesAMissingSizeOrDateOnlyToRowsWithoutOne()
        {
            MOVEMENTS sized = Mv("I", "A", 10, 1000);
            sized.SIZE = "L";
            MOVEMENTS dated = Mv("I", "B", 10, 1000);
            dated.MFG_DATE = "20260101";
            InventoryDetailHelper.UpdateInventoryEx(sized, new INVSETTINGS { INVENTORY_SIZE = 1 });
            InventoryDetailHelper.UpdateInventoryEx(Mv("I", "A", 2, 200), new INVSETTINGS { INVENTORY_SIZE = 1 });
            InventoryDetailHelper.UpdateInventoryEx(dated, new INVSETTINGS { INVENTORY_MFG = 1 });
            InventoryDetailHelper.UpdateInventoryEx(Mv("I", "B", 2, 200), new INVSETTINGS { INVENTORY_MFG = 1 });

            // A's L-sized row keeps 10 and the unsized import makes a second row of 2. B's dated
            // and undated rows split the same way.
            Assert.Equal(new[] { 10f, 2f }, Details("A").Select(x => x.INV_QTY));
            Assert.Equal(new[] { 10f, 2f }, Details("B").Select(x => x.INV_QTY));
        }
        #endregion

        #region Find stock
        /// <summary>
        /// A last month and this month, below its minimum; B in another place, category and
        /// purpose; C beside A.
        /// </summary>
        private static void AddStock()
        {
            // A last month. Its LAST_PERIOD already points at this month, so it is no longer the
            // current row.
            InventoryHelper.Insert(new INVENTORY { INV_REF = "0001", ITEM_CODE = "A", LOC_CODE = "L1", LOC_NAME = "Kho 1", CAT_ID = 1, DEV_ID = "5", WEIGHT = 2, PERIOD = LAST_MONTH, LAST_PERIOD = PERIOD, IMP_QTY = 10, IMP_VALUE = 1000, INV_QTY = 7, INV_VALUE = 700, UPDATED = "20000101", AVE_PRICE = 90 });
            // A this month, with 12 on hand against a MIN_QTY of 20, which makes it the only row
            // below its minimum.
            InventoryHelper.Insert(new INVENTORY { INV_REF = "0002", ITEM_CODE = "A", LOC_CODE = "L1", LOC_NAME = "Kho 1", CAT_ID = 1, DEV_ID = "5", WEIGHT = 2, PERIOD = PERIOD, LAST_PERIOD = PERIOD, INV_FIRST_QTY = 7, INV_FIRST_VALUE = 700, IMP_QTY = 5, IMP_VALUE = 600, INV_QTY = 12, INV_VALUE = 1300, MIN_QTY = 20, UPDATED = "20990101", AVE_PRICE = 100, MODEL_NAME = "" });
            // B sits in another place, category and purpose, with weight 3 and 3 units.
            InventoryHelper.Insert(new INVENTORY { INV_REF = "0003", ITEM_CODE = "B", LOC_CODE = "L2", LOC_NAME = "Kho 2", CAT_ID = 2, DEV_ID = "6", WEIGHT = 3, PERIOD = PERIOD, LAST_PERIOD = PERIOD, PURPOSE_ID = 1, INV_QTY = 3, INV_VALUE = 30 });
            // C shares place L1 and category 1 with A.
            InventoryHelper.Insert(new INVENTORY { INV_REF = "0004", ITEM_CODE = "C", LOC_CODE = "L1", LOC_NAME = "Kho 1", CAT_ID = 1, PERIOD = PERIOD, LAST_PERIOD = PERIOD, INV_QTY = 1, INV_VALUE = 10 });
        }

        /// <summary>
        /// Turns rows into "item/period" strings so both the order and the month of each result can
        /// be checked.
        /// </summary>
        private static string[] Codes(List<INVENTORY> rows)
        {
            return rows.Select(x => x.ITEM_CODE + "/" + x.PERIOD).ToArray();
        }

        [Fact]
        public void GetInventoryFiltersAndPagesTheStock()
        {
            AddStock();
            // An item filter returns both of A's months, last month first.
            Assert.Equal(new[] { "A/" + LAST_MONTH, "A/" + PERIOD }, Codes(InventoryHelper.GetInventory(new INVSEARCHCONDTION { ITEM_CODE = "A" }, 1, 1, 10)));
            // A period range from this month to this month drops A's row of last month.
            Assert.Equal(new[] { "A/" + PERIOD, "B/" + PERIOD, "C/" + PERIOD }, Codes(InventoryHelper.GetInventory(new INVSEARCHCONDTION { PERIOD_FROM = PERIOD.ToString(), PERIOD_TO = PERIOD.ToString() }, 1, 1, 10)));
            Assert.Equal(new[] { "B/" + PERIOD }, Codes(InventoryHelper.GetInventory(new INVSEARCHCONDTION { CAT_CODE = 2 }, 1, 1, 10)));
            Assert.Equal(new[] { "B/" + PERIOD }, Codes(InventoryHelper.GetInventory(new INVSEARCHCONDTION { PURPOSE_ID = 1 }, 1, 1, 10)));
            // Of L1's rows this month, C with 1 unit is kept and A with 12 is left out, so rows
            // above an INV_QTY of 5 drop out. The empty no-sign name adds no filter.
            Assert.Equal(new[] { "C/" + PERIOD }, Codes(InventoryHelper.GetInventory(new INVSEARCHCONDTION { LOC_CODE = "L1", PERIOD_FROM = PERIOD.ToString(), ITEM_NAME_NOSIGN = "", INV_QTY = 5 }, 1, 1, 10)));
            // WARNING_QTY keeps only the row whose stock of 12 is under its MIN_QTY of 20. The
            // other rows have MIN_QTY 0 and cannot fall under it.
            Assert.Equal(new[] { "A/" + PERIOD }, Codes(InventoryHelper.GetInventory(new INVSEARCHCONDTION { WARNING_QTY = 1 }, 1, 1, 10)));
            // With two rows per page, the second page holds the third and fourth of all four rows.
            Assert.Equal(new[] { "B/" + PERIOD, "C/" + PERIOD }, Codes(InventoryHelper.GetInventory(new INVSEARCHCONDTION(), 2, 2, 2)));

            int nTotalItems = 0;
            // Four rows at three per page round up to 2 pages, and the total count comes back
            // through the ref argument.
            Assert.Equal(2, InventoryHelper.GetTotalPages(new INVENTORYSEARCHCONDTION(), 3, ref nTotalItems));
            Assert.Equal(4, nTotalItems);
            // The LAST_PERIOD flag counts only the current rows (LAST_PERIOD=PERIOD).
            Assert.Equal(1, InventoryHelper.GetTotalPages(new INVENTORYSEARCHCONDTION { LAST_PERIOD = "1" }, 3, ref nTotalItems));
            Assert.Equal(3, nTotalItems);
            Assert.Equal(1, InventoryHelper.GetTotalPages(new INVENTORYSEARCHCONDTION { ITEM_CODE = "A", LAST_PERIOD = "1" }, 3, ref nTotalItems));
            Assert.Equal(1, nTotalItems);
        }

        /// <summary>
        /// Reports group rows by item and place across months.
        /// </summary>
        [Fact]
        public void StockReportsSumPerItemAndPlace()
        {
            AddStock();
            INVENTORY a = InventoryHelper.GetInventoryRpt(new INVSEARCHCONDTION { LOC_CODE = "L1" }, 1, 1, 10).First();
            // Imports are summed over both of A's months (10+5 = 15 and 1000+600 = 1600). The
            // stock figures 12/1300 are those of the current row, not 7+12.
            Assert.Equal(new object[] { "A", 15f, 1600m, 0f, 12f, 1300m }, new object[] { a.ITEM_CODE, a.IMP_QTY, a.IMP_VALUE, a.INV_FIRST_QTY, a.INV_QTY, a.INV_VALUE });
            int nTotalItems = 0;
            // A null condition still counts three groups, A, B and C, and three groups at two per
            // page give 2 pages.
            Assert.Equal(2, InventoryHelper.GetTotalPagesRpt(null, 2, ref nTotalItems));
            Assert.Equal(3, nTotalItems);

            INVENTORY b = InventoryHelper.GetReportWeight(new INVSEARCHCONDTION { DEV_ID = "6" }).Single();
            // The weight is multiplied by the stock: 3 × 3 = 9.
            Assert.Equal(new object[] { "6", "Kho 2", 9m, 3f }, new object[] { b.DEV_ID, b.LOC_NAME, b.WEIGHT, b.INV_QTY });
            INVENTORY weightA = InventoryHelper.GetReportWeight(new INVSEARCHCONDTION { ITEM_CODE_OR = "A" }).Single();
            // A's two months are summed: 2×7 + 2×12 = 38 in weight and 7 + 12 = 19 units.
            Assert.Equal(new object[] { 38m, 19f }, new object[] { weightA.WEIGHT, weightA.INV_QTY });
            Assert.Equal(3, InventoryHelper.GetReportWeight(new INVSEARCHCONDTION()).Count);

            // Both months of A are returned along with C, and B, in category 2 at L2, is left out.
            Assert.Equal(new[] { "A", "A", "C" }, InventoryHelper.GetItemsByCatIdLocId("1", "L1").Select(x => x.ITEM_CODE));
        }

        [Fact]
        public void LatestStockOfAnItem()
        {
            AddStock();
            // Two colour details of A this month, so a condition passed as an SQL fragment can
            // tell them apart.
            InventoryDetailHelper.Insert(new INVENTORYDETAIL { ITEM_CODE = "A", LOC_CODE = "L1", COLOR_CODE = "RED", PERIOD = PERIOD, LAST_PERIOD = PERIOD, INV_QTY = 4 });
            InventoryDetailHelper.Insert(new INVENTORYDETAIL { ITEM_CODE = "A", LOC_CODE = "L1", COLOR_CODE = "BLUE", PERIOD = PERIOD, LAST_PERIOD = PERIOD, INV_QTY = 8 });

            // The latest stock of A at L1 is the current row's 12, not last month's 7. A place
            // with no row gives 0.
            Assert.Equal(12f, InventoryHelper.GetLastInventoryByItemCode("A", "L1", 0));
            Assert.Equal(0f, InventoryHelper.GetLastInventoryByItemCode("A", "L2", 0));
            // The last argument is appended to the query as raw SQL text, here selecting one
            // colour's row.
            Assert.Equal(4f, InventoryDetailHelper.GetLastInventoryByItemCode("A", "L1", 0, " AND COLOR_CODE='RED'"));
            Assert.Equal(8f, InventoryDetailHelper.GetLastInventoryByItemCode("A", "L1", 0, " AND COLOR_CODE='BLUE'"));

            Assert.Equal("0002", InventoryHelper.GetOne(new INVENTORYDETAIL { ITEM_CODE = "A", PERIOD = PERIOD, LOC_CODE = "L1" }).INV_REF);
            // B is found only when PURPOSE_ID 1 is given as well, so purpose is part of the lookup
            // key.
            Assert.Equal("0003", InventoryHelper.GetOne(new INVENTORYDETAIL { ITEM_CODE = "B", PERIOD = PERIOD, LOC_CODE = "L2", PURPOSE_ID = 1 }).INV_REF);
            // A null key returns null instead of throwing.
            Assert.Null(InventoryHelper.GetOne((INVENTORYDETAIL)null));
        }
        #endregion

        #region Cost stock
        /// <summary>
        /// An import line for the pricing tests. It carries a unit price but no value, and uses a
        /// PRICE_BY_VALUE factor of 1.
        /// </summary>
        private static MOVEMENTS Import(string item, float qty, decimal price, string model = null)
        {
            return new MOVEMENTS { ITEM_CODE = item, LOC_CODE = "L1", PERIOD = PERIOD, QUANTITY = qty, LAT_PRICE = price, PRICE_BY_VALUE = 1, MODEL_NAME = model };
        }

        [Fact]
        public void AveragePriceWeighsTheStockWithTheImport()
        {
            // A stock row with an empty model, for item A.
            InventoryHelper.Insert(new INVENTORY { ITEM_CODE = "A", LOC_CODE = "L1", PERIOD = PERIOD, LAST_PERIOD = PERIOD, INV_QTY = 10, INV_VALUE = 1000, PRICE_BY_VALUE = 1, MODEL_NAME = "" });
            // A stock row whose model list ",M1," must match the import's model "M1" when
            // INVENTORY_MODEL is set.
            InventoryHelper.Insert(new INVENTORY { ITEM_CODE = "M", LOC_CODE = "L1", PERIOD = PERIOD, LAST_PERIOD = PERIOD, INV_QTY = 10, INV_VALUE = 1000, PRICE_BY_VALUE = 1, MODEL_NAME = ",M1," });
            InventoryDetailHelper.Insert(new INVENTORYDETAIL { ITEM_CODE = "A", LOC_CODE = "L1", PERIOD = PERIOD, LAST_PERIOD = PERIOD, INV_QTY = 10, INV_VALUE = 1000, PRICE_BY_VALUE = 1 });
            INVSETTINGS none = new INVSETTINGS();

            // Weighted average traced: (1000 + 5×120) / (10 + 5) = 1600/15, about 106.67.
            Assert.Equal(1600m / 15, InventoryHelper.CalcAvePrice_000(Import("A", 5, 120), none));
            Assert.Equal(1600m / 15, InventoryHelper.CalcAvePrice_000(Import("M", 5, 120, "M1"), new INVSETTINGS { INVENTORY_MODEL = 1 }));
            // No stock row: the import's own price.
            Assert.Equal(120m, InventoryHelper.CalcAvePrice_000(Import("B", 5, 120), none));
            // A null movement gives 0.
            Assert.Equal(0m, InventoryHelper.CalcAvePrice_000(null, none));

            // This overload takes the import's value, 600, directly, and the average comes out the
            // same.
            Assert.Equal(1600m / 15, InventoryHelper.CalcAvePrice_000("A", PERIOD, 5, 600, "L1", 0, null));
            Assert.Equal(1600m / 15, InventoryHelper.CalcAvePrice_000("M", PERIOD, 5, 600, "L1", 0, "M1"));
            // With no stock row the average is just 600/5 = 120.
            Assert.Equal(120m, InventoryHelper.CalcAvePrice_000("B", PERIOD, 5, 600, "L1", 0, null));
            // An empty item code gives 0.
            Assert.Equal(0m, InventoryHelper.CalcAvePrice_000("", PERIOD, 5, 600, "L1", 0, null));

            Assert.Equal(1600m / 15, InventoryDetailHelper.CalcAvePrice(Import("A", 5, 120), none));
            Assert.Equal(120m, InventoryDetailHelper.CalcAvePrice(Import("B", 5, 120), none));
        }

        [Fact]
        public void LastAveragePriceAndPriceFactor()
        {
            AddStock();
            INVSETTINGS none = new INVSETTINGS();
            // The last average price is read from A's current row (100), not from last month's 90.
            // The import's own price of 0 is not used.
            Assert.Equal(100m, InventoryHelper.GetAVEPRICE_000(Import("A", 0, 0), none));
            Assert.Equal(100m, InventoryHelper.GetAVEPRICE_000("A", "L1", 0, null));
            // B has stock only at L2, so the lookup at L1 gives 0.
            Assert.Equal(0m, InventoryHelper.GetAVEPRICE_000("B", "L1", 0, null));
            Assert.Equal(100m, InventoryDetailHelper.GetAVEPRICE(Import("A", 0, 0), none));
            // The detail version also gives 0 when no row matches.
            Assert.Equal(0m, InventoryDetailHelper.GetAVEPRICE(Import("Z", 0, 0), none));

            // The factor is the value of the named field of the row. A zero value, an empty field
            // name or a null row all fall back to 1.
            Assert.Equal(2.5m, InventoryHelper.GetPriceByValue(new INVENTORY { WEIGHT = 2.5m }, "WEIGHT"));
            Assert.Equal(1m, InventoryHelper.GetPriceByValue(new INVENTORY { WEIGHT = 0 }, "WEIGHT"));
            Assert.Equal(1m, InventoryHelper.GetPriceByValue(new INVENTORY { WEIGHT = 2.5m }, ""));
            Assert.Equal(1m, InventoryHelper.GetPriceByValue(null, "WEIGHT"));
        }
        #endregion

        #region UpdateStackInventory
        /// <summary>
        /// Stack rows hold a quantity per item and stack. A stack that runs empty is removed, and
        /// its entry drops out of the header's stack list.
        /// </summary>
        [Fact]
        public void UpdateStackInventoryAddsTakesAwayAndDropsAnEmptyStack()
        {
            // These lines build A's header first, so its STACK_ID lists S1 and S2 before stacks
            // are taken away.
            InventoryHelper.UpdateInventory(Mv("I", "A", 10, 1000, "S1"));
            InventoryHelper.UpdateInventory(Mv("I", "A", 4, 400, "S2"));
            Assert.Equal(1, StackInventoryHelper.UpdateStackInventory(Mv("I", "A", 10, 1000, "S1")));
            Assert.Equal(1, StackInventoryHelper.UpdateStackInventory(Mv("I", "A", 4, 400, "S2")));
            Assert.Equal(1, StackInventoryHelper.UpdateStackInventory(Mv("I", "B", 6, 60, "S1")));
            foreach (string type in new[] { "I", "R", "E", "T", "B" })
            {
                Assert.Equal(1, StackInventoryHelper.UpdateStackInventory(Mv(type, "A", 1, 100, "S1")));
            }
            Assert.Equal(0, StackInventoryHelper.UpdateStackInventory(null));
            // A blank type writes nothing, and neither does a null movement.
            Assert.Equal(0, StackInventoryHelper.UpdateStackInventory(Mv("", "A", 1, 100, "S1")));
            Func<string, string, STACKINVENTORY> stack = (item, id) => StackInventoryHelper.GetOne(new STACKINVENTORYSEARCHCONDITION { ITEM_CODE = item, STACK_ID = id });
            Assert.Equal(9, stack("A", "S1").QUANTITY);
            Assert.Equal(6, stack("B", "S1").QUANTITY);
            // Taking from a stack that has no row writes none.
            foreach (string type in new[] { "E", "T", "B" })
            {
                // Taking from a stack that has no row changes nothing and returns 0.
                Assert.Equal(0, StackInventoryHelper.UpdateStackInventory(Mv(type, "C", 2, 200, "S1")));
            }
            Assert.Null(stack("C", "S1"));

            // Taking the last 9 units brings S1 to 0, and its row is deleted instead of being kept
            // with 0.
            Assert.Equal(1, StackInventoryHelper.UpdateStackInventory(Mv("E", "A", 9, 900, "S1")));
            Assert.Null(stack("A", "S1"));
            Assert.Equal(4, stack("A", "S2").QUANTITY);
            INVENTORY a = Stock("A", PERIOD);
            // The header's lists lose S1 and keep S2, whose 4 units are untouched.
            Assert.Equal(new[] { ",S2,", ",Stack S2," }, new[] { a.STACK_ID, a.STACK_NAME });
        }
        #endregion
    }
}
