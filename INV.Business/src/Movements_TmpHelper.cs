/*
 * Manages the staging rows in INV_MOVEMENTS_TMP that gather the items of one transaction under a
 * shared MNT_REF. Rows are inserted, have their quantity and latest price adjusted, are looked up
 * by reference, item or purpose, are counted by item and barcode, and are deleted per item or per
 * whole reference. getAmountItems and getAmountPrice build on GetMovementTmpInfo to total the
 * quantity and the value of a reference. The lookups return null both when no row matches and
 * after a logged failure. The write and count methods return 0 after a logged failure.
 */
using System;
using System.Collections.Generic;
using INV.Model;
using TN.ComLib;
using TN.ComLib.DB;
using TN.ComLib.File;

namespace INV.Business
{
    /// <summary>
    /// Performs application logic for Movements_Tmp management
    /// </summary>
    public class Movements_TmpHelper: CommonHelper<MOVEMENTS_TMP>
    {
        /// <summary>
        /// Counts staging rows for one item, reference and barcode; GetTotalMvmnTmp reads the count
        /// from the COUNTITEMCODE column.
        /// </summary>
        private const string SQL_GETTOTALMVMNTTMP = "SELECT COUNT(ITEM_CODE) AS COUNTITEMCODE FROM INV_MOVEMENTS_TMP WHERE ITEM_CODE = '{0}' AND MNT_REF ='{1}' AND BARCODE='{2}'";

        #region Redefine
        /// <summary>
        /// Contructor
        /// </summary>
        public Movements_TmpHelper()
        { 
        }

        /// <summary>
        /// Matches rows that belong to either of two references.
        /// </summary>
        private const string CON_GETMOVEMENTTMPINFO = " WHERE MNT_REF='{0}' OR MNT_REF='{1}'";
        private const string SQL_GETMOVEMENTTMPINFO = "SELECT * FROM INV_MOVEMENTS_TMP";
        /// <summary>
        /// PURPOSE_ID is placed without quotes, so it is written into the condition as a number.
        /// </summary>
        private const string CON_GETMOVEMENTTMPBYITEMCODEMNTREF = " WHERE ITEM_CODE='{0}' AND MNT_REF='{1}' AND PURPOSE_ID={2}";
        private const string CON_GETMOVEMENTTMPBYITEMCODENMNTREF = " WHERE ITEM_CODE='{0}' AND MNT_REF='{1}'";
        /// <summary>
        /// In an UPDATE every right-hand side reads the row as it was before the update, so
        /// STD_VALUE uses the old QUANTITY plus the increment. An old quantity of 5, an increment
        /// of 3 and a price of 10 give QUANTITY 8 and STD_VALUE 80.
        /// </summary>
        private const string SQL_UPDATEMOVEMENTTMPEXP = "UPDATE INV_MOVEMENTS_TMP SET QUANTITY = QUANTITY + {0},LAT_PRICE={1}, STD_VALUE = (QUANTITY + {0})*{1} WHERE ITEM_CODE='{2}' AND MNT_REF = '{3}'";
        /// <summary>
        /// Holds the same statement as the template above; UpdateMovementTmpEx picks between them
        /// by movement type.
        /// </summary>
        private const string SQL_UPDATEMOVEMENTTMPIMP = "UPDATE INV_MOVEMENTS_TMP SET QUANTITY = QUANTITY + {0},LAT_PRICE={1}, STD_VALUE = (QUANTITY + {0})*{1} WHERE ITEM_CODE='{2}' AND MNT_REF = '{3}' ";
        private const string SQL_GETMOVEMENTTMPBYMNTREF = " WHERE MNT_REF='{0}'";
        private const string SQL_DELETEMOVEMENTTMPBYITEMCODENMNTREF = "DELETE FROM INV_MOVEMENTS_TMP WHERE ITEM_CODE ='{0}' AND MNT_REF ='{1}'";
        private const string SQL_DELETEMOVEMENTTMPBYMNTREF = "DELETE FROM INV_MOVEMENTS_TMP WHERE MNT_REF='{0}'";
        /// <summary>
        /// Takes the single highest MVMNT_REF from INV_MOVEMENTS for one period and type, by
        /// sorting in descending order and keeping the top row.
        /// </summary>
        private const string SQL_GETMVMNT_REF = "SELECT TOP 1 MVMNT_REF FROM INV_MOVEMENTS WHERE PERIOD='{0}' AND MVMNT_TYPE='{1}' ORDER BY MVMNT_REF DESC";

