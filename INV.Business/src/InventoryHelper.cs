/*
 * Keeps per-month stock balances in the INV_INVENTORY table and answers searches, page counts,
 * price lookups and a weight report against them. Each movement goes from
 * UpdateInventory(MOVEMENTS) into an INVENTORY record, which UpdateInventory(INVENTORY, string)
 * fills in from the item catalog and then saves in one of three ways. It updates this month's row,
 * carries the newest earlier row forward into a new row for this month, or inserts a first row.
 * CalcInv applies the movement's quantities and values to the balance fields. Carrying a row
 * forward also resets the old row's LAST_PERIOD, so LAST_PERIOD=PERIOD marks the newest row for an
 * item, location and purpose, and several lookups filter on it. Search text is either escaped with
 * SqlValue.Escape or reduced to a number by ToSqlNumber before it is joined into SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using TN.ComLib;
using TN.ComLib.Config;
using TN.ComLib.DateTime;
using TN.ComLib.File;
using TN.ComLib.DB;
using INV.Model;

namespace INV.Business
{
    /// <summary>
    /// Calls to GetOne, GetList, Insert and Update without a class name go to the
    /// CommonHelper&lt;INVENTORY&gt; base class.
    /// </summary>
    public class InventoryHelper : CommonHelper<INVENTORY>
    {
        #region Static Value
        /// <summary>
        /// Placeholders are item code, location and purpose. LAST_PERIOD=PERIOD keeps only rows
        /// that UpdateInventory has left as the newest period for that key, and among those the
        /// latest UPDATED wins.
        /// </summary>
        private const string SQL_GETLASTINVENTORYBYITEMCODE = "SELECT TOP 1 INV_QTY FROM INV_INVENTORY WHERE ITEM_CODE='{0}' AND LOC_CODE='{1}' AND PURPOSE_ID={2} AND LAST_PERIOD=PERIOD ORDER BY UPDATED DESC";
        /// <summary>
        /// The fourth placeholder is a LIKE pattern. Callers wrap a model name as %,name,% because
        /// MODEL_NAME holds comma-wrapped lists.
        /// </summary>
        private const string SQL_GETAVEPRICE = "SELECT TOP 1 AVE_PRICE FROM INV_INVENTORY WHERE ITEM_CODE='{0}'AND LOC_CODE='{1}' AND PURPOSE_ID={2} AND MODEL_NAME LIKE '{3}' AND LAST_PERIOD=PERIOD ORDER BY UPDATED DESC";
        private const string SQL_GETLATPRICE = "SELECT TOP 1 LAT_PRICE FROM INV_INVENTORY WHERE ITEM_CODE='{0}'AND LOC_CODE='{1}' AND LAST_PERIOD=PERIOD ORDER BY UPDATED DESC";
        private const string SQL_GETTOTALPAGE = "SELECT COUNT(INV_REF) AS TOTALROWS FROM INV_INVENTORY ";
        /// <summary>
        /// Placeholders in order are the new LAST_PERIOD value, item code, period, location and
        /// purpose.
        /// </summary>
        private const string SQL_UPDATE_LASTPERIOD = "UPDATE INV_INVENTORY SET LAST_PERIOD={0} WHERE ITEM_CODE='{1}' AND PERIOD={2} AND LOC_CODE='{3}' AND PURPOSE_ID={4}";
        private const string SQL_DELINVBYREF = "DELETE FROM INV_INVENTORY WHERE INV_REF='{0}'";
        /// <summary>
        /// Placeholders are the counted column, the table name (aliased T) and a ready-made WHERE
        /// clause, which may be empty.
        /// </summary>
        private const string SQL_COUNT = "SELECT COUNT({0}) AS TOTALROWS FROM {1} AS T {2} ";
        /// <summary>
        /// Multiplies each row's unit WEIGHT by INV_QTY and sums the result per device and
        /// location. The placeholder takes a WHERE clause or an empty string.
        /// </summary>
        private const string SQL_REPORT_WEIGHT = @"SELECT DEV_ID,DEV_NAME,LOC_NAME,SUM(WEIGHT  * INV_QTY) AS WEIGHT,SUM(INV_QTY) AS INV_QTY
                                                    FROM [INV_INVENTORY]
                                                    {0}
                                                   GROUP BY DEV_ID,DEV_NAME,LOC_NAME";
        

        #endregion

        #region [ Public Functions ]
        /// <summary>
        /// Trả về giá trị sử dụng theo loại giá quy đổi chỉ định (PriceByName) 
        /// nếu không tìm thấy thì return 1
        /// </summary>
        /// <param name="inv"></param>
        /// <param name="priceByName"></param>
        /// <returns></returns>
        public static decimal GetPriceByValue(INVENTORY inv, string priceByName)
        {
            // A missing record or an empty field name gives 1, so a caller that multiplies by the
            // result leaves amounts unchanged.
            if (inv == null || String.IsNullOrEmpty(priceByName))
            {
                return 1;
            }
            // Reads the field named by priceByName from the record through ModelUtil, so the name
            // must match a property of INVENTORY.
            decimal priceValue = (decimal)ModelUtil.GetValueAt(inv, priceByName);
            // Zero or negative conversion values are also replaced by 1, so the result is always
            // positive.
            if (priceValue <=0)
            {
                return 1;
            }
            return priceValue;
        }
        /// <summary>
        /// Tim kiem inbentory theo item quyet dinh
        /// </summary>
        /// <param name="invdetail">Chi tiet nhap/xuat kho</param>
        /// <returns></returns>
        public static INVENTORY GetOne(INVENTORYDETAIL invdetail)
        {
            // Returns null when no detail is given, without querying.
            if (invdetail == null)
            {
                return null;
            }
            // These four fields identify one balance row: item, month, location and purpose.
            var condition = new INVENTORYSEARCHCONDTION()
            {
                ITEM_CODE = invdetail.ITEM_CODE,
                PERIOD = invdetail.PERIOD,
                LOC_CODE = invdetail.LOC_CODE,
                PURPOSE_ID = invdetail.PURPOSE_ID
            };

            // Goes to the inherited condition-based GetOne, which returns the first matching row.
            return GetOne(condition);
        }

        /// <summary>
        /// Tạo phương thức tìm kiếm tồn kho
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="nCurPage"></param>
        /// <param name="nTotalPages"></param>
        /// <param name="itemInPage"> </param>
        /// <returns></returns>
        public static List<INVENTORY> GetInventory(INVSEARCHCONDTION condition, int nCurPage, int nTotalPages, int itemInPage)
        {
            try
            {
                // The WHERE clause text goes to the stored procedure as a parameter, not as part
                // of the SQL text.
                var strCondition = GenSQLSearch(condition);
                SqlParameter[] param = new SqlParameter[3];
                // Rows are numbered from 1. Page 3 with 20 items per page gives rowStart 41.
                int rowStart = (nCurPage - 1) * itemInPage + 1;
                param[0] = new SqlParameter("@RowStart", SqlDbType.VarChar);
                param[0].Value = rowStart.ToString();
                param[1] = new SqlParameter("@RowEnd", SqlDbType.VarChar);
                // RowEnd is normally nCurPage*itemInPage, for example 60 for page 3. Only when
                // nCurPage is one past nTotalPages does it become nTotalPages*itemInPage. Both row
                // bounds are sent as text.
                param[1].Value = (nCurPage - 1 == nTotalPages ? nTotalPages * itemInPage : nCurPage * itemInPage);
                param[2] = new SqlParameter("@Condition", SqlDbType.NVarChar);
                param[2].Value = strCondition;
                // proSearchInventory returns a DataSet, which DataParse turns into INVENTORY
                // objects.
                return TN.ComLib.XML.DataParse<INVENTORY>.FromDataSet2List(DBAccess.Select("proSearchInventory", param));
            }
            catch (Exception ex)
            {
                // Any failure is logged and the caller gets null, not an empty list.
                Log.Write("GetInventory", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// GetInventoryRpt
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="nCurPage"></param>
        /// <param name="nTotalPages"></param>
        /// <param name="itemInPage"></param>
        /// <returns></returns>
        public static List<INVENTORY> GetInventoryRpt(INVSEARCHCONDTION condition, int nCurPage, int nTotalPages, int itemInPage)
        {
            // Works the same as GetInventory but calls proReportInventory, and it logs errors
            // under the same "GetInventory" tag.
            try
            {
                var strCondition = GenSQLSearch(condition);
                SqlParameter[] param = new SqlParameter[3];
                int rowStart = (nCurPage - 1) * itemInPage + 1;
                param[0] = new SqlParameter("@RowStart", SqlDbType.VarChar);
                param[0].Value = rowStart.ToString();
                param[1] = new SqlParameter("@RowEnd", SqlDbType.VarChar);
                param[1].Value = (nCurPage - 1 == nTotalPages ? nTotalPages * itemInPage : nCurPage * itemInPage);
                param[2] = new SqlParameter("@Condition", SqlDbType.NVarChar);
                param[2].Value = strCondition;
                // GetTotalPagesRpt also calls this with a very large page size to count report
                // rows.
                return TN.ComLib.XML.DataParse<INVENTORY>.FromDataSet2List(DBAccess.Select("proReportInventory", param));
            }
            catch (Exception ex)
            {
                Log.Write("GetInventory", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }


        /// <summary>
        /// Lấy số Mã kho tiếp theo trong DB
        /// </summary>
        /// <returns>Trả về mã kho</returns>
        public static string GetNewInvRef()
        {
            // Tìm số ref hiện tại trong database
            INVENTORY entity = CommonHelper<INVENTORY>.GetOne(new INVSEARCHCONDTION()
                {
                    ORDER_BY = " INV_REF ",
                    ORDER_TYPE = " DESC "
                });

            // With no rows in the table yet, numbering starts at "0001".
            if (entity == null)
            {
                return "0001";

            }
            // Adds 1 to the numeric value of the highest INV_REF, using 0 as the fallback value,
            // and pads the result to at least four digits. "0041" becomes "0042", and 12345
            // becomes "12346" unpadded. A reference that is not numeric therefore gives "0001".
            return (NumberUtil.TryParseInt(entity.INV_REF, 0)+1).ToString("000#");

        }

        /// <summary>
        /// Cập nhât tồn kho dựa vào movments
        /// </summary>
        /// <param name="mvmnt"></param>
        /// <returns></returns>
        public static int UpdateInventory(MOVEMENTS mvmnt)
        {
            // A missing movement or movement type changes nothing and reports 0 rows.
            if (mvmnt == null || String.IsNullOrEmpty(mvmnt.MVMNT_TYPE))
            {
                return 0;
            }
            // Copies the movement's identity, location, stack and price fields into a new balance
            // record, which the second UpdateInventory then merges into stored rows.
            INVENTORY inv = new INVENTORY();
            inv.ITEM_CODE = mvmnt.ITEM_CODE;
            inv.ITEM_NAME = mvmnt.ITEM_NAME;
            inv.BARCODE = mvmnt.BARCODE;

            inv.PERIOD = mvmnt.PERIOD;
            // PRICE is fixed to 0 here. The prices that are kept are STD_PRICE, LAT_PRICE and
            // AVE_PRICE.
            inv.PRICE = 0;
            inv.UNIT = mvmnt.UNITS;

            inv.LOC_CODE = mvmnt.LOC_CODE;
            inv.LOC_NAME = mvmnt.LOC_NAME;

            inv.STACK_ID = mvmnt.STACK_ID; 
            inv.STACK_NAME = mvmnt.STACK_NAME;

            inv.STD_PRICE = mvmnt.STD_PRICE;
            inv.LAT_PRICE = mvmnt.LAT_PRICE;
            inv.AVE_PRICE = mvmnt.AVE_PRICE;

            inv.PURPOSE_ID = mvmnt.PURPOSE_ID;
            inv.PURPOSE_NAME = mvmnt.PURPOSE_NAME;
            inv.IMAGE = mvmnt.IMAGE;
            inv.MODEL_NAME = mvmnt.MODEL_NAME;
            inv.SPECIFICATION = mvmnt.SPECIFICATION;
            inv.PRICE_BY_VALUE = mvmnt.PRICE_BY_VALUE;

            inv.STACK_ID = mvmnt.STACK_ID;
            inv.STACK_NAME = mvmnt.STACK_NAME;

            // Chooses which counter pair receives the movement quantity. Imports are valued at
            // LAT_VALUE and the other types at AVE_VALUE. A type not listed leaves every counter
            // at its default but still goes on to be saved.
            switch (mvmnt.MVMNT_TYPE.ToUpper())
            {
                case "I":
                    inv.IMP_QTY = mvmnt.QUANTITY;
                    inv.IMP_VALUE = mvmnt.LAT_VALUE;
                    break;
                // "O" fills the export counters, which CalcInv later takes out of the TMP (held)
                // amount rather than out of INV_QTY.
                case "E": case "O":
                    inv.EXP_QTY = mvmnt.QUANTITY;
                    inv.EXP_VALUE = mvmnt.AVE_VALUE;
                    break;
                case "T": case "B":
                    inv.TMP_QTY = mvmnt.QUANTITY;
                    inv.TMP_VALUE = mvmnt.AVE_VALUE;
                    break;
                // "R" uses the same TMP fields as "T"/"B". CalcInv gives it the opposite sign.
                case "R":
                    inv.TMP_QTY = mvmnt.QUANTITY;
                    inv.TMP_VALUE = mvmnt.AVE_VALUE;
                    break;
            }

            // UPDATED holds the day as yyyyMMdd text.
            inv.UPDATED = DateTimeConvert.GetDate(DateTime.Today, "yyyyMMdd");
            // Passes MVMNT_TYPE in its original case. The second overload and CalcInv upper-case
            // it in their switches.
            return UpdateInventory(inv, mvmnt.MVMNT_TYPE);
        }

        /// <summary>
        /// Cập nhật bảng tồn kho dựa vào item tuyền vào
        /// 
        /// Điều kiện update: Cập nhật bảng tồn kho trên kỳ hiện tại dựa trên điều kiện ItemCode, Period hiện tại, LocCode Và PurposeId,
        ///     nếu ko có thì phải GET item gần nhất của tháng trước đó trên điều kiện ItemCode, LocCode và PurposeId => sau đó cộng giá trị 
        ///     ingreturn (vào bảng inventory ko phải là bảng lịch sử, giá trị trước đó ko đc thay đổi)
        /// </summary>
        public static int UpdateInventory(INVENTORY item, string mntType)
        {
            try
            {
                // A null record is treated as nothing to save and returns 0.
                if (item == null)
                {
                    return 0;
                }
                // Looks up the item catalog by code. When an entry exists, its category, factory,
                // device, names, model, limits, image, weight and barcode replace the values that
                // came with the movement.
                ITEMS catalog = CommonHelper<ITEMS>.GetOne(new ITEMSEARCHCONDITION()
                    {
                        ITEM_CODE = item.ITEM_CODE
                    });
                if (catalog != null)
                {
                    item.CAT_NAME = catalog.CAT_NAME;
                    item.FAC_NAME = catalog.FACTORY_NAME;
                    item.DEV_NAME = catalog.DEVICE_NAME;
                    item.CAT_ID = catalog.CAT_CODE;
                    item.FAC_ID = catalog.FACTORY_CODE;
                    item.DEV_ID = catalog.DEVICE_CODE;
                    item.ITEM_NAME = catalog.ITEM_NAME;
                    item.ITEM_NAME_NOSIGN = catalog.ITEM_NAME_NOSIGN;
                    item.MODEL_NAME = catalog.MODEL_NAME;
                    item.SPECIFICATION = catalog.SPECIFICATION;
                    item.DESCRIPTN = catalog.DESCRIPTN;
                    item.MIN_QTY = catalog.QUANTITY_MIN;
                    item.MAX_QTY = catalog.QUANTITY_MAX;
                    item.IMAGE = catalog.IMAGE;
                    item.WEIGHT = catalog.WEIGHT;
                    item.BARCODE = catalog.BARCODE;
     
                }
                


                // Overwrites any incoming PERIOD with the current month as a six-digit yyyyMM
                // number. All later lookups use this month.
                string period = DateTimeConvert.GetDate(DateTime.Today, "yyyyMM");
                item.PERIOD = NumberUtil.TryParseInt(period);

                // Lấy inventory hiện tại (Trong cùng kỳ tính toán với library hiện tai)
                INVENTORY inv = CommonHelper<INVENTORY>.GetOne(new INVSEARCHCONDTION()
                {
                    ITEM_CODE = item.ITEM_CODE,
                    PERIOD = item.PERIOD,
                    LOC_CODE = item.LOC_CODE,
                    PURPOSE_ID = item.PURPOSE_ID
                });

                // Kiểm tra đã có inventory cùng dòng itemCode Period, LocCode, PurposeId -> thực hiện calc và update inventory
                if (inv != null)
                {
                    // Base column list for the update. Each movement type below adds only the
                    // counters it changes, so other counters in the stored row stay as they are.
                    string fields = "INV_QTY,INV_VALUE,UPDATED,ITEM_NAME,ITEM_NAME_NOSIGN,MODEL_NAME,DESCRIPTN,WEIGHT,BARCODE,STACK_ID,STACK_NAME";

                    // Applies the movement to the stored row before any other field is
                    // overwritten.
                    CalcInv(ref inv, item, 1, mntType);
                    switch (mntType.ToUpper())
                    {
                        case "I":
                            fields += ",IMP_QTY,IMP_VALUE,LAT_PRICE,AVE_PRICE";
                            break;
                        case "E":
                            fields += ",EXP_QTY,EXP_VALUE";
                            break;
                        case "T": case "B":
                            fields += ",TMP_QTY,TMP_VALUE";
                            break;
                        case "R": 
                            fields += ",TMP_QTY,TMP_VALUE";
                            break;
                        case "O":
                            // "O" changes both export and held counters, so both pairs are
                            // written. INV_QTY is in the list but unchanged for this type.
                            fields += ",EXP_QTY,EXP_VALUE,TMP_QTY,TMP_VALUE";
                            break;
                    }
                    inv.CAT_NAME = item.CAT_NAME;
                    inv.FAC_NAME = item.FAC_NAME;
                    inv.DEV_NAME = item.DEV_NAME;
                    inv.CAT_ID = item.CAT_ID;
                    inv.FAC_ID = item.FAC_ID;
                    inv.DEV_ID = item.DEV_ID;
                    inv.ITEM_NAME = item.ITEM_NAME;
                    inv.ITEM_NAME_NOSIGN = item.ITEM_NAME_NOSIGN;
                    inv.MODEL_NAME = item.MODEL_NAME;
                    inv.DESCRIPTN = item.DESCRIPTN;
                    // The update also refreshes the descriptive fields, the prices and the date
                    // from the incoming record.
                    inv.UPDATED = DateTimeConvert.GetDate(DateTime.Today, "yyyyMMdd");

                    inv.STD_PRICE = item.STD_PRICE;
                    inv.LAT_PRICE = item.LAT_PRICE;
                    inv.AVE_PRICE = item.AVE_PRICE;
                    // item.WEIGHT already holds the catalog's weight where there is one.
                    inv.WEIGHT = item.WEIGHT;
                    inv.BARCODE = item.BARCODE;
                    // STACK_ID is kept as a comma-wrapped list. Stored ",A," plus incoming "B"
                    // gives ",A,B,", and "A" again is left as is. A null stored STACK_ID throws
                    // here, and the outer catch then returns 0.
                    if (("," + inv.STACK_ID.Trim(',') + ",").IndexOf("," + item.STACK_ID + ",") == -1)
                    {
                        inv.STACK_ID = ("," + (inv.STACK_ID + item.STACK_ID).Trim(',') + ",");
                    }
                    // Stack names are merged with the same comma-wrapped rule as the IDs.
                    if (("," + inv.STACK_NAME.Trim(',') + ",").IndexOf("," + item.STACK_NAME + ",") == -1)
                    {
                        inv.STACK_NAME = "," + (inv.STACK_NAME + item.STACK_NAME).Trim(',') + ",";
                    }
                    // The update is keyed on item, period, location and purpose, taken from the
                    // incoming record. Returns the count reported by CommonHelper.Update.
                    return CommonHelper<INVENTORY>.Update(inv, fields.Split(','), false, new string[] { "ITEM_CODE", "PERIOD", "LOC_CODE", "PURPOSE_ID" }, new string[] { item.ITEM_CODE, item.PERIOD.ToString(), item.LOC_CODE, item.PURPOSE_ID.ToString() });
                }

                // Kiểm tra dòng itemCode trên Period, LocCode, PurposeId: 
                //      -> Insert mới dòng itemCode với giá trị sau khi calc từ giá trị được tìm được trên cùng dòng itemcode, LocCode và Purpose, ở Period gần nhất trước đó
                inv = CommonHelper<INVENTORY>.GetOne(new INVSEARCHCONDTION()
                {
                    ITEM_CODE = item.ITEM_CODE,
                    LOC_CODE = item.LOC_CODE,
                    PURPOSE_ID = item.PURPOSE_ID,
                    ORDER_BY = " PERIOD ",
                    ORDER_TYPE = " DESC "
                });
                // No row exists for this month, so the newest row for the same item, location and
                // purpose is used as the starting point. Sorting PERIOD descending makes that row
                // the most recent one.
                if (inv != null)
                {
                    //Assign các giá trị
                    inv.INV_FIRST_QTY =  inv.INV_QTY;
                    // The previous closing balance becomes this month's opening balance, and the
                    // movement counters below restart from 0.
                    inv.INV_FIRST_VALUE = inv.INV_VALUE;

                    inv.IMP_QTY = 0;
                    inv.IMP_VALUE = 0;
                    inv.EXP_QTY = 0;
                    inv.EXP_VALUE = 0;
                    inv.TMP_QTY = 0;
                    inv.TMP_VALUE = 0;

                    inv.CAT_NAME = item.CAT_NAME;
                    inv.FAC_NAME = item.FAC_NAME;
                    inv.DEV_NAME = item.DEV_NAME;
                    inv.CAT_ID = item.CAT_ID;
                    inv.FAC_ID = item.FAC_ID;
                    inv.DEV_ID = item.DEV_ID;
                    inv.BARCODE = item.BARCODE;
                    // The new month's stack lists start from the incoming stack alone, not from
                    // the previous month's list.
                    inv.STACK_ID = "," + item.STACK_ID + ",";
                    inv.STACK_NAME = "," + item.STACK_NAME + ",";
                    inv.ITEM_NAME = item.ITEM_NAME;
                    inv.ITEM_NAME_NOSIGN = item.ITEM_NAME_NOSIGN;
                    inv.MODEL_NAME = item.MODEL_NAME;
                    inv.SPECIFICATION = item.SPECIFICATION;
                    inv.DESCRIPTN = item.DESCRIPTN;
                    inv.STD_PRICE = item.STD_PRICE;
                    inv.LAT_PRICE = item.LAT_PRICE;
                    inv.AVE_PRICE = item.AVE_PRICE;

                    // Keeps the old period so the previous row can be located again after the
                    // insert.
                    int last_period = inv.PERIOD;
                    inv.PERIOD = NumberUtil.TryParseInt(DateTimeConvert.GetDate(DateTime.Today, "yyyyMM"));
                    // The new row is marked as the newest (LAST_PERIOD equal to PERIOD).
                    inv.LAST_PERIOD = inv.PERIOD;
                    // Applies the movement on top of the carried-forward balance. Opening 10 and
                    // an import of 5 gives INV_QTY 15 and IMP_QTY 5.
                    CalcInv(ref inv, item, 1, mntType);
                    // The carried row gets a new reference so it is inserted as a separate row. It
                    // does not replace the earlier month's row.
                    inv.INV_REF = InventoryHelper.GetNewInvRef();
                    inv.IMAGE = item.IMAGE;
                    inv.WEIGHT = item.WEIGHT;
                    int nInsert = CommonHelper<INVENTORY>.Insert(inv);
                    // The old row is updated only after a successful insert. Its LAST_PERIOD is
                    // set to the new month, which removes it from the LAST_PERIOD=PERIOD lookups.
                    if (nInsert > 0)
                    {
                        int nUpdate = CommonHelper<INVENTORY>.Update(inv, new string[] { "LAST_PERIOD" }, false, new string[] { "ITEM_CODE", "PERIOD", "LOC_CODE", "PURPOSE_ID" }, new string[] { inv.ITEM_CODE, last_period.ToString(), inv.LOC_CODE, inv.PURPOSE_ID.ToString() });
                        if (nUpdate == 0)
                        {
                            // A failed back-link is only logged. The insert count is still
                            // returned as success.
                            Log.Write("UpdateInventory", "Khong update duoc LAST_PERIOD");
                        }
                    }
                    return nInsert;
                }
                else
                {
                    // First-ever row for this key. Stack lists are comma-wrapped to match the
                    // merge rule used above.
                    item.STACK_ID = "," + item.STACK_ID + ",";
                    item.STACK_NAME = "," + item.STACK_NAME + ",";
                    // The opening balance is taken from the import counters only. For a first
                    // movement that is not an import, INV_QTY gets whatever IMP_QTY holds.
                    item.INV_QTY = item.IMP_QTY;
                    item.INV_VALUE = item.IMP_VALUE;
                    item.LAST_PERIOD = item.PERIOD;
                    item.INV_REF = InventoryHelper.GetNewInvRef();
                    return CommonHelper<INVENTORY>.Insert(item);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the catalog lookup or CalcInv, is logged and
                // reported as 0 rows.
                Log.Write("UpdateInventory", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
        }

        /// <summary>
        /// Tính toán giá trị tồn kho từ hàng hóa mới
        ///     inv: Giá trị tồn kho trước đó (period trước)
        ///     itemNew: hàng hóa cần nhập hoặc xuất
        ///     delta: biến delta = 1 nếu execute nhập xuất kho, =-1 nếu huỷ bỏ làm thay đổi tồn 
        /// </summary>
        /// <param name="inv"></param>
        /// <param name="itemNew"></param>
        public static void CalcInv(ref INVENTORY inv, INVENTORY itemNew, int delta, string mntType)
        {
            
            // A null mntType throws here. An unlisted type leaves inv unchanged.
            switch (mntType.ToUpper())
            {
                // An import adds to both the import counters and the balance.
                case "I":

                    inv.IMP_QTY += itemNew.IMP_QTY;
                    inv.IMP_VALUE += itemNew.IMP_VALUE;
                    inv.INV_QTY += itemNew.IMP_QTY;
                    inv.INV_VALUE += itemNew.IMP_VALUE;
                    break;
                // An export adds to the export counters and reduces the balance. No lower bound is
                // applied, so the balance can go below 0 here.
                case "E":
                    inv.EXP_QTY += itemNew.EXP_QTY;
                    inv.EXP_VALUE += itemNew.EXP_VALUE;
                    inv.INV_QTY -= itemNew.EXP_QTY;
                    inv.INV_VALUE -= itemNew.EXP_VALUE;
                    break;
                // "T"/"B" move quantity from the balance into TMP (held). With INV_QTY 10, a "T"
                // of 3 leaves INV_QTY 7 and TMP_QTY 3.
                case "T":case "B":
                    inv.TMP_QTY += itemNew.TMP_QTY;
                    inv.TMP_VALUE += itemNew.TMP_VALUE;
                    inv.INV_QTY -= itemNew.TMP_QTY;
                    inv.INV_VALUE -= itemNew.TMP_VALUE;
                    break;
                // "R" reverses a hold and moves quantity from TMP back into the balance. With
                // TMP_QTY 3, an "R" of 3 restores INV_QTY by 3 and sets TMP_QTY to 0.
                case "R":
                    inv.TMP_QTY -= itemNew.TMP_QTY;
                    inv.TMP_VALUE -= itemNew.TMP_VALUE;
                    inv.INV_QTY += itemNew.TMP_QTY;
                    inv.INV_VALUE += itemNew.TMP_VALUE;
                    break;
                // "O" issues goods that are already held. It reads the EXP fields, adds them to
                // the export counters and reduces TMP, and INV_QTY does not change because the
                // hold already reduced it.
                case "O":
                    inv.EXP_QTY += itemNew.EXP_QTY;
                    inv.EXP_VALUE += itemNew.EXP_VALUE;
                    inv.TMP_QTY -= itemNew.EXP_QTY;
                    inv.TMP_VALUE -= itemNew.EXP_VALUE;
                    break;
            }
            
        }

        /// <summary>
        /// Tính toán giá trị tồn kho từ hàng hóa mới
        ///     inv: Giá trị tồn kho trước đó (period trước)
        ///     itemNew: hàng hóa cần nhập hoặc xuất
        ///     delta: biến delta = 1 nếu execute nhập xuất kho, =-1 nếu huỷ bỏ làm thay đổi tồn 
        /// </summary>
        /// <param name="inv"></param>
        /// <param name="itemNew"></param>
        public static void CalcInvEx(ref INVENTORY inv, INVENTORY itemNew, int delta, string mntType)
        {

            // Counters change as in CalcInv. An import also records the movement's LAT_PRICE as
            // the latest price.
            switch (mntType.ToUpper())
            {
                case "I":
                    inv.IMP_QTY += itemNew.IMP_QTY;
                    inv.IMP_VALUE += itemNew.IMP_VALUE;
                    inv.INV_QTY += itemNew.IMP_QTY;
                    inv.INV_VALUE += itemNew.IMP_VALUE;
                    inv.LAT_PRICE = itemNew.LAT_PRICE;
                    break;
                case "E":
                    inv.EXP_QTY += itemNew.EXP_QTY;
                    inv.EXP_VALUE += itemNew.EXP_VALUE;
                    inv.INV_QTY -= itemNew.EXP_QTY;
                    inv.INV_VALUE -= itemNew.EXP_VALUE;
                    break;
                case "T":
                case "B":
                    inv.TMP_QTY += itemNew.TMP_QTY;
                    inv.TMP_VALUE += itemNew.TMP_VALUE;
                    inv.INV_QTY -= itemNew.TMP_QTY;
                    inv.INV_VALUE -= itemNew.TMP_VALUE;
                    break;
                case "R":
                    inv.TMP_QTY -= itemNew.TMP_QTY;
                    inv.TMP_VALUE -= itemNew.TMP_VALUE;
                    inv.INV_QTY += itemNew.TMP_QTY;
                    inv.INV_VALUE += itemNew.TMP_VALUE;
                    break;
                case "O":
                    inv.EXP_QTY += itemNew.EXP_QTY;
                    inv.EXP_VALUE += itemNew.EXP_VALUE;
                    inv.TMP_QTY -= itemNew.EXP_QTY;
                    inv.TMP_VALUE -= itemNew.EXP_VALUE;
                    break;
            }
            // Unlike CalcInv, this clamps the balance and held amounts at 0 after the change.
            // INV_QTY 2 with an export of 5 gives -3, which becomes 0. Quantity and value are
            // clamped separately.
            if (inv.INV_QTY < 0)
            {
                inv.INV_QTY = 0;
            }
            if (inv.INV_VALUE <0)
            {
                inv.INV_VALUE = 0;
            }
            if (inv.TMP_QTY < 0)
            {
                inv.TMP_QTY = 0;
            }
            if (inv.TMP_VALUE < 0)
            {
                inv.TMP_VALUE = 0;
            }
            // Copies prices, date and catalog fields from the incoming record. FAC_ID, FAC_NAME
            // and MODEL_NAME are not copied.
            inv.STD_PRICE = itemNew.STD_PRICE;
            inv.AVE_PRICE = itemNew.AVE_PRICE;
            inv.UPDATED = DateTimeConvert.GetDate(DateTime.Today, "yyyyMMdd");
            inv.CAT_NAME = itemNew.CAT_NAME;
            inv.DEV_NAME = itemNew.DEV_NAME;
            inv.CAT_ID = itemNew.CAT_ID;
            inv.DEV_ID = itemNew.DEV_ID;
            inv.ITEM_NAME = itemNew.ITEM_NAME;
            inv.ITEM_NAME_NOSIGN = itemNew.ITEM_NAME_NOSIGN;
            inv.DESCRIPTN = itemNew.DESCRIPTN;
            inv.WEIGHT = itemNew.WEIGHT;
            inv.BARCODE = itemNew.BARCODE;
        }
        /// <summary>
        /// Trả về số lượng tồn lần gần nhất
        /// </summary>
        /// <param name="itemCode">Mã hàng</param>
        /// <param name="locCode"> </param>
        /// <param name="purposeId"> </param>
        /// <returns></returns>
        public static float GetLastInventoryByItemCode(string itemCode, string locCode, int purposeId)
        {
            try
            {
                // Text inputs are escaped and purposeId goes in as an integer, so the format call
                // produces one complete statement.
                string sql = string.Format(SQL_GETLASTINVENTORYBYITEMCODE, SqlValue.Escape(itemCode), SqlValue.Escape(locCode), purposeId);
                DataSet dsInventory = DBAccess.Select(sql);
                if (dsInventory != null && dsInventory.Tables.Count > 0 && dsInventory.Tables[0].Rows.Count > 0)
                {
                    // Returns the newest current-period balance as a float, converted through its
                    // text form.
                    return NumberUtil.TryParseFloat(dsInventory.Tables[0].Rows[0]["INV_QTY"] + "");
                }
                // The SQL is logged only when no row was found and the write_sql_log setting is
                // above 0.
                if (ConfigReader.ReadInt("write_sql_log", 0) > 0)
                {
                    Log.Write("SQL_LOG", sql);
                }
            }
            catch (Exception ex)
            {
                Log.Write("GetLastInventoryByItemCode", ex.Source, ex.Message, ex.StackTrace);
                // A failed query and a missing row both return 0, so the caller cannot tell them
                // apart.
                return 0;
            }

            return 0;
        }
        /// <summary>
        /// Lay ra gia tri trung binh dua vao Entity MOVEMENTS va INVSETTINGS
        /// </summary>
        /// <param name="mvm"></param>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static decimal GetAVEPRICE_000(MOVEMENTS mvm, INVSETTINGS settings)
        {
            // Returns 0 when either the movement or the settings are missing.
            if (mvm == null || settings == null)
            {
                return 0;
            }
            INVENTORYSEARCHCONDTION condition = new INVENTORYSEARCHCONDTION();
            condition.ITEM_CODE = mvm.ITEM_CODE;
            condition.LOC_CODE = mvm.LOC_CODE;
            condition.PURPOSE_ID = mvm.PURPOSE_ID;
            // SEARCH_TYPE LIKE is set for every search here, so the conditions are matched with
            // LIKE.
            condition.SEARCH_TYPE = " LIKE ";
            // ORDER_BY includes the direction, so the most recently updated row comes first.
            condition.ORDER_BY = "UPDATED DESC";
            // Filters by model only when the INVENTORY_MODEL setting is on and the movement has a
            // model. The %,name,% pattern matches one entry of a comma-wrapped model list.
            if (settings.INVENTORY_MODEL>0 && !string.IsNullOrEmpty(mvm.MODEL_NAME))
            {
                condition.MODEL_NAME = "%,"+mvm.MODEL_NAME+",%";
            }
            // The search goes through the proSearchInventory procedure, and the first row's
            // AVE_PRICE is returned. No match gives 0.
            List<INVENTORY> lstInv = GetList(condition,"proSearchInventory");
            if (lstInv != null && lstInv.Count > 0)
            {
                return lstInv[0].AVE_PRICE;
            }
            return 0;
        }
        /// <summary>
        /// Trả về giá trị gia quyền gần nhất của itemcode, LocCode và PurposeId
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="locCode"></param>
        /// <param name="purposeId"></param>
        /// <returns></returns>
        public static decimal GetAVEPRICE_000(string itemCode, string locCode, int purposeId, string modelName)
        {
            try
            {
                // Wraps the model name to match one entry of the comma-wrapped MODEL_NAME list. A
                // null or empty model name becomes an empty LIKE pattern, not a wildcard.
                if (!string.IsNullOrEmpty(modelName))
                {
                    modelName = "%," + modelName + ",%";
                }
                string sql = string.Format(SQL_GETAVEPRICE, SqlValue.Escape(itemCode), SqlValue.Escape(locCode), purposeId, SqlValue.Escape(modelName ?? ""));
                DataSet dsInventory = DBAccess.Select(sql);
                if (dsInventory != null && dsInventory.Tables.Count > 0 && dsInventory.Tables[0].Rows.Count > 0)
                {
                    // The price goes through its text form and TryParseDecimal.
                    return NumberUtil.TryParseDecimal(dsInventory.Tables[0].Rows[0]["AVE_PRICE"] + "");
                }
                if (ConfigReader.ReadInt("write_sql_log", 0) > 0)
                {
                    Log.Write("SQL_LOG", sql);
                }
            }
            catch (Exception ex)
            {
                Log.Write("GetAVEPRICE", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }

            return 0;
        }
        /// <summary>
        /// Tạo ra câu lệnh tìm kiếm tồn kho
        /// </summary>
        /// <param name="condition">Điều kiện lấy tồn kho</param>
        /// <returns></returns>
        private static string GenSQLSearch(INVSEARCHCONDTION condition)
        {
            // A missing condition gives an empty clause, so the procedure searches without
            // filters.
            if (condition == null)
            {
                return "";
            }
            StringBuilder sql = new StringBuilder();
            // The first filter added starts with WHERE, and every later one starts with AND.
            string cond = " WHERE ";
            if (!string.IsNullOrEmpty(condition.ITEM_CODE))
            {
                sql.Append(cond + " ITEM_CODE LIKE '%" + SqlValue.Escape(condition.ITEM_CODE) + "%' ");
                cond = " AND ";
            }
            if (!string.IsNullOrEmpty(condition.PERIOD_FROM))
            {
                // Period bounds go through ToSqlNumber, so text that is not a number becomes 0 and
                // is never inserted as written.
                sql.Append(cond + " PERIOD >=" + ToSqlNumber(condition.PERIOD_FROM));
                cond = " AND ";
            }
            if (!string.IsNullOrEmpty(condition.PERIOD_TO))
            {
                sql.Append(cond + " PERIOD <=" + ToSqlNumber(condition.PERIOD_TO));
                cond = " AND ";
            }
            if (!string.IsNullOrEmpty(condition.ITEM_NAME_NOSIGN))
            {
                sql.Append(cond + " ITEM_NAME_NOSIGN LIKE '%" + SqlValue.Escape(condition.ITEM_NAME_NOSIGN) + "%' ");
                cond = " AND ";
            }
            // Category and factory filters apply only for values above 0, so 0 means "any".
            if (condition.CAT_CODE > 0)
            {
                sql.Append(cond + " CAT_ID =" + condition.CAT_CODE);
                cond = " AND ";
            }
            if (condition.FAC_ID > 0)
            {
                sql.Append(cond + " FAC_ID =" + condition.FAC_ID);
                cond = " AND ";
            }
            if (!string.IsNullOrEmpty(condition.DEVICE_CODE))
            {
                sql.Append(cond + " DEV_ID =" + ToSqlNumber(condition.DEVICE_CODE));
                cond = " AND ";
            }
            //Kiểm tra số lượng hàng hóa trong kho sắp xếp nhỏ hơn số lượng hàng chỉ định
            if (condition.INV_QTY >= 0)
            {
                sql.Append(cond + " INV_QTY <=" + condition.INV_QTY);
                cond = " AND ";
            }
            if (!string.IsNullOrEmpty(condition.INV_QTY_MORE))
            {
                // INV_QTY_MORE is text. Only a positive parsed value adds the lower bound.
                int nMore = NumberUtil.TryParseInt(condition.INV_QTY_MORE);
                if (nMore>0)
                {
                    sql.Append(cond + " INV_QTY >" + nMore);
                    cond = " AND ";
                }
            }
            //Kiểm tra Model Name
            if (!string.IsNullOrEmpty(condition.MODEL_NAME))
            {
                // The N prefix makes the model pattern a Unicode literal.
                sql.Append(cond + " MODEL_NAME LIKE N'%" + SqlValue.Escape(condition.MODEL_NAME) + "%'");
                cond = " AND ";
            }

            // Kiểm tra location
            if (!string.IsNullOrEmpty(condition.LOC_CODE))
            {
                // ITEM_CODE "AB", LOC_CODE "K1" and INV_QTY -1 give " WHERE  ITEM_CODE LIKE '%AB%'
                // AND  LOC_CODE ='K1'".
                sql.Append(cond + " LOC_CODE ='" + SqlValue.Escape(condition.LOC_CODE) + "'");
                cond = " AND ";
            }
            if (condition.PURPOSE_ID > 0)
            {
                // The purpose ID is written as a quoted literal.
                sql.Append(cond + " PURPOSE_ID ='" + condition.PURPOSE_ID + "'");
                cond = " AND ";
            }
            if (condition.WARNING_QTY >0)
            {
                // A positive WARNING_QTY limits results to stock at or below its minimum. This is
                // the last filter, so the prefix is not switched afterwards.
                sql.Append(cond + " INV_QTY <= MIN_QTY");
            }
            if (ConfigReader.ReadInt("write_sql_log", 0) > 0)
            {
                Log.Write("SQL_LOG", sql.ToString());
            }
            // The result is a WHERE clause for proSearchInventory and proReportInventory, not a
            // complete statement.
            return sql.ToString();
        }
        /// <summary>
        /// Trả về tổng số trang 
        /// </summary>
        /// <param name="condition">Đk search</param>
        /// <param name="nItemsPerPage">số dòng trên 1 trang</param>
        /// <param name="nTotalItems">Out: Tổng số item tìm tháy</param>
        /// <returns></returns>
        public static int GetTotalPages(INVENTORYSEARCHCONDTION condition, int nItemsPerPage, ref int nTotalItems)
        {
            try
            {
                INVENTORY entity = new INVENTORY();
                int total_pages = 0;
                int total_item = 0;
                string cond = "";
                // A non-empty LAST_PERIOD is turned into the fixed filter LAST_PERIOD=PERIOD
                // (newest rows only). The field is then cleared so the generic builder does not
                // also emit it. The clearing changes the caller's condition object.
                if(!string.IsNullOrEmpty(condition.LAST_PERIOD))
                {
                    cond = " [LAST_PERIOD]=PERIOD ";
                    condition.LAST_PERIOD = "";
                }
                // DataParse builds the clause from the condition's fields. Null is treated as no
                // filter.
                string search_Condition = TN.ComLib.XML.DataParse<INVENTORYSEARCHCONDTION>.SQLSearchCondition(condition) ?? "";
                // entity.ToString() supplies the table name, both for the {TABLE_NAME} token and
                // for the count query.
                search_Condition = search_Condition.Replace("{TABLE_NAME}", entity.ToString());
                // Drops any ORDER BY part, which COUNT does not need.
                search_Condition = search_Condition.Split(new string[] { "ORDER BY" }, StringSplitOptions.None)[0];
                // The LAST_PERIOD filter starts the clause if nothing else did and is joined with
                // AND otherwise.
                if (string.IsNullOrEmpty(search_Condition) && !string.IsNullOrEmpty(cond))
                {
                    search_Condition = " WHERE " + cond;
                }
                else if (!string.IsNullOrEmpty(cond))
                {
                    search_Condition += " AND " + cond;
                }
                DataSet ds = DBAccess.Select(string.Format(SQL_COUNT, "ID", entity.ToString(), search_Condition));
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // Prefixing "0" turns an empty value into "0" before parsing.
                    total_item = NumberUtil.TryParseInt("0" + ds.Tables[0].Rows[0]["TOTALROWS"], 0);
                }
                // This rounds up. 40 items at 20 per page gives 2 pages. 45 items gives 45/20 +
                // 0.5 = 2.75, which rounds to 3.
                if (total_item % nItemsPerPage == 0)
                {
                    total_pages = total_item / nItemsPerPage;
                }
                else
                {
                    total_pages = (int)Math.Round((float)total_item / nItemsPerPage + 0.5);
                }
                // nTotalItems is set only on success. A null condition or nItemsPerPage of 0
                // throws, is caught, and leaves it unchanged with 0 pages.
                nTotalItems = total_item;
                if (ConfigReader.ReadInt("write_sql_log", 0) > 0)
                {
                    Log.Write("SQL_LOG", search_Condition);
                }
                return total_pages;
            }
            catch (Exception ex)
            {
                Log.Write("GetTotalPages", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
            
            
        }
     /// <summary>
     /// Tính tổng số trang thống kê tồn kho
     /// </summary>
     /// <param name="condition">Điều kiện tìm kiếm tồn kho</param>
     /// <param name="nItemsPerPage">Số dòng 1 trang</param>
     /// <param name="nTotalItems">Tổng số dòng tìm thấy</param>
     /// <returns></returns>
        public static int GetTotalPagesRpt(INVSEARCHCONDTION condition, int nItemsPerPage, ref int nTotalItems)
        {
            try
            {
                // A null condition is replaced by an empty one, so the count covers unfiltered
                // report rows.
                if (condition == null)
                {
                    condition = new INVSEARCHCONDTION();
                }

                // Page 1 with 9900000 items per page asks the procedure for rows 1 to 9900000. The
                // rows are then counted in memory.
                List<INVENTORY> lstInv = GetInventoryRpt(condition,1, 1000, 9900000);
                int total_pages = 0;
                if (lstInv != null)
                {
                    int total_item = lstInv.Count;
                    // If the report query failed, nTotalItems keeps the caller's value and 0 pages
                    // are returned.
                    nTotalItems = total_item;
                    if (total_item % nItemsPerPage == 0)
                    {
                        total_pages = total_item / nItemsPerPage;
                    }
                    else
                    {
                        // Same rounding up as GetTotalPages. 21 rows at 10 per page gives 3 pages.
                        total_pages = (int)Math.Round((float)total_item / nItemsPerPage + 0.5);
                    }
                    
                }
              
                return total_pages;
            }
            catch (Exception ex)
            {
                Log.Write("GetTotalPages", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }


        }
        /// <summary>
        /// Tính giá trị gia trung bình
        /// </summary>
        /// <param name="mvm"></param>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static decimal CalcAvePrice_000(MOVEMENTS mvm, INVSETTINGS settings)
        {
            if (mvm == null || settings == null)
            {
                return 0;
            }
            //Tính giá trị cần nhập thêm
            decimal importValue = (decimal)mvm.QUANTITY * mvm.LAT_PRICE * mvm.PRICE_BY_VALUE;
            double  quantity = (mvm.QUANTITY * (float)mvm.PRICE_BY_VALUE);

            INVENTORYSEARCHCONDTION condition = new INVENTORYSEARCHCONDTION();
            condition.ITEM_CODE = mvm.ITEM_CODE;
            condition.PERIOD = mvm.PERIOD;
            condition.LOC_CODE = mvm.LOC_CODE;
            condition.PURPOSE_ID = mvm.PURPOSE_ID;
            // As in GetAVEPRICE_000, the model filter applies only when INVENTORY_MODEL is on and
            // a model name is given.
            if (settings.INVENTORY_MODEL > 0 && !string.IsNullOrEmpty(mvm.MODEL_NAME))
            {
                condition.MODEL_NAME = "%," + mvm.MODEL_NAME + ",%";
                condition.SEARCH_TYPE = " LIKE ";
            }
            INVENTORY entity = CommonHelper<INVENTORY>.GetOne(condition);
            if (entity != null)
            {

                // Weighted average over stock and import. A stored INV_VALUE of 1000 for INV_QTY
                // 10 at factor 1, plus the import above, gives 2500 / 15 ≈ 166.67.
                return (entity.INV_VALUE + importValue) / (decimal)(entity.INV_QTY *(double)entity.PRICE_BY_VALUE + quantity);

            }

            // With no stored row, the average is just the import price per base unit. A zero
            // quantity throws DivideByZeroException, which this method does not catch.
            return importValue / (decimal)quantity;

        }

        /// <summary>
        /// Computes the same weighted average as the MOVEMENTS overload from explicit values,
        /// reading the stored balance with its own SQL. importQty and importValue are expected to
        /// be in base units already.
        /// </summary>
        public static decimal CalcAvePrice_000(string itemCode, int period, double importQty, decimal importValue, string locCode, int purposeId, string modelName)
        {
            // Returns 0 for a missing item code without querying.
            if (string.IsNullOrEmpty(itemCode))
            {
                return 0;
            }
            decimal averagePrice = 0;
            if (!string.IsNullOrEmpty(modelName))
            {
                modelName = "%," + modelName + ",%";
            }
            // Matches one exact period, not the newest row, and uses the same comma-wrapped model
            // pattern as GetAVEPRICE_000.
            string sql = string.Format("SELECT INV_QTY, INV_VALUE,PRICE_BY_VALUE FROM INV_INVENTORY WHERE ITEM_CODE='{0}' AND PERIOD={1} AND LOC_CODE='{2}' AND PURPOSE_ID={3} AND MODEL_NAME LIKE '{4}'", SqlValue.Escape(itemCode), period, SqlValue.Escape(locCode), purposeId, SqlValue.Escape(modelName ?? ""));
 
            DataSet dsInventory = DBAccess.Select(sql);
            if (dsInventory != null && dsInventory.Tables.Count > 0 && dsInventory.Tables[0].Rows.Count > 0)
            {
                decimal invValue = NumberUtil.TryParseDecimal(dsInventory.Tables[0].Rows[0]["INV_VALUE"] + "");
                double invQty = NumberUtil.TryParseDouble(dsInventory.Tables[0].Rows[0]["INV_QTY"] + "");
                // Phải nhân giá trị đơn vị tính của item trước khi tính toán giá gia quyền
                decimal priceByValue = Math.Max(NumberUtil.TryParseDecimal(dsInventory.Tables[0].Rows[0]["PRICE_BY_VALUE"] + ""),1);

                // A stored INV_VALUE of 600 for INV_QTY 3, plus an import of 800 for 4, gives 1400
                // / 7 = 200.
                averagePrice = (invValue + importValue) / (decimal)(invQty*(double)priceByValue + importQty);
            }
            // With no row, or a non-positive average such as one caused by a negative stored
            // value, falls back to importValue / importQty. A zero divisor throws, and this method
            // does not catch it.
            if(averagePrice<=0)
            {
                averagePrice = importValue / (decimal)importQty;
            }
            if (ConfigReader.ReadInt("write_sql_log", 0) > 0)
            {
                // The SQL is logged only after a successful calculation, when write_sql_log is
                // above 0.
                Log.Write("SQL_LOG", sql);
            }
            return averagePrice;
        }




        public static List<INVENTORY> GetItemsByCatIdLocId(string strCatId, string strLocId)
        {
            try
            {
                // Both IDs are escaped and compared as quoted text. Errors are logged and return
                // null.
                return DBAccess<INVENTORY>.Select("WHERE CAT_ID='"+SqlValue.Escape(strCatId)+"' AND LOC_CODE='"+SqlValue.Escape(strLocId)+"'");
            }
            catch (Exception ex)
            {
                Log.Write("GetItemsByCatIdLocId", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }

        public static List<INVENTORY> GetReportWeight(INVSEARCHCONDTION condition)
        {
            // Builds the WHERE clause piece by piece. The first filter carries " WHERE" and later
            // filters carry " AND ". A null condition throws, because this method has no
            // try/catch.
            var v_sCondition = String.Empty;
            string where = " WHERE";
            string add = "";

            if (!string.IsNullOrEmpty(condition.ITEM_CODE_OR))
            {
                // ITEM_CODE_OR is used as the LIKE pattern exactly as given and checked against
                // both code and plain name. It only acts as a wildcard search if the caller
                // includes % characters.
                v_sCondition += string.Format("{0}{1} (ITEM_CODE LIKE '{2}' OR ITEM_NAME_NOSIGN LIKE '{2}') ", where, add, SqlValue.Escape(condition.ITEM_CODE_OR));
                where = string.Empty;
                add = " AND ";
            }
           
            if (!string.IsNullOrEmpty(condition.DEV_ID))
            {
                // With DEV_ID "5" only, the clause is " WHERE DEV_ID = 5". With both filters,
                // DEV_ID is joined with AND. Text that is not a number becomes DEV_ID = 0.
                v_sCondition += string.Format("{0}{1} DEV_ID = {2}", where, add, ToSqlNumber(condition.DEV_ID));
            }


            // No period filter is added, so rows from every period matching the filters are
            // summed.
            string sql = string.Format(SQL_REPORT_WEIGHT, v_sCondition);

            if (ConfigReader.ReadInt("write_sql_log", 0) > 0)
            {
                Log.Write("SQL_LOG", sql);
            }

            // The inherited GetList runs the finished SQL and maps the grouped rows to INVENTORY
            // objects.
            return GetList(sql);
        
        }


        #endregion

        private static string ToSqlNumber(string value)
        {
            long number;
            // Writes only a parsed integer into SQL. "12" stays "12", while "12; x" or an empty
            // string becomes "0". Surrounding spaces are accepted by long.TryParse.
            return long.TryParse(value, out number) ? number.ToString() : "0";
        }
    }
}
