/*
 * Checks movement lines, their voucher headers, the lines of a voucher still being entered, the
 * counters that number vouchers, and the HTML page links. Lines are written through
 * MovementHelper.Insert. Passing true also writes or updates a header holding the voucher's
 * totals, so header tests read sums built from the lines. The constructor empties every table
 * these helpers touch, USERSLOCATION included, before each test. Expected voucher numbers are
 * built from today's two-digit year and month, so they stay right in any month.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using INV.Business;
using INV.Model;
using TN.ComLib.DB;
using TN.ComLib.DateTime;
using Xunit;

namespace INV.Tests
{
    /// <summary>
    /// Row of the USERSLOCATION table, which only the tests write.
    /// </summary>
    public class USERSLOCATION
    {
        /// <summary>
        /// The user's code, paired below with a location code. One user may have several rows, one
        /// for each location.
        /// </summary>
        public string USERID { get; set; }
        public string LOCATION_CODE { get; set; }

        /// <summary>
        /// Returns the table's name, the same name passed to Db.Clear, so rows of this class are
        /// written to USERSLOCATION.
        /// </summary>
        public override string ToString()
        {
            return "USERSLOCATION";
        }
    }

    /// <summary>
    /// Movements: MovementHelper, MovementsHdrHelper, Movements_TmpHelper, MaxMovement_IdHelper
    /// and CommFuncs.
    /// </summary>
    public class MovementTests
    {
        /// <summary>
        /// This month as a yyyyMM integer, given to every line.
        /// </summary>
        private static readonly int PERIOD = int.Parse(DateTimeConvert.GetDate(DateTime.Today, "yyyyMM"));
        /// <summary>
        /// Two-digit year and month, the middle part of every expected voucher number, as in "IMP"
        /// + YYMM + "0001".
        /// </summary>
        private static readonly string YYMM = DateTimeConvert.GetDate(DateTime.Today, "yyMM");

        public MovementTests()
        {
            // Clears all six tables before each test, so counters restart and line counts start at
            // zero.
            Db.Clear("INV_MOVEMENTS", "INV_MOVEMENTSHDR", "INV_MOVEMENTS_TMP", "INV_MAXMOVEMENTS_ID", "INV_ITEMS", "USERSLOCATION");
        }

        private static MOVEMENTS Line(string mvmntRef, string line, string type, string item, float qty, decimal price)
        {
            // STD_VALUE is the quantity times the price, worked out in decimal: 10 units at 100
            // give 1000. Every line uses place L1 and status "1".
            return new MOVEMENTS { MVMNT_REF = mvmntRef, MVMNT_LINE = line, MVMNT_TYPE = type, ITEM_CODE = item, ITEM_NAME = "Hàng " + item, QUANTITY = qty, LAT_PRICE = price, STD_VALUE = (decimal)qty * price, LOC_CODE = "L1", PERIOD = PERIOD, MVMNT_DATE = "20261201", STATUS = "1" };
        }

        #region Insert with header
        [Fact]
        public void InsertWritesTheLinesAndOneHeaderWithTheirSums()
        {
            // With a header, each insert reports 2 rows, the line and its header. The second line
            // of IMP1 updates the same header.
            Assert.Equal(2, MovementHelper.Insert(Line("IMP1", "001", "I", "A", 10, 100), true));
            Assert.Equal(2, MovementHelper.Insert(Line("IMP1", "002", "I", "B", 5, 20), true));
            // Without a header, only the line is written.
            Assert.Equal(1, MovementHelper.Insert(Line("IMP2", "001", "I", "A", 1, 1), false));
            Assert.Equal(0, MovementHelper.Insert(null, true));

            Assert.Equal(3, MovementHelper.GetMovementInfo().Count);
            MOVEMENTSHDR hdr = MovementsHdrHelper.GetMovements("IMP1").Single();
            // Header sums traced: 10+5 = 15 units and 1000 + 5×20 = 1100. Item codes and names are
            // kept in semicolon lists, each name followed by its quantity.
            Assert.Equal(new object[] { 15f, 1100m, ";A;B;", ";Hàng A (SL 10);Hàng B (SL 5);" }, new object[] { hdr.QUANTITY, hdr.AMOUNT, hdr.LIST_ITEMS_CODE, hdr.LIST_ITEMS_NAME });
            // IMP2 was inserted without a header, so it has none.
            Assert.Empty(MovementsHdrHelper.GetMovements("IMP2"));

            Assert.True(MovementsHdrHelper.CheckExists("IMP1", "I"));
            Assert.False(MovementsHdrHelper.CheckExists("IMP1", "E"));
            // The check needs both a reference and a type: IMP1 exists only as an import, and an
            // empty reference never matches.
            Assert.False(MovementsHdrHelper.CheckExists("", "I"));
        }
        #endregion

        #region Numbering
        [Fact]
        public void VoucherAndLineNumbers()
        {
            // An empty table gives the first number of the month for each type, with prefix IMP
            // for imports and EXP for exports.
            Assert.Equal("IMP" + YYMM + "0001", MovementHelper.GetMvmnt_Ref(PERIOD.ToString(), "I"));
            Assert.Equal("EXP" + YYMM + "0001", MovementHelper.GetMvmnt_Ref(PERIOD.ToString(), "E"));
            // A voucher with no lines starts at line "001".
            Assert.Equal("001", MovementHelper.GetMvmnt_Line("IMP" + YYMM + "0007"));
            MovementHelper.Insert(Line("IMP" + YYMM + "0007", "001", "I", "A", 1, 1), false);
            MovementHelper.Insert(Line("IMP" + YYMM + "0003", "001", "I", "B", 1, 1), false);
            // The next number follows the highest one stored, 0007, not the count of vouchers,
            // which would give 0003.
            Assert.Equal("IMP" + YYMM + "0008", MovementHelper.GetMvmnt_Ref(PERIOD.ToString(), "I"));
            // The next line number is one past the voucher's highest line.
            Assert.Equal("002", MovementHelper.GetMvmnt_Line("IMP" + YYMM + "0007"));
        }

        [Fact]
        public void VoucherCounters()
        {
            // With no counter row, the first reference is number 0001 for this month, under the
            // given type and period.
            MAXMOVEMENTS_ID reference = MaxMovement_IdHelper.GetMaxMvmnt_Ref("X", "P1");
            Assert.Equal(new[] { "X" + YYMM + "0001", "X", "P1" }, new[] { reference.MNT_REF, reference.MNT_TYPE, reference.PERIOD });
            // This count rises from 0 to 1 once the counter row is inserted.
            Assert.Equal(0, MaxMovement_IdHelper.GetMaxmovementsIdByMntType("X"));
            Assert.Equal(1, MaxMovement_IdHelper.InsertMaxMovementsId(reference));
            // After the stored 0001, the next reference is 0002.
            Assert.Equal("X" + YYMM + "0002", MaxMovement_IdHelper.GetMaxMvmnt_Ref("X", "P1").MNT_REF);
            Assert.Equal(1, MaxMovement_IdHelper.GetMaxmovementsIdByMntType("X"));
            // The counter of this month, kept under another period, goes on from its number.
            reference = MaxMovement_IdHelper.GetMaxMvmnt_Ref("X", "P2");
            Assert.Equal(new[] { "X" + YYMM + "0002", "P2" }, new[] { reference.MNT_REF, reference.PERIOD });
            // The stored reference now carries a month that is not YYMM.
            Assert.Equal(1, MaxMovement_IdHelper.UpdateMaxMovementsId(new MAXMOVEMENTS_ID { MNT_TYPE = "X", PERIOD = "P0", MNT_REF = "X00010009" }));
            // Because the stored month differs, numbering restarts at 0001.
            Assert.Equal("X" + YYMM + "0001", MaxMovement_IdHelper.GetMaxMvmnt_Ref("X", "P2").MNT_REF);

            MAXMOVEMENTS_ID code = MaxMovement_IdHelper.GetMaxInvcCode("Y", "P1");
            // Invoice codes use a three-digit counter instead of four.
            Assert.Equal("Y" + YYMM + "001", code.MNT_REF);
            Assert.Equal(1, MaxMovement_IdHelper.InsertMaxMovementsId(code));
            code = MaxMovement_IdHelper.GetMaxInvcCode("Y", "P1");
            Assert.Equal("Y" + YYMM + "002", code.MNT_REF);
            Assert.Equal(1, MaxMovement_IdHelper.UpdateMaxMovementsId(code));
            // Updating the counter to 002 moves the next code on to 003.
            Assert.Equal("Y" + YYMM + "003", MaxMovement_IdHelper.GetMaxInvcCode("Y", "P1").MNT_REF);
            // A counter of another month starts again at 001.
            Assert.Equal(1, MaxMovement_IdHelper.UpdateMaxMovementsId(new MAXMOVEMENTS_ID { MNT_TYPE = "Y", PERIOD = "P0", MNT_REF = "Y0001009" }));
            Assert.Equal("Y" + YYMM + "001", MaxMovement_IdHelper.GetMaxInvcCode("Y", "P1").MNT_REF);
        }
        #endregion

        #region Look-ups
        [Fact]
        public void LookUpMovementLines()
        {
            Db.AddItem("A", "Hàng A");
            // This line is fully paid: its PAY_VALUE of 100 equals its 5 × 20 value.
            MOVEMENTS paid = Line("IMP1", "002", "I", "B", 5, 20);
            paid.PAY_VALUE = 100;
            paid.MVMNT_DATE = "20261205";
            MovementHelper.Insert(paid, false);
            MOVEMENTS a = Line("IMP1", "001", "I", "A", 10, 100);
            a.BARCODE = "BC1";
            MovementHelper.Insert(a, false);
            MOVEMENTS older = Line("IMP0", "001", "I", "A", 1, 90);
            older.MVMNT_DATE = "20261101";
            MovementHelper.Insert(older, false);
            MOVEMENTS export = Line("EXP1", "001", "E", "A", 3, 0);
            export.AVE_PRICE = 95;
            export.BARCODE = "BC1";
            MovementHelper.Insert(export, false);
            MOVEMENTS lend = Line("TRN1", "001", "T", "B", 2, 0);
            lend.ACCNT_CODE = "u1";
            lend.CUST_CODE = "L2";
            MovementHelper.Insert(lend, false);
            MOVEMENTS lendElsewhere = Line("TRN2", "001", "T", "B", 2, 0);
            lendElsewhere.ACCNT_CODE = "u1";
            lendElsewhere.CUST_CODE = "L9";
            MovementHelper.Insert(lendElsewhere, false);
            // User u1 may see locations L2 and L3.
            DBAccess<USERSLOCATION>.Insert(new USERSLOCATION { USERID = "u1", LOCATION_CODE = "L2" });
            DBAccess<USERSLOCATION>.Insert(new USERSLOCATION { USERID = "u1", LOCATION_CODE = "L3" });

            Func<List<MOVEMENTS>, string[]> lines = list => list == null ? null : list.Select(x => x.MVMNT_REF + "/" + x.MVMNT_LINE).ToArray();
            // DEBT keeps only unpaid imports, so the paid line IMP1/002 is left out.
            Assert.Equal(new[] { "IMP1/001", "IMP0/001" }, lines(MovementHelper.GetMovements(new MVMNTSEARCHCONDITION { MVMNT_TYPE = "I", DEBT = true })));
            // The lookups by reference list 002 before 001, while the two-type form lists 001
            // first. These tests fix both orders.
            Assert.Equal(new[] { "IMP1/002", "IMP1/001" }, lines(MovementHelper.GetMovements(new MVMNTSEARCHCONDITION { MVMNT_REF = "IMP1" })));
            Assert.Equal(new[] { "IMP1/002", "IMP1/001" }, lines(MovementHelper.GetMovements("IMP1", "I")));
            // No type, or "0", means lines of every type.
            Assert.Equal(new[] { "IMP1/002", "IMP1/001" }, lines(MovementHelper.GetMovements("IMP1", null)));
            Assert.Equal(new[] { "IMP1/002", "IMP1/001" }, lines(MovementHelper.GetMovements("IMP1", "0")));
            // No lines of that type gives null, not an empty list.
            Assert.Null(MovementHelper.GetMovements("IMP1", "E"));
            Assert.Equal(new[] { "IMP1/001", "IMP1/002" }, lines(MovementHelper.GetMovements("IMP1", "E", "I")));
            Assert.Equal(new[] { "IMP1/001" }, lines(MovementHelper.GetMovementByMvmntRefNItemCode("IMP1", "A")));
            Assert.Equal(new[] { "EXP1/001" }, lines(MovementHelper.GetMovementByMvmntType("E")));
            // Likewise null when no line has type S.
            Assert.Null(MovementHelper.GetMovementByMvmntType("S"));
            Assert.Equal(6, MovementHelper.GetMovementInfo().Count);
            // The DataSet form returns the same six lines as the list form.
            Assert.Equal(6, MovementHelper.GetMovementInfo_DS().Tables[0].Rows.Count);

            DataTable transport = MovementHelper.GetMovementForTransport("u1").Tables[0];
            // Only the transfer sent to L2, a location of u1, is listed. TRN2 goes to L9, which u1
            // does not have.
            Assert.Equal("TRN1", transport.Rows.Cast<DataRow>().Single()["MVMNT_REF"]);
            // A user with no locations gets null.
            Assert.Null(MovementHelper.GetMovementForTransport("u2"));

            DataTable barcode = MovementHelper.GetMovementByBarcode("BC1").Tables[0];
            // Both lines carrying barcode BC1 are returned, across types.
            Assert.Equal(new[] { "IMP1", "EXP1" }, barcode.Rows.Cast<DataRow>().Select(r => (string)r["MVMNT_REF"]));
            Assert.Equal("Hàng A", barcode.Rows[0]["ITEM_NAME1"]);

            // The latest price row for A is IMP1, not the earlier-dated IMP0 at price 90.
            Assert.Equal("IMP1", MovementHelper.GetLatestPriceByItemCode("A").Tables[0].Rows[0]["MVMNT_REF"]);
            // Gives the AVE_PRICE of A's export line, 95. An empty item code gives 0.
            Assert.Equal(95m, MovementHelper.GetAVEPRICE("A", "E"));
            Assert.Equal(0m, MovementHelper.GetAVEPRICE("", "E"));
        }
        #endregion

        #region Search page by page
        [Fact]
        public void SearchMovementLinesPageByPage()
        {
            for (int i = 1; i <= 25; i++)
            {
                // 25 import lines numbered 001 to 025, each for its own item and each with staff
                // code "staff".
                MOVEMENTS line = Line("IMP1", i.ToString("000"), "I", "A" + i, 1, 1);
                line.ACCNT1_CODE = "staff";
                line.ACT_DATE = "20261201";
                MovementHelper.Insert(line, false);
            }
            MovementHelper.Insert(Line("EXP1", "001", "E", "A1", 1, 1), false);

            INVSEARCHCONDTION imports = new INVSEARCHCONDTION { MVMNT_TYPE = "I", MVMNT_DATE_FROM = "20261201", MVMNT_DATE_TO = "20261231", LOC_CODE = "L1" };
            int nTotalItems = 0;
            // 25 matching lines at 10 per page round up to 3 pages. The export is outside the type
            // filter.
            Assert.Equal(3, MovementHelper.GetTotalPages(imports, 10, ref nTotalItems));
            Assert.Equal(25, nTotalItems);
            List<MOVEMENTS> page3 = MovementHelper.GetMovementInfoForReport(imports, 3, 3, 10);
            // Page 3 holds only the last 5 lines.
            Assert.Equal(new[] { "021", "022", "023", "024", "025" }, page3.Select(x => x.MVMNT_LINE));
            Assert.Equal(10, MovementHelper.GetMovementInfoForReport(imports, 1, 3, 10).Count);
            // MVMNT_TYPE and MVMNT_TYPE1 accept either type. IMP1's line for A1 is an import, so
            // only EXP1 is returned.
            Assert.Equal(new[] { "EXP1" }, MovementHelper.GetMovementInfoForReport(new INVSEARCHCONDTION { MVMNT_TYPE = "E", MVMNT_TYPE1 = "O", ITEM_CODE = "A1" }, 1, 1, 10).Select(x => x.MVMNT_REF));

            Assert.Equal(3, MovementHelper.GetTotalPages("I", "20261201", "20261231", 10, ref nTotalItems));
            Assert.Equal(25, nTotalItems);
            // Type "0" and empty dates filter nothing, so all 26 lines count.
            Assert.Equal(3, MovementHelper.GetTotalPages("0", "", "", 10, ref nTotalItems));
            Assert.Equal(26, nTotalItems);

            Assert.Equal(3, MovementHelper.GetTotalPages(10, "I", "IMP", "staff", "201", ref nTotalItems));
            Assert.Equal(25, nTotalItems);
            Assert.Equal(new[] { "021", "022", "023", "024", "025" }, MovementHelper.GetMovementInfoForSearch("I", "IMP", "staff", "201", 3, 3, 10).Select(x => x.MVMNT_LINE));
            // A staff code that matches nothing gives an empty list, not null.
            Assert.Empty(MovementHelper.GetMovementInfoForSearch("I", "", "other", "", 1, 1, 10));
            // Staff "0" adds no filter, since the export has no ACCNT1_CODE and is still counted.
            Assert.Equal(1, MovementHelper.GetTotalPages(10, "E", "", "0", "", ref nTotalItems));
            Assert.Equal(1, nTotalItems);

            // The link after the current page 2 calls SelectPage with 3.
            Assert.Contains("SelectPage(3,'movements',0)", MovementHelper.Pagination(2, 3, "movements"));
        }
        #endregion

        #region Change and remove
        [Fact]
        public void ChangeAndRemoveMovementLines()
        {
            MovementHelper.Insert(Line("IMP1", "001", "I", "A", 10, 100), false);
            MovementHelper.Insert(Line("IMP1", "002", "I", "B", 5, 20), false);
            MovementHelper.Insert(Line("IMP1", "003", "I", "A", 1, 1), false);
            MovementHelper.Insert(Line("IMP2", "001", "I", "C", 1, 1), false);
            MovementHelper.Insert(Line("IMP3", "001", "I", "D", 1, 1), false);
            Func<string, string, MOVEMENTS> line = (mvmntRef, item) => MovementHelper.GetMovementByMvmntRefNItemCode(mvmntRef, item)[0];

            MOVEMENTS b = line("IMP1", "B");
            b.QUANTITY = 6;
            b.NOTE = "whole";
            // Update with only the line writes every field.
            Assert.Equal(1, MovementHelper.Update(b));
            Assert.Equal(new object[] { 6f, "whole" }, new object[] { line("IMP1", "B").QUANTITY, line("IMP1", "B").NOTE });
            b.QUANTITY = 7;
            // Updating by reference and line number works, but an empty line number matches
            // nothing.
            Assert.Equal(1, MovementHelper.Update(b, "IMP1", "002"));
            Assert.Equal(0, MovementHelper.Update(b, "IMP1", ""));
            b.QUANTITY = 8;
            b.NOTE = "fields";
            // With false, only the named fields are written, so NOTE changes and the quantity
            // stays 7.
            Assert.Equal(1, MovementHelper.Update(b, new[] { "NOTE" }, false));
            Assert.Equal(new object[] { 7f, "fields" }, new object[] { line("IMP1", "B").QUANTITY, line("IMP1", "B").NOTE });
            b.NOTE = "all but note";
            // With true, the named fields are the ones skipped, so the quantity becomes 8 and NOTE
            // stays "fields".
            Assert.Equal(1, MovementHelper.Update(b, new[] { "NOTE" }, true));
            Assert.Equal(new object[] { 8f, "fields" }, new object[] { line("IMP1", "B").QUANTITY, line("IMP1", "B").NOTE });
            Assert.Equal(0, MovementHelper.Update((MOVEMENTS)null));

            MOVEMENTS a = line("IMP1", "A");
            a.NOTE = "both A lines";
            // Both lines of item A under IMP1, 001 and 003, are changed.
            Assert.Equal(2, MovementHelper.UpdateMovementByMvmntRefNItemCode(a, "IMP1", "A"));
            Assert.Equal("both A lines", MovementHelper.GetMovementByMvmntRefNItemCode("IMP1", "A")[1].NOTE);

            Assert.Equal(1, MovementHelper.Delete("IMP1", "002"));
            // Deletes count the rows removed, and deleting IMP2 a second time finds nothing.
            Assert.Equal(2, MovementHelper.DeleteMovementByMvmntRefNItemCode("IMP1", "A"));
            Assert.Equal(1, MovementHelper.DeleteMovementByMvmntRef("IMP2"));
            Assert.Equal(0, MovementHelper.DeleteMovementByMvmntRef("IMP2"));
            Assert.Equal(new[] { "IMP3" }, MovementHelper.GetMovementInfo().Select(x => x.MVMNT_REF));
        }
        #endregion

        #region Voucher headers
        [Fact]
        public void VoucherHeaders()
        {
            // An import and an export share reference V1 and get one header per type.
            MOVEMENTS imp = Line("V1", "001", "I", "A", 10, 100);
            imp.CUST_NAME = "Công ty An";
            imp.CUST_CODE = "C1";
            MovementHelper.Insert(imp, true);
            MOVEMENTS exp = Line("V1", "001", "E", "A", 2, 50);
            exp.LOC_CODE = "L2";
            exp.STATUS = "2";
            MovementHelper.Insert(exp, true);
            MOVEMENTS other = Line("V2", "001", "O", "B", 1, 10);
            other.CUST_NAME = "Bình";
            MovementHelper.Insert(other, true);

            Assert.Equal(2, MovementsHdrHelper.GetMovements("V1").Count);
            Assert.Equal("E", MovementsHdrHelper.GetMovements("V1", "E").Single().MVMNT_TYPE);
            Assert.Equal(2, MovementsHdrHelper.GetMovements("V1", "E", "I").Count);
            // An empty reference or an empty type gives null.
            Assert.Null(MovementsHdrHelper.GetMovements(""));
            Assert.Null(MovementsHdrHelper.GetMovements("V1", ""));

            Func<MVMNTSEARCHCONDITION, string[]> report = c => MovementsHdrHelper.GetMovementInfoForReport(c, 1, 1, 10).Select(x => x.MVMNT_REF + x.MVMNT_TYPE).ToArray();
            Assert.Equal(new[] { "V1I", "V1E", "V2O" }, report(new MVMNTSEARCHCONDITION()));
            Assert.Equal(new[] { "V1E", "V2O" }, report(new MVMNTSEARCHCONDITION { MVMNT_TYPE = "E", MVMNT_TYPE1 = "O" }));
            // CUST_NAME "An" matches "Công ty An", so part of the name is enough.
            Assert.Equal(new[] { "V1I" }, report(new MVMNTSEARCHCONDITION { CUST_NAME = "An", CUST_CODE = "C1" }));
            Assert.Equal(new[] { "V1E" }, report(new MVMNTSEARCHCONDITION { STATUS = "2", LOC_CODE = "L2" }));
            // NOTSTATUS leaves out the export, whose status is 2.
            Assert.Equal(new[] { "V1I", "V2O" }, report(new MVMNTSEARCHCONDITION { NOTSTATUS = "2" }));

            Assert.Equal(1, MovementsHdrHelper.UpdatePayment("V2", 4, "20261220"));
            // Payments add up, 4 + 6 = 10, and REPAYMENT_DATE takes the latest date given.
            Assert.Equal(1, MovementsHdrHelper.UpdatePayment("V2", 6, "20261231"));
            MOVEMENTSHDR v2 = MovementsHdrHelper.GetMovements("V2").Single();
            Assert.Equal(new object[] { 10m, "20261231" }, new object[] { v2.PAY_VALUE, v2.REPAYMENT_DATE });
            // Under a culture that writes 0.5 as "0,5", the payment still adds 0.5 and the total
            // comes to 10.5.
            Db.WithDecimalComma(() => Assert.Equal(1, MovementsHdrHelper.UpdatePayment("V2", 0.5m, "20261231")));
            Assert.Equal(10.5m, MovementsHdrHelper.GetMovements("V2").Single().PAY_VALUE);
            // V2 owes 10 and has paid 10.5, so it is no longer a debt. Both V1 headers are unpaid.
            Assert.Equal(new[] { "V1I", "V1E" }, report(new MVMNTSEARCHCONDITION { DEBT = true }));

            // Headers are counted per place: L1 has V1's import and V2, and L2 has V1's export.
            Assert.Equal(2, MovementsHdrHelper.GetTotalLocation("L1"));
            Assert.Equal(1, MovementsHdrHelper.GetTotalLocation("L2"));
        }
        #endregion

        #region Lines being entered
        [Fact]
        public void LinesOfAVoucherBeingEntered()
        {
            MOVEMENTS_TMP a = new MOVEMENTS_TMP { MNT_REF = "T1", ITEM_CODE = "A", ITEM_NAME = "Hàng A", BARCODE = "BC", QUANTITY = 5, LAT_PRICE = 10, LOC_CODE = "L1", CUST_CODE = "C1", NOTE = "n" };
            // T1 holds A, 5 at 10, and B, 2 at 3 with purpose 1. T2 holds A, 1 at 1.
            Assert.Equal(1, Movements_TmpHelper.InsertMovementTmp(a));
            Assert.Equal(1, Movements_TmpHelper.InsertMovementTmp(new MOVEMENTS_TMP { MNT_REF = "T1", ITEM_CODE = "B", QUANTITY = 2, LAT_PRICE = 3, PURPOSE_ID = 1 }));
            Assert.Equal(1, Movements_TmpHelper.InsertMovementTmp(new MOVEMENTS_TMP { MNT_REF = "T2", ITEM_CODE = "A", QUANTITY = 1, LAT_PRICE = 1 }));

            Assert.Equal(3, Movements_TmpHelper.GetMovementTmpInfo_DS().Tables[0].Rows.Count);
            Assert.Equal(2, Movements_TmpHelper.GetMovementTmpInfo("T1").Count);
            // An unknown voucher gives null.
            Assert.Null(Movements_TmpHelper.GetMovementTmpInfo("T9"));
            Assert.Equal("B", Movements_TmpHelper.GetMovementTmpByItemCodeMntRef(new MOVEMENTS_TMP { ITEM_CODE = "B", MNT_REF = "T1", PURPOSE_ID = 1 }).Single().ITEM_CODE);
            // Without purpose 1 the B line is not found, so purpose is part of the key.
            Assert.Null(Movements_TmpHelper.GetMovementTmpByItemCodeMntRef(new MOVEMENTS_TMP { ITEM_CODE = "B", MNT_REF = "T1" }));
            Assert.Equal(5f, Movements_TmpHelper.GetMovementTmpByItemCodeMntRefEx("A", "T1").Single().QUANTITY);
            Assert.Equal(2, Movements_TmpHelper.GetMovementTmpByMntRef("T1").Count);
            Assert.Equal(3, Movements_TmpHelper.GetMovementTmpByMntRefEx("T1", "T2").Count);
            Assert.Equal(1, Movements_TmpHelper.GetTotalMvmnTmp(a));
            // Total items of T1 are 5+2 = 7, and total price is 5×10 + 2×3 = 56.
            Assert.Equal(7, Movements_TmpHelper.getAmountItems("T1"));
            Assert.Equal(56m, Movements_TmpHelper.getAmountPrice("T1"));

            // 5 in hand plus 3 at price 10: the value is worked out from the new quantity.
            a.QUANTITY = 3;
            Assert.Equal(1, Movements_TmpHelper.UpdateMovementTmpEx(a, 10, "I"));
            Assert.Equal(1, Movements_TmpHelper.UpdateMovementTmpEx(new MOVEMENTS_TMP { MNT_REF = "T2", ITEM_CODE = "A", QUANTITY = 2 }, 2, "E"));
            DataTable rows = Movements_TmpHelper.GetMovementTmpInfo_DS().Tables[0];
            // The rows come back in the order written. QUANTITY is read back as a double.
            Assert.Equal(new object[] { 8d, 80m, 3d, 6m }, new object[] { rows.Rows[0]["QUANTITY"], rows.Rows[0]["STD_VALUE"], rows.Rows[2]["QUANTITY"], rows.Rows[2]["STD_VALUE"] });
            Db.WithDecimalComma(() => Assert.Equal(1, Movements_TmpHelper.UpdateMovementTmpEx(new MOVEMENTS_TMP { MNT_REF = "T2", ITEM_CODE = "A", QUANTITY = 0.5f }, 2.5m, "E")));
            rows = Movements_TmpHelper.GetMovementTmpInfo_DS().Tables[0];
            // Under a comma culture, 3 + 0.5 = 3.5 units, and 3.5 × 2.5 = 8.75.
            Assert.Equal(new object[] { 3.5d, 8.75m }, new object[] { rows.Rows[2]["QUANTITY"], rows.Rows[2]["STD_VALUE"] });

            a.NOTE = "changed";
            a.QUANTITY = 9;
            // This update writes the note, and the quantity becomes 9.
            Assert.Equal(1, Movements_TmpHelper.UpdateMovementTmp(a));
            Assert.Equal("changed", Movements_TmpHelper.GetMovementTmpByItemCodeMntRefEx("A", "T1")[0].NOTE);

            MOVEMENTS line = Movements_TmpHelper.GetMovementTmpByItemCodeMntRefEx("A", "T1")[0].TO_MOVEMENT();
            line.MVMNT_REF = "IMP1";
            line.MVMNT_TYPE = "I";
            // The converted line keeps quantity, price, customer and note. The new header takes
            // its NOTE from that line.
            Assert.Equal(2, MovementHelper.Insert(line, true));
            Assert.Equal(new object[] { 9f, 10m, "C1", "changed" }, new object[] { line.QUANTITY, line.LAT_PRICE, MovementHelper.GetMovements("IMP1", "I")[0].CUST_CODE, MovementsHdrHelper.GetMovements("IMP1")[0].NOTE });

            Assert.Equal(1, Movements_TmpHelper.DeleteMovementTmpByItemCodeNMntRef("A", "T1"));
            // Deleting A leaves only B in T1, so removing all of T1 removes 1 line, and a second
            // attempt removes 0.
            Assert.Equal(1, Movements_TmpHelper.DeleteMovementsTmpByMntRef("T1"));
            Assert.Equal(0, Movements_TmpHelper.DeleteMovementsTmpByMntRef("T1"));
            // A voucher with no lines totals 0.
            Assert.Equal(0, Movements_TmpHelper.getAmountItems("T1"));
        }
        #endregion

        #region Page links
        [Fact]
        public void PageCountAndLinks()
        {
            for (int i = 1; i <= 25; i++)
            {
                MovementHelper.Insert(Line("IMP1", i.ToString("000"), "I", "A", 1, 1), false);
            }
            int nTotalItems = 0;
            // Runs the given count query and reads its TOTALROWS column: 25 rows at 10 per page
            // give 3 pages.
            Assert.Equal(3, CommFuncs.GetTotalPages(10, "SELECT COUNT(*) AS TOTALROWS FROM INV_MOVEMENTS", ref nTotalItems));
            Assert.Equal(25, nTotalItems);
            // No rows gives 0 pages and a total of 0.
            Assert.Equal(0, CommFuncs.GetTotalPages(10, "SELECT COUNT(*) AS TOTALROWS FROM INV_MOVEMENTS WHERE 1=0", ref nTotalItems));
            Assert.Equal(0, nTotalItems);

            string links = CommFuncs.Pagination(2, 10, "lnk", 5);
            // The list opens with a previous-page link that carries the link name and the last
            // argument, 5.
            Assert.StartsWith("<div class=\"pagination\"><ul><li><a href=\"javascript:void(0);\"  onclick=\"PriviousPage('lnk',5);\">", links);
            // The current page is shown as a span, not a link.
            Assert.Contains("<li><span>2</span></li>", links);
            // Only pages 1, 3 and 4 get SelectPage links, although there are 10 pages.
            Assert.Equal(new[] { "1", "3", "4" }, links.Split("SelectPage(").Skip(1).Select(x => x.Split(',')[0]));
            Assert.Contains("NextPage('lnk',5)", links);
            Assert.EndsWith("</ul></div>", links);
            // One page or none: no list, and no stray closing tags.
            Assert.Equal("", CommFuncs.Pagination(1, 1, "lnk", 5));
            Assert.Equal("", CommFuncs.Pagination(1, 0, "lnk", 5));
        }
        #endregion
    }
}