        /// <summary>
        /// Truy vấn danh sách sản phẩm Nhập/Xuất trong lần giao dịch
        /// </summary>
        /// <returns></returns>
        public static System.Data.DataSet GetMovementTmpInfo_DS()
        {
            try
            {
                // Reads every staging row of every reference, with no condition, as a raw DataSet.
                return DBAccess.Select(SQL_GETMOVEMENTTMPINFO);
            }
            catch (Exception e)
            {
                Log.Write("GetMovementTmpInfo_DS", e.Source, e.Message, e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Truy vấn danh sách sản phẩm Nhập/Xuất trong lần giao dịch
        /// </summary>
        /// <param name="strMntRef">Số ref giao dịch</param>
        /// <returns></returns>
        public static List<MOVEMENTS_TMP> GetMovementTmpInfo(string strMntRef)
        {
            // Returns the rows for one reference. The result is null when there are none or the
            // query throws, so callers test for null rather than for an empty list.
            try
            {
                string strCondition = " WHERE MNT_REF='"+ SqlValue.Escape(strMntRef) +"'";
                List<MOVEMENTS_TMP> listMvmntTmpInfo = DBAccess<MOVEMENTS_TMP>.Select(strCondition);
                if (listMvmntTmpInfo != null && listMvmntTmpInfo.Count > 0 )
                    return listMvmntTmpInfo;
                return null;
            }
            catch (Exception e)
            {
                Log.Write("GetMovementTmpInfo", e.Source, e.Message, e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Looks up rows by item code, reference and purpose, which are the same keys
        /// UpdateMovementTmp matches on. A null argument throws inside the try and yields null.
        /// </summary>
        public static List<MOVEMENTS_TMP> GetMovementTmpByItemCodeMntRef(MOVEMENTS_TMP movementTmp)
        {
            try
            {
                string strCondition = string.Format(CON_GETMOVEMENTTMPBYITEMCODEMNTREF, SqlValue.Escape(movementTmp.ITEM_CODE) , SqlValue.Escape(movementTmp.MNT_REF), movementTmp.PURPOSE_ID);
                List<MOVEMENTS_TMP> listMvmntTmpInfo = DBAccess<MOVEMENTS_TMP>.Select(strCondition);
                if (listMvmntTmpInfo != null && listMvmntTmpInfo.Count > 0)
                    return listMvmntTmpInfo;
                return null;
            }
            catch (Exception e)
            {
                Log.Write("GetMovementTmpByItemCodeMntRef", e.Source, e.Message, e.StackTrace);
                return null;
            }
        }
        /// <summary>
        /// Kiểm tra xem product(theo ItemCode) có trong giao dịch với 1 Số Ref xác định hay không
        /// </summary>
        /// <param name="strItemCode">Mã Item</param>
        /// <param name="strMvmntRef">Số Ref giao dịch</param>
        /// <returns></returns>
        public static List<MOVEMENTS_TMP> GetMovementTmpByItemCodeMntRefEx(string strItemCode, string strMvmntRef)
        {
            // Works like the lookup above but without the purpose, so rows of every purpose for
            // the item under that reference come back.
            try
            {
                string strCondition = string.Format(CON_GETMOVEMENTTMPBYITEMCODENMNTREF, SqlValue.Escape(strItemCode) , SqlValue.Escape(strMvmntRef));
                List<MOVEMENTS_TMP> listMvmntTmpInfo = DBAccess<MOVEMENTS_TMP>.Select(strCondition);
                if (listMvmntTmpInfo != null && listMvmntTmpInfo.Count > 0)
                    return listMvmntTmpInfo;
                return null;
            }
            catch (Exception e)
            {
                Log.Write("GetMovementTmpByItemCodeMntRefEx", e.Source, e.Message, e.StackTrace);
                return null;
            }
        }


        /// <summary>
        /// Truy vấn thông tin của Giao dịch
        /// </summary>
        /// <param name="strMvmntRef">Số Ref giao dịch</param>
        /// <returns></returns>
        public static List<MOVEMENTS_TMP> GetMovementTmpByMntRef(string strMvmntRef)
        {
            try
            {
                // Gives the same result as GetMovementTmpInfo: the rows for one reference, or null
                // when there are none.
                string strCondition = string.Format(SQL_GETMOVEMENTTMPBYMNTREF,SqlValue.Escape(strMvmntRef));
                List<MOVEMENTS_TMP> listMvmntTmpInfo = DBAccess<MOVEMENTS_TMP>.Select(strCondition);
                if (listMvmntTmpInfo != null && listMvmntTmpInfo.Count > 0)
                    return listMvmntTmpInfo;
                return null;
            }
            catch (Exception e)
            {
                Log.Write("GetMovementTmpByMntRef", e.Source, e.Message, e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Truy vấn thông tin của Giao dịch
        /// </summary>
        /// <param name="strMvmntRef1">Số Ref giao dịch tạm</param>
        /// <param name="strMvmntRef2">Số Ref giao dịch chính</param>
        /// <returns></returns>
        public static List<MOVEMENTS_TMP> GetMovementTmpByMntRefEx(string strMvmntRef1, string strMvmntRef2)
        {
            try
            {
                // Both references feed one OR condition, so rows under either reference come back
                // in a single list; the result is null when neither has any.
                string strCondition = string.Format(CON_GETMOVEMENTTMPINFO, SqlValue.Escape(strMvmntRef1),SqlValue.Escape(strMvmntRef2));
                List<MOVEMENTS_TMP> listMvmntTmpInfo = DBAccess<MOVEMENTS_TMP>.Select(strCondition);
                if (listMvmntTmpInfo != null && listMvmntTmpInfo.Count > 0)
                    return listMvmntTmpInfo;
                return null;
            }
            catch (Exception e)
            {
                Log.Write("GetMovementTmpByMntRefEx", e.Source, e.Message, e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Thêm Product cho giao dịch mới (trên bảng TMP)
        /// </summary>
        /// <param name="movementTmp">Product tham gia giao dịch</param>
        /// <returns></returns>
        public static int InsertMovementTmp(MOVEMENTS_TMP movementTmp)
        {
            try
            {
                // Returns what DBAccess<MOVEMENTS_TMP>.Insert returns, or 0 after logging a
                // failure.
                return DBAccess<MOVEMENTS_TMP>.Insert(movementTmp,"ID");
            }
            catch (Exception e)
            {
                Log.Write("InsertMovementTmp", e.Source, e.Message, e.StackTrace);
                return 0;
            }
        }

        /// <summary>
        /// Cập nhật số lượng nhập/xuất của giao dịch 
        /// </summary>
        /// <param name="movementTmp">Product tham gia giao dịch</param>
        /// <returns></returns>
        public static int UpdateMovementTmp(MOVEMENTS_TMP movementTmp)
        {
            try
            {
                // The update condition matches item code, reference and purpose, the same keys
                // GetMovementTmpByItemCodeMntRef reads.
                string strCondition = string.Format(CON_GETMOVEMENTTMPBYITEMCODEMNTREF, SqlValue.Escape(movementTmp.ITEM_CODE), SqlValue.Escape(movementTmp.MNT_REF), movementTmp.PURPOSE_ID);
                return DBAccess<MOVEMENTS_TMP>.Update(movementTmp, "ID", true, strCondition);
            }
            catch (Exception e)
            {
                Log.Write("UpdateMovementTmp", e.Source, e.Message, e.StackTrace);
                return 0;
            }
        }

        /// <summary>
        /// Cập nhật số lượng nhập/xuất của giao dịch 
        /// </summary>
        /// <param name="movementTmp">Movements_Temp</param>
        /// <param name="dPrice">Latest Import Price</param>
        /// <returns></returns>
        public static int UpdateMovementTmpEx(MOVEMENTS_TMP movementTmp, decimal dPrice,string strType)
        {
            try
            {
                string strSQL = "";
                // Only "I" chooses the import statement; every other type, null included, takes
                // the export statement. Both add movementTmp.QUANTITY to the matching rows and set
                // dPrice as the latest price for the item under that reference, whatever its
                // purpose.
                if (strType == "I")
                {
                    // InvariantCulture writes the quantity and the price with a point as the
                    // decimal mark, however the current culture formats numbers.
                    strSQL = string.Format(System.Globalization.CultureInfo.InvariantCulture, SQL_UPDATEMOVEMENTTMPIMP, movementTmp.QUANTITY, dPrice, SqlValue.Escape(movementTmp.ITEM_CODE), SqlValue.Escape(movementTmp.MNT_REF));
                }
                else
                {
                    strSQL = string.Format(System.Globalization.CultureInfo.InvariantCulture, SQL_UPDATEMOVEMENTTMPEXP, movementTmp.QUANTITY, dPrice, SqlValue.Escape(movementTmp.ITEM_CODE), SqlValue.Escape(movementTmp.MNT_REF));
                }
                // Returns DBAccess.Update's result, or 0 after logging; the log entry is tagged
                // UpdateMovementTmp.
                return DBAccess.Update(strSQL);
            }
            catch (Exception e)
            {
                Log.Write("UpdateMovementTmp", e.Source, e.Message, e.StackTrace);
                return 0;
            }
        }

        

        /// <summary>
        /// Loại bỏ product (theo ItemCode) khỏi giao dịch
        /// </summary>
        /// <param name="strItemCode">Mã Hàng hóa</param>
        /// <param name="strMntRef">Số Ref giao dịch</param>
        /// <returns></returns>
        public static int DeleteMovementTmpByItemCodeNMntRef(string strItemCode, string strMntRef)
        {
            try
            {
                // Removes every row of the item under the reference, across all purposes and
                // barcodes.
                string strSQL = string.Format(SQL_DELETEMOVEMENTTMPBYITEMCODENMNTREF, SqlValue.Escape(strItemCode),SqlValue.Escape(strMntRef));
                return DBAccess.Delete(strSQL);
            }
            catch (Exception e)
            {
                Log.Write("DeleteMovementTmpByItemCodeNMntRef", e.Source, e.Message, e.StackTrace);
                return 0;
            }
        }


        /// <summary>
        /// Loại bỏ product khỏi giao dịch
        /// </summary>
        /// <param name="strMntRef"> Số Ref giao dịch</param>
        /// <returns></returns>
        public static int DeleteMovementsTmpByMntRef(string strMntRef)
        {
            try
            {
                // Clears the whole staging list of one reference and returns DBAccess.Delete's
                // result, or 0 after a logged failure.
                string strSQL = string.Format(SQL_DELETEMOVEMENTTMPBYMNTREF, SqlValue.Escape(strMntRef));
                return DBAccess.Delete(strSQL);
            }
            catch (Exception e)
            {
                Log.Write("DeleteMovementsTmpByMntRef", e.Source, e.Message, e.StackTrace);
                return 0;
            }
        }

        public static int GetTotalMvmnTmp(MOVEMENTS_TMP movementTmp)
        {
            try
            {
                // A result of 0 means either that no matching row exists or that the query failed.
                string strSQL = string.Format(SQL_GETTOTALMVMNTTMP, SqlValue.Escape(movementTmp.ITEM_CODE),SqlValue.Escape(movementTmp.MNT_REF), SqlValue.Escape(movementTmp.BARCODE));
                System.Data.DataSet objDS = DBAccess.Select(strSQL);
                int nRet = 0;
                if (objDS != null && objDS.Tables.Count > 0 && objDS.Tables[0].Rows.Count > 0)
                {
                    nRet = int.Parse(objDS.Tables[0].Rows[0]["COUNTITEMCODE"] + "");
                }
                return nRet;
            }
            catch (Exception e)
            {
                Log.Write("GetTotalMvmnTmp", e.Source, e.Message, e.StackTrace);
                return 0;
            }
        }

        /// <summary>
        /// hàm lấy tổng số lượng hàng trong một lần giao dịch (xuất nhập)
        /// </summary>
        /// <param name="strMntRef"></param>
        /// <returns></returns>
        public static int getAmountItems(string strMntRef)
        {
            // Sums QUANTITY over the reference's staging rows, giving 0 when GetMovementTmpInfo
            // returns null. There is no try/catch, so a quantity that int.Parse rejects throws to
            // the caller.
            int nRet = 0;
            List<MOVEMENTS_TMP> listMvmntTmpInfo = GetMovementTmpInfo(strMntRef);
            if (listMvmntTmpInfo != null)
            {
                foreach (MOVEMENTS_TMP mvmntTmp in listMvmntTmpInfo)
                {
                    // Each quantity is converted through its string form; rows of 3 and 4 give 7.
                    nRet += int.Parse(mvmntTmp.QUANTITY.ToString());
                }
            }
            return nRet;

        }

        /// <summary>
        /// hàm tính giá trị hàng hóa trong một lần giao dịch (xuất nhập)
        /// </summary>
        /// <param name="strMntRef"></param>
        /// <returns></returns>
        public static decimal getAmountPrice(string strMntRef)
        {
            // Adds price times quantity for each row, using LAT_PRICE rather than the stored
            // STD_VALUE. Rows with price 10 and quantity 3 and with price 5 and quantity 4 give 30
            // + 20 = 50. There is no try/catch, so a parse failure reaches the caller.
            decimal dRet = 0;
            List<MOVEMENTS_TMP> listMvmntTmpInfo = GetMovementTmpInfo(strMntRef);
            if (listMvmntTmpInfo != null)
            {
                foreach (MOVEMENTS_TMP mvmntTmp in listMvmntTmpInfo)
                {
                    dRet += mvmntTmp.LAT_PRICE * decimal.Parse(mvmntTmp.QUANTITY.ToString());
                }
            }
            return dRet;

        }
        #endregion
    }
}
