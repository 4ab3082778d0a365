/*
 * Reads, pages, inserts, updates and deletes rows of the INV_MOVEMENTS table, and keeps a
 * MOVEMENTSHDR header row in step when a line is inserted. Queries are built either by formatting
 * SQL templates or by GenSQLSearch-style builders that join filter clauses into one " WHERE ...
 * AND ..." string, and string values pass through SqlValue.Escape before being placed in the text.
 * The same condition string feeds both a page of rows, sent to a stored procedure as @RowStart,
 * @RowEnd and @Condition, and a COUNT query used by GetTotalPages, so the two must be built alike.
 * Most public methods catch exceptions, write them with Log.Write and return null, 0, "" or a
 * default value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using INV.Model;
using TN.ComLib;
using TN.ComLib.DateTime;
using TN.ComLib.DB;
using TN.ComLib.File;
using TN.ComLib.XML;

namespace INV.Business
{
    /// <summary>
    /// Lớp chứa các phương thức thao tác với đối tượng MOVEMENTS
    /// </summary>
    public class MovementHelper : CommonHelper<MOVEMENTS>
    {
        //Get information
        private const string SQL_GETMOVEMENTFORTRANSPORT = "SELECT DISTINCT * " +
                                                     "FROM INV_MOVEMENTS AS M INNER JOIN " +
                                                     "(SELECT USERID FROM USERSLOCATION) AS U1 " +
                                                     " ON M.ACCNT_CODE = U1.USERID " +
                                                     "WHERE M.MVMNT_TYPE = 'T' AND M.CUST_CODE " +
                                                     "IN (SELECT LOCATION_CODE FROM USERSLOCATION AS U2 " +
                                                     "WHERE U2.USERID = '{0}')";
        //Get lastest price by item code
        private const string SQL_GETLATESTPRICE ="SELECT TOP 1 * from INV_MOVEMENTS WHERE MVMNT_TYPE ='I' AND ITEM_CODE='{0}' AND LAT_PRICE != '0' ORDER BY MVMNT_DATE DESC";
        #region Delete
        /// <summary>
        /// Removes every line of one movement reference, whatever its item or line number.
        /// </summary>
        private const string SQL_DELETEMOVEMENTBYMVMNTREF = "DELETE FROM INV_MOVEMENTS WHERE MVMNT_REF='{0}'";
        /// <summary>
        /// Narrows deletion to one item within a reference; several lines match if the item appears
        /// on more than one line.
        /// </summary>
        private const string SQL_DELETEMOVEMENTBYMVMNTREFNITEMCODE = "DELETE FROM INV_MOVEMENTS WHERE MVMNT_REF='{0}' AND ITEM_CODE='{1}'";
        /// <summary>
        /// Targets one line by reference and line number; MVMNT_LINE is compared as quoted text, so
        /// it must match the stored form, such as the "001" form made by GetMvmnt_Line.
        /// </summary>
        private const string SQL_DELETE = "DELETE FROM INV_MOVEMENTS WHERE MVMNT_REF='{0}' AND MVMNT_LINE='{1}'";
        /// <summary>
        /// WHERE fragments, starting with a space, that are handed to
        /// DBAccess&lt;MOVEMENTS&gt;.Update as its condition rather than run on their own.
        /// </summary>
        private const string SQL_UPDATEMOVEMENTBYMVMNTREFNITEMCODE = " WHERE MVMNT_REF='{0}' AND ITEM_CODE='{1}'";
        private const string SQL_UPDATEMOVEMENT = " WHERE MVMNT_REF='{0}' AND MVMNT_LINE='{1}'";
        #endregion
        #region Get information
        /// <summary>
        /// Condition for DBAccess&lt;MOVEMENTS&gt;.Select and Update that picks the lines of one
        /// reference carrying one item code.
        /// </summary>
        private const string CON_GETMOVEMENTBYMVMNTREFNITEMCODE = " WHERE MVMNT_REF='{0}' AND ITEM_CODE='{1}'";
        /// <summary>
        /// Reference-and-type condition; Insert also uses it to locate the MOVEMENTSHDR row it
        /// updates.
        /// </summary>
        private const string CON_GETMOVEMENTBYMVMNTREF = " WHERE MVMNT_REF='{0}' AND MVMNT_TYPE='{1}'";
        private const string CON_GETMOVEMENTBYMVMNTREFEX = " WHERE MVMNT_REF='{0}' AND (MVMNT_TYPE='{1}' OR MVMNT_TYPE='{2}')";
        private const string CON_GETMOVEMENTBYMVMNTREFNOTTYPE = " WHERE MVMNT_REF='{0}'";
        #endregion

        /// <summary>
        /// Count query with no WHERE; a condition string is appended so the total matches the
        /// filter used for the page of rows.
        /// </summary>
        private const string SQL_GETTOTALPAGE = "SELECT COUNT(MVMNT_REF) AS TOTALROWS FROM INV_MOVEMENTS";
        /// <summary>
        /// Single-type filter used by GetMovementByMvmntType.
        /// </summary>
        private const string CON_GETMOVEMENTINFO = " WHERE MVMNT_TYPE='{0}'";
        private const string SQL_GETMOVEMENTINFO = "SELECT * FROM INV_MOVEMENTS";
        /// <summary>
        /// Fetches the highest reference text for a period and type, which GetMvmnt_Ref then
        /// increments. Ordering is textual, so the top row has the largest counter only when
        /// references share the same length.
        /// </summary>
        private const string SQL_GETMVMNT_REF = "SELECT TOP 1 MVMNT_REF FROM INV_MOVEMENTS WHERE PERIOD='{0}' AND MVMNT_TYPE='{1}' ORDER BY MVMNT_REF DESC";
        private const string SQL_GETMAXMVMNT_LINE = "SELECT TOP 1 MVMNT_LINE FROM INV_MOVEMENTS WHERE MVMNT_REF='{0}' ORDER BY MVMNT_LINE DESC";
        /// <summary>
        /// Joins each movement to its INV_ITEMS row by item code, so barcode lookups also return
        /// item columns.
        /// </summary>
        private const string SQL_GETMOVEMENTBYBARCODE = "SELECT * FROM INV_MOVEMENTS AS M INNER JOIN INV_ITEMS AS I ON M.ITEM_CODE = I.ITEM_CODE WHERE M.BARCODE = '{0}'";
        /// <summary>
        /// Takes AVE_PRICE from the row with the highest MVMNT_REF for an item and type, not from
        /// the most recent date.
        /// </summary>
        private const string SQL_GETAVEPRICE = "SELECT TOP 1 AVE_PRICE FROM INV_MOVEMENTS WHERE ITEM_CODE='{0}' AND MVMNT_TYPE='{1}' ORDER BY MVMNT_REF DESC";

       /// <summary>
        /// Price by function name.
       /// </summary>
       /// <param name="mvm"></param>
       /// <param name="priceByName"></param>
       /// <returns></returns>
       public static decimal GetPriceByValue(MOVEMENTS mvm, string priceByName)
       {
           // A null movement or an empty property name returns 1 without reading anything.
           if (mvm == null || string.IsNullOrEmpty(priceByName))
               return 1;

           // Reads the property named by priceByName through ModelUtil.GetValueAt and unboxes it
           // as decimal, so the named member must hold a decimal; another type throws here, and
           // this method has no catch.
           decimal pbv = (decimal)ModelUtil.GetValueAt(mvm, priceByName);
           // Zero or negative values become 1: a stored 0 gives 1, while 12.5 is returned as 12.5.
           if (pbv <= 0)
               pbv = 1;
           return pbv;
       }

        /// <summary>
        /// Get giá trung bình
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="mvmntType"></param>
        /// <returns></returns>
        public static decimal GetAVEPRICE(string itemCode, string mvmntType)
        {
            // A missing item code or type returns 0 without running a query.
            if (string.IsNullOrEmpty(itemCode) || string.IsNullOrEmpty(mvmntType))
                return 0;

            string sql = string.Format(SQL_GETAVEPRICE, SqlValue.Escape(itemCode), SqlValue.Escape(mvmntType));
            DataSet ds = DBAccess.Select(sql);

            // An empty result returns 0; otherwise the cell is turned into text (DBNull becomes an
            // empty string) and parsed by NumberUtil.TryParseDecimal with 0 as its second
            // argument.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                return NumberUtil.TryParseDecimal("" + ds.Tables[0].Rows[0]["AVE_PRICE"], 0);
            return 0;
        }

        #region Report

        /// <summary>
        /// Lấy dữ liệu dựng báo cáo theo điều kiện đặc biệt
        /// </summary>
        /// <returns></returns>
        public static DataSet GetMovementInfo_DS()
        {
            try
            {
                // Returns the whole INV_MOVEMENTS table as a DataSet; on error it logs and returns
                // null.
                return DBAccess.Select(SQL_GETMOVEMENTINFO);
            }
            catch (Exception ex)
            {
                Log.Write("GetMovementInfo_DS", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }
        /// <summary>
        /// Lấy dữ liệu dựng báo cáo theo mã số xuất nhập luân chuyển
        /// </summary>
        /// <returns></returns>
        public static List<MOVEMENTS> GetMovementInfo()
        {
            try
            {
                // An empty condition string is passed, so this method adds no filter.
                List<MOVEMENTS> lstMovement =
                    DBAccess<MOVEMENTS>.Select("");
                // An empty list is turned into null, as in the other list getters here, so callers
                // test for null rather than for Count == 0.
                if (lstMovement != null && lstMovement.Count > 0)
                    return lstMovement;
                return null;
            }
            catch (Exception ex)
            {
                Log.Write("GetMovementInfo", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }
 
        /// <summary>
        /// Lấy dữ liệu dựng báo cáo theo mã số xuất nhập luân chuyển
        /// </summary>
        /// <param name="strMvmntType"></param>
        /// <returns></returns>
        public static List<MOVEMENTS> GetMovementByMvmntType(string strMvmntType)
        {
            try
            {
                // Filters on one MVMNT_TYPE value; unlike the search builders, "0" is not treated
                // as all types here and is sent as a literal type.
                List<MOVEMENTS> lstMovement =
                    DBAccess<MOVEMENTS>.Select(string.Format(CON_GETMOVEMENTINFO, SqlValue.Escape(strMvmntType)));
                if (lstMovement != null && lstMovement.Count > 0)
                    return lstMovement;
                return null;
            }
            catch (Exception ex)
            {
                Log.Write("GetMovementByMvmntType", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }
 
        /// <summary>
        /// Lấy dữ liệu dựng báo cáo theo mã số xuất nhập luân chuyển
        /// </summary>
        /// <param name="strUserId"></param>
        /// <returns></returns>
        public static DataSet GetMovementForTransport(string strUserId)
        {
            try
            {
                // Joins movements to USERSLOCATION on ACCNT_CODE = USERID and keeps type 'T' rows
                // whose CUST_CODE is one of the given user's LOCATION_CODE values; DISTINCT
                // removes repeated rows when the join matches more than once.
                DataSet lstMovement =DBAccess.Select(string.Format(SQL_GETMOVEMENTFORTRANSPORT, SqlValue.Escape(strUserId)));
                // If the DataSet has no table, Tables[0] throws and the catch returns null; an
                // empty first table also returns null.
                if (lstMovement != null && lstMovement.Tables[0].Rows.Count > 0)
                    return lstMovement;
                return null;
            }
            catch (Exception ex)
            {
                Log.Write("GetMovementForTransport", ex.Source,ex.Message, ex.StackTrace);
                return null;
            }
        }

        #endregion

        #region Transaction

        /// <summary>
        /// Tìm kiếm theo yêu cầu của report
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static List<MOVEMENTS> GetMovementInfoForReport(INVSEARCHCONDTION condition,
                                                               int nCurPage, int nTotalPages, int itemInPage)
        {
            try
            {
                // The condition is built with a leading " WHERE ", or is empty when condition is
                // null, and reaches the stored procedure as text through @Condition.
                string strCondition = GenSQLSearch(condition);
                SqlParameter[] sqlParams = new SqlParameter[3];
                // Rows are numbered from 1: page 3 with 20 items per page starts at row 41.
                int rowStart = ((nCurPage - 1) * itemInPage) + 1;
                sqlParams[0] = new SqlParameter("@RowStart", SqlDbType.VarChar);
                sqlParams[0].Value = rowStart.ToString();
                sqlParams[1] = new SqlParameter("@RowEnd", SqlDbType.VarChar);
                // RowEnd is normally nCurPage * itemInPage, e.g. 60 for page 3 of 20; only when
                // nCurPage is one past nTotalPages (page 6 of 5) is it nTotalPages * itemInPage,
                // here 100. Both bounds are declared as VarChar parameters.
                sqlParams[1].Value = (((nCurPage - 1) == nTotalPages) ? ((nTotalPages * itemInPage)) : ((nCurPage * itemInPage)));
                sqlParams[2] = new SqlParameter("@Condition", SqlDbType.NVarChar);
                sqlParams[2].Value = strCondition;
                // The stored procedure's result set is mapped to MOVEMENTS objects by DataParse.
                return DataParse<MOVEMENTS>.FromDataSet2List(DBAccess.Select("proSearchMovementsDetails", sqlParams));
            }
            catch (Exception ex)
            {
                Log.Write("GetMovementInfoForReport", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }
        

        /// <summary>
        /// Phân trang
        /// </summary>
        /// <param name="nCurPage"></param>
        /// <param name="nTotalPages"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string Pagination(int nCurPage, int nTotalPages, string  url)
        {
            try
            {
                // Passes 0 as the fourth CommFuncs.Pagination argument; any failure yields an
                // empty string.
                return CommFuncs.Pagination(nCurPage, nTotalPages, url, 0);
            }
            catch (Exception ex)
            {
                Log.Write("Pagination", ex.Source, ex.Message, ex.StackTrace);
                return "";
            }
        }
        /// <summary>
        /// Gen để thực hiện tìm kiếm báo cáo
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private static string GenSQLSearch(INVSEARCHCONDTION condition)
        {
            // A null condition gives an empty string, which leaves both the count and the search
            // unfiltered.
            if (condition == null)
                return "";
            string strSQL = "";
            // cond holds the joiner for the next clause: " WHERE " until a clause is written, then
            // " AND ", so the filters can appear in any combination. For MVMNT_TYPE "I" and
            // ITEM_CODE "A1" the result is " WHERE  MVMNT_TYPE='I' AND  ITEM_CODE LIKE '%A1%'".
            string cond = " WHERE ";
            // A type of "0" counts as no type filter; when MVMNT_TYPE1 is set, the two types are
            // ORed inside parentheses so the OR does not spread into later AND clauses.
            if (!string.IsNullOrEmpty(condition.MVMNT_TYPE) && !condition.MVMNT_TYPE.Equals("0"))
            {
                if (string.IsNullOrEmpty(condition.MVMNT_TYPE1))
                    strSQL = cond + " MVMNT_TYPE='" + SqlValue.Escape(condition.MVMNT_TYPE) + "'";
                else
                    strSQL =
                        cond + " (MVMNT_TYPE='" + SqlValue.Escape(condition.MVMNT_TYPE) + "' OR MVMNT_TYPE='" +
                        SqlValue.Escape(condition.MVMNT_TYPE1) + "')";
                cond = " AND ";
            }

            // The date range applies only when both ends are given; a single bound is ignored.
            // Dates are compared as quoted text, so their format must be one the database accepts
            // for MVMNT_DATE.
            if (!string.IsNullOrEmpty(condition.MVMNT_DATE_FROM) && !string.IsNullOrEmpty(condition.MVMNT_DATE_TO))
            {
                strSQL = strSQL + cond + " MVMNT_DATE BETWEEN '" + SqlValue.Escape(condition.MVMNT_DATE_FROM) +
                        "' AND '" + SqlValue.Escape(condition.MVMNT_DATE_TO) + "'";
                cond = " AND ";
            }

            // The item code, name, model and reference filters match substrings with LIKE '%...%';
            // the name filters use the N prefix for Unicode text.
            if (!string.IsNullOrEmpty(condition.ITEM_CODE))
            {
                strSQL = strSQL + cond + " ITEM_CODE LIKE '%" + SqlValue.Escape(condition.ITEM_CODE) + "%'";
                cond = " AND ";
            }

            if (!string.IsNullOrEmpty(condition.ITEM_NAME))
            {
                strSQL = strSQL + cond + " ITEM_NAME LIKE N'%" + SqlValue.Escape(condition.ITEM_NAME) + "%'";
                cond = " AND ";
            }

            if (!string.IsNullOrEmpty(condition.MODEL_NAME))
            {
                strSQL = strSQL + cond + " MODEL_NAME LIKE N'%" + SqlValue.Escape(condition.MODEL_NAME) + "%'";
                cond = " AND ";
            }

           
            // An account of "0" means any account; other values must match exactly.
            if (!string.IsNullOrEmpty(condition.ACCNT_CODE) && !condition.ACCNT_CODE.Equals("0"))
            {
                strSQL = strSQL + cond + " ACCNT_CODE = N'" + SqlValue.Escape(condition.ACCNT_CODE) + "'";
                cond = " AND ";
            }

            if (!string.IsNullOrEmpty(condition.MVMNT_REF))
            {
                strSQL = strSQL + cond + " MVMNT_REF LIKE N'%" + SqlValue.Escape(condition.MVMNT_REF) + "%'";
                cond = " AND ";
            }

            // PURPOSE_ID is an integer and is appended unquoted; zero or a negative value skips
            // the filter.
            if (condition.PURPOSE_ID > 0)
            {
                strSQL = strSQL + cond + " PURPOSE_ID = " + condition.PURPOSE_ID;
                cond = " AND ";
            }

            if (!string.IsNullOrEmpty(condition.LOC_CODE))
            {
                strSQL = strSQL + cond + "  LOC_CODE='" + SqlValue.Escape(condition.LOC_CODE) + "'";
                cond = " AND ";
            }

            return strSQL;
        }

        /// <summary>
        /// Builds the report-count filter from a type and a date range. reportType must not be
        /// null, because Equals on null throws and GetTotalPages then logs and returns 0. "0" means
        /// all types: with "0" and both dates set, the result starts with " WHERE "; with a real
        /// type, the date clause is joined by " AND ".
        /// </summary>
        private static string GenSQLSearch(string reportType, string fromDate,  string toDate)
        {
            string strSQL = "", cond = "";

            if (!reportType.Equals("0"))
                strSQL = " WHERE MVMNT_TYPE='" + SqlValue.Escape(reportType) + "'";
            if (!string.IsNullOrEmpty(fromDate) && !string.IsNullOrEmpty(toDate))
            {
                if (!reportType.Equals("0"))
                    cond = " AND ";
                else
                    cond = " WHERE ";
                strSQL = strSQL + cond + " MVMNT_DATE BETWEEN '" + SqlValue.Escape(fromDate) +
                        "' AND '" + SqlValue.Escape(toDate) + "'";
            }
            return strSQL;
        }

        /// <summary>
        /// Builds an exact-match filter for one reference and an optional pair of types, plus an
        /// exclusion on STATUS. Empty strings skip their clause, so with all four empty the method
        /// returns "" and adds no filter.
        /// </summary>
        private static string GenSQLConditionGetList(string strMvmntRef, string strMvmntType, string strMvmntType1, string strStatus)
        {
            string strSQL = "";
            string cond = " WHERE ";
            if (!string.IsNullOrEmpty(strMvmntRef))
            {
                strSQL = cond + " MVMNT_REF ='" + SqlValue.Escape(strMvmntRef) + "'";
                cond = " AND ";
            }
            // No type or "0" means all types.
            if (!string.IsNullOrEmpty(strMvmntType) && !strMvmntType.Equals("0"))
            {
                // With a second type, the two are ORed inside parentheses, e.g. (MVMNT_TYPE='E' OR
                // MVMNT_TYPE='B').
                if (string.IsNullOrEmpty(strMvmntType1))
                    strSQL = strSQL + cond + " MVMNT_TYPE='" + SqlValue.Escape(strMvmntType) + "'";
                else
                    strSQL =
                        strSQL + cond + " (MVMNT_TYPE='" + SqlValue.Escape(strMvmntType) + "' OR MVMNT_TYPE='" +
                        SqlValue.Escape(strMvmntType1) + "')";

                cond = " AND ";
            }
            // strStatus excludes rows with that status ([STATUS] != value) rather than selecting
            // them; it is the last clause, so cond is not advanced.
            if (!string.IsNullOrEmpty(strStatus))
                strSQL = strSQL + cond + " [STATUS] != '" + SqlValue.Escape(strStatus) + "'";

            return strSQL;
        }

        /// <summary>
        /// Gen để thực hiện tìm kiếm danh sách phiếu xuấtHang
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private static string GenSQLSearch(MVMNTSEARCHCONDITION  condition)
        {
            // A null condition throws on the first member access, and GetMovements then logs the
            // error and returns null.
            string strSQL = "";
            string cond = " WHERE ";
            // Uses the same joiner scheme as the report builder; the type clause writes " WHERE "
            // directly because it is always the first clause.
            if (!string.IsNullOrEmpty(condition.MVMNT_TYPE) && !condition.MVMNT_TYPE.Equals("0"))
            {
                if (string.IsNullOrEmpty(condition.MVMNT_TYPE1))
                    strSQL = " WHERE MVMNT_TYPE='" + SqlValue.Escape(condition.MVMNT_TYPE) + "'";
                else
                    strSQL =
                        " WHERE (MVMNT_TYPE='" + SqlValue.Escape(condition.MVMNT_TYPE) + "' OR MVMNT_TYPE='" +
                        SqlValue.Escape(condition.MVMNT_TYPE1) + "')";

                cond = " AND ";
            }
            if (!string.IsNullOrEmpty(condition.MVMNT_REF))
            {
                strSQL = strSQL + cond + " MVMNT_REF LIKE N'%" + SqlValue.Escape(condition.MVMNT_REF) + "%'";
                cond = " AND ";
            }
            // ACCNT1_CODE and ACCNT_CODE are separate exact filters; "0" in either means no filter
            // on that column.
            if (!string.IsNullOrEmpty(condition.ACCNT1_CODE) && !condition.ACCNT1_CODE.Equals("0"))
            {
                strSQL = strSQL + cond + " ACCNT1_CODE = N'" + SqlValue.Escape(condition.ACCNT1_CODE) + "'";
                cond = " AND ";
            }
            
            if (!string.IsNullOrEmpty(condition.ACCNT_CODE) && !condition.ACCNT_CODE.Equals("0"))
            {
                strSQL = strSQL + cond + " ACCNT_CODE = N'" + SqlValue.Escape(condition.ACCNT_CODE) + "'";
                cond = " AND ";
            }

            // ACT_DATE is compared for equality as text, unlike the LIKE match used by
            // GetMovementInfoForSearch.
            if (!string.IsNullOrEmpty(condition.ACT_DATE))
            {
                strSQL = strSQL + cond + " ACT_DATE = '" + SqlValue.Escape(condition.ACT_DATE) + "'";
                cond = " AND ";
            }
            if (!string.IsNullOrEmpty(condition.CUST_NAME))
            {
                strSQL = strSQL + cond + " CUST_NAME LIKE N'%" + SqlValue.Escape(condition.CUST_NAME) + "%'";
                cond = " AND ";
            }
            // NOTSTATUS and STATUS can both be set; rows must then differ from the first value and
            // equal the second.
            if (!string.IsNullOrEmpty(condition.NOTSTATUS))
            {
                strSQL = strSQL + cond + " [STATUS] != '" + SqlValue.Escape(condition.NOTSTATUS) + "'";
                cond = " AND ";
            }
            if (!string.IsNullOrEmpty(condition.STATUS))
            {
                strSQL = strSQL + cond + " [STATUS] = '" + SqlValue.Escape(condition.STATUS) + "'";
                cond = " AND ";
            }
            // DEBT keeps rows where STD_VALUE exceeds PAY_VALUE: 500 against 300 is kept, 300
            // against 300 is not.
            if (condition.DEBT)
            {
                strSQL = strSQL + cond + " STD_VALUE-PAY_VALUE>0";
                cond = " AND ";
            }

            // WARNINGQTY keeps rows at or below QUANTITY_MIN; it is the final clause, so cond is
            // left unchanged.
            if (condition.WARNINGQTY)
            {
                strSQL = strSQL + cond + " QUANTITY <= QUANTITY_MIN";
            }
            return strSQL;
        }

        /// <summary>
        /// Lấy tổng số trang hiển thị
        /// </summary>
        /// <param name="nTotalItems"></param>
        /// <returns></returns>
        public static int GetTotalPages(string reportType, string fromDate,  string toDate,
                                        int nItemsPerPage, ref int nTotalItems)
        {
            try
            {
                string strSQL = GenSQLSearch(reportType, fromDate, toDate);
              // Appends the report filter to the COUNT query. CommFuncs.GetTotalPages receives
              // nTotalItems by ref, and its return value is passed back; errors give 0 pages.
              return CommFuncs.GetTotalPages(nItemsPerPage, SQL_GETTOTALPAGE + strSQL, ref nTotalItems);
            }
            catch (Exception ex)
            {
                Log.Write("GetTotalPages", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
        }

        /// <summary>
        /// Lấy tổng số trang hiển thị
        /// </summary>
        /// <param name="nTotalItems"></param>
        /// <returns></returns>
        public static int GetTotalPages(INVSEARCHCONDTION condition, int nItemsPerPage, ref int nTotalItems)
        {
            try
            {
                // Uses the same INVSEARCHCONDTION builder as GetMovementInfoForReport, so the page
                // count matches the rows that procedure is asked for.
                string strSQL = GenSQLSearch(condition);
                return CommFuncs.GetTotalPages(nItemsPerPage, SQL_GETTOTALPAGE + strSQL, ref nTotalItems);
            }
            catch (Exception ex)
            {
                Log.Write("GetTotalPages", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
        }

        /// <summary>
        /// Chèn và cập nhật movementhdr
        /// </summary>
        /// <param name="movement"></param>
        /// <param name="bInsertHdr"></param>
        /// <returns></returns>
        public static int Insert(MOVEMENTS movement, bool bInsertHdr)
        {
            try
            {
                // ret stays 0 when no header work is done, so the result is then the count from
                // the line insert alone.
                int ret = 0;
                // The line is written first through the inherited one-argument Insert, and the
                // header is adjusted afterwards. An exception in the header step returns 0
                // although the line insert has already run.
                int retMovement = Insert(movement);
                if (bInsertHdr)
                {
                    // Looks for an existing header with the same reference and type; only the
                    // first match is updated.
                    var lstMovementsHdrs = MovementsHdrHelper.GetMovements(movement.MVMNT_REF, movement.MVMNT_TYPE);
                    if (lstMovementsHdrs != null && lstMovementsHdrs.Count > 0 && lstMovementsHdrs[0] != null)
                    {
                        string whereCond = string.Format(CON_GETMOVEMENTBYMVMNTREF, SqlValue.Escape(movement.MVMNT_REF),
                                                         SqlValue.Escape(movement.MVMNT_TYPE));
                        //update
                        lstMovementsHdrs[0].QUANTITY += movement.QUANTITY;
                        // Header totals grow by this line: a header with QUANTITY 10 and AMOUNT
                        // 500, plus a line of 2 at LAT_PRICE 30, becomes 12 and 560. QUANTITY is
                        // cast to decimal so the product uses decimal arithmetic.
                        lstMovementsHdrs[0].AMOUNT += (decimal)movement.QUANTITY * movement.LAT_PRICE;
                        // Item codes and names are kept as ';'-terminated lists, and each name
                        // carries its quantity, e.g. "Cable (SL 2);".
                        lstMovementsHdrs[0].LIST_ITEMS_CODE += movement.ITEM_CODE + ";";
                        lstMovementsHdrs[0].LIST_ITEMS_NAME += movement.ITEM_NAME + " (SL " + movement.QUANTITY + ");";

                        // Passes the column list with false for the exclude flag, and the header
                        // is located by reference and type; STD_VALUE, AVE_VALUE and LAT_VALUE are
                        // in the list but are not changed by this method.
                        ret = CommonHelper<MOVEMENTSHDR>.Update(lstMovementsHdrs[0],
                                                        new []
                                                        {
                                                            "QUANTITY", "STD_VALUE", "AVE_VALUE", "LAT_VALUE", "AMOUNT",
                                                            "LIST_ITEMS_CODE", "LIST_ITEMS_NAME"
                                                        }, false, whereCond);
                    }
                    else
                    {
                        // With no header yet, one is made from the line by Copy2Hdr, with AMOUNT
                        // set to quantity times LAT_PRICE.
                        var ins = movement.Copy2Hdr();
                        ins.AMOUNT = (decimal)movement.QUANTITY * movement.LAT_PRICE;
                        // New lists start with a leading ';'. If Copy2Hdr leaves the list empty,
                        // the code list becomes ";A1;", and after a second line ";A1;B2;", so
                        // every code sits between separators.
                        ins.LIST_ITEMS_CODE += ";" + movement.ITEM_CODE + ";";
                        ins.LIST_ITEMS_NAME += ";" + movement.ITEM_NAME + " (SL " + movement.QUANTITY + ");";
                        ret = CommonHelper<MOVEMENTSHDR>.Insert(ins);
                    }
                }

               

                // Sum of the two counts, e.g. 1 line plus 1 header gives 2; any exception returns
                // 0 instead.
                return retMovement + ret;
            }
            catch (Exception ex)
            {
                Log.Write("InsertMovement", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
        }
    
        /// <summary>
        /// Produces the next movement reference for a period and type: three letters, four date
        /// digits and a four-digit counter.
        /// </summary>
        public static string GetMvmnt_Ref(string period, string mvmntType)
        {
            try
            {
                DataSet ds = DBAccess.Select(string.Format(SQL_GETMVMNT_REF, SqlValue.Escape(period), SqlValue.Escape(mvmntType)));
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // The top reference keeps its first seven characters, and its counter
                    // (characters 8 to 11) is incremented, so a reference ending in "0041" yields
                    // one ending in "0042". The prefix is copied from the stored reference, not
                    // rebuilt from today's date. A reference shorter than eleven characters, or
                    // with non-digits there, throws, and the method returns "".
                    string code = "" + ds.Tables[0].Rows[0]["MVMNT_REF"];
                    int m = int.Parse(code.Substring(7, 4)) + 1;
                    // The "000#" format pads to four digits; a counter of 10000 would print as
                    // five.
                    return code.Substring(0, 7) + (m.ToString("000#"));
                }
                else
                {
                    // When the period has no reference yet, the counter starts at 0001 with
                    // today's yyMM. "E", "I" and "B" have their own prefixes, and every other
                    // type, including null, gets "RET".
                    if (mvmntType == "E")
                        return "EXP" + (DateTimeConvert.GetDate(DateTime.Today, "yyMM")) + "0001";
                    else if (mvmntType == "I")
                        return "IMP" + (DateTimeConvert.GetDate(DateTime.Today, "yyMM")) + "0001";
                    else if (mvmntType == "B")
                        return "BOR" + (DateTimeConvert.GetDate(DateTime.Today, "yyMM")) + "0001";
                    else
                        return "RET" + (DateTimeConvert.GetDate(DateTime.Today, "yyMM")) + "0001";
                }
            }
            catch (Exception ex)
            {
                Log.Write("GetMvmnt_Ref", ex.Source, ex.Message, ex.StackTrace);
                return "";
            }
        }

        /// <summary>
        /// Lấy số thứ tự dòng tiếp theo của phiếu.
        /// </summary>
        /// <param name="mvmntRef"></param>
        /// <returns></returns>
        public static string GetMvmnt_Line(String mvmntRef)
        {
            try
            {
                // Get the maximum mvmnt line of the movement.
                // Increasing the result value by 1 and return
                decimal result = CommonHelper<MOVEMENTS>.Max("MVMNT_LINE", new MOVEMENTSEACHCONDITION
                                                                                     {
                                                                                         MVMNT_REF = mvmntRef
                                                                                     }) + 1;
                // The "00#" format pads to three digits: a maximum of 4 gives "005" and 12 gives
                // "013"; past 999 the text grows to four digits.
                return result.ToString("00#");
            }
            catch (Exception ex)
            {
                Log.Write("GetMvmnt_Line", ex.Source, ex.Message, ex.StackTrace);
                // On any error the line number falls back to "001".
                return "001";
            }
        }


        /// <summary>
        /// Get movements.
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static List<MOVEMENTS> GetMovements(MVMNTSEARCHCONDITION condition)
        {
            try
            {
                // The builder's WHERE string is the whole condition; a condition object with no
                // fields set passes "".
                List<MOVEMENTS> lstMovement =
                    DBAccess<MOVEMENTS>.Select(GenSQLSearch(condition));
                if (lstMovement != null && lstMovement.Count > 0)
                    return lstMovement;
                return null;
            }
            catch (Exception ex)
            {
                Log.Write("GetMovements", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Exact reference and a single type, with no status exclusion and no ordering; an empty or
        /// "0" type returns lines of every type for that reference.
        /// </summary>
        public static List<MOVEMENTS> GetMovements(string strMvmntRef, string strMvmntType)
        {
            try
            {
                string strStatus = "";
                List<MOVEMENTS> lstMovement =
                    DBAccess<MOVEMENTS>.Select(GenSQLConditionGetList(strMvmntRef, strMvmntType, "", strStatus));
                if (lstMovement != null && lstMovement.Count > 0)
                    return lstMovement;
                return null;
            }
            catch (Exception ex)
            {
                Log.Write("GetMovements", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Same as the two-argument form, but it accepts two types and sorts the lines by
        /// MVMNT_LINE.
        /// </summary>
        public static List<MOVEMENTS> GetMovements(string strMvmntRef, string strMvmntType, string strMvmntType1)
        {
            try
            {
                string strStatus = "";
                List<MOVEMENTS> lstMovement =
                    DBAccess<MOVEMENTS>.Select(GenSQLConditionGetList(strMvmntRef, strMvmntType, strMvmntType1, strStatus) + "ORDER BY MVMNT_LINE");
                if (lstMovement != null && lstMovement.Count > 0)
                    return lstMovement;
                return null;
            }
            catch (Exception ex)
            {
                Log.Write("GetMovements", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Lấy danh sách Movement theo MvmntRef và ItemCode
        /// </summary>
        /// <param name="strMvmntRef"></param>
        /// <param name="strItemCode"></param>
        /// <returns></returns>
        public static List<MOVEMENTS> GetMovementByMvmntRefNItemCode(string strMvmntRef, string strItemCode)
        {
            try
            {
                // Returns all lines of one reference that carry the given item code, or null when
                // there are none.
                List<MOVEMENTS> lstMovement = DBAccess<MOVEMENTS>.Select(string.Format(CON_GETMOVEMENTBYMVMNTREFNITEMCODE,SqlValue.Escape(strMvmntRef), SqlValue.Escape(strItemCode)));
                if (lstMovement != null && lstMovement.Count > 0)
                    return lstMovement;
                return null;
            }
            catch (Exception ex)
            {
                Log.Write("GetMovementByMvmntRefNItemCode", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Tìm kiếm theo yêu cầu của report
        /// </summary>
        /// <returns></returns>
        public static List<MOVEMENTS> GetMovementInfoForSearch(string strMVMNT_TYPE, string strMVMNT_REF, string strSTAFF_ID, string strACT_DATE,
                                                                     int nCurPage,int nTotalPages,int itemInPage)
                                                                  
        {
            try
            {
                // MVMNT_TYPE is always filtered here, even when empty, so an empty type matches
                // only rows whose type is empty.
                string strCondition = " WHERE MVMNT_TYPE='"+SqlValue.Escape(strMVMNT_TYPE)+"'";
                if (!string.IsNullOrEmpty(strMVMNT_REF))
                {
                    strCondition = strCondition + " AND MVMNT_REF LIKE '%" + SqlValue.Escape(strMVMNT_REF) + "%' ";
                }

                // strSTAFF_ID "0" means any staff. It must not be null, since Equals on null
                // throws and the method then returns null.
                if (!strSTAFF_ID.Equals("0"))
                {
                    strCondition = strCondition  + " AND ACCNT1_CODE = '" + SqlValue.Escape(strSTAFF_ID) + "'";
                }

                // ACT_DATE is matched as a substring, so a partial date text selects every row
                // whose date text contains it.
                if (!string.IsNullOrEmpty(strACT_DATE))
                {
                    strCondition = strCondition + " AND ACT_DATE LIKE '%" + SqlValue.Escape(strACT_DATE) + "%'";
                }
                SqlParameter[] sqlParams = new SqlParameter[3];
                // Same paging bounds as GetMovementInfoForReport: page 2 with 10 per page gives
                // rows 11 to 20.
                int rowStart = ((nCurPage - 1) * itemInPage) + 1;
                sqlParams[0] = new SqlParameter("@RowStart", SqlDbType.VarChar);
                sqlParams[0].Value = rowStart.ToString();
                sqlParams[1] = new SqlParameter("@RowEnd", SqlDbType.VarChar);
                sqlParams[1].Value = (((nCurPage - 1) == nTotalPages) ? ((nTotalPages * itemInPage)) : ((nCurPage * itemInPage)));
                sqlParams[2] = new SqlParameter("@Condition", SqlDbType.NVarChar);
                sqlParams[2].Value = strCondition;
                // The condition reaches dbo.proGetMovements through @Condition; the matching count
                // comes from the GetTotalPages overload that takes the same four filters.
                return DataParse<MOVEMENTS>.FromDataSet2List(DBAccess.Select("dbo.proGetMovements", sqlParams));
            }
            catch (Exception ex)
            {
                Log.Write("GetMovementInfoForSearch", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Lấy tổng số trang hiển thị
        /// </summary>
        /// <param name="nTotalItems"></param>
        /// <returns></returns>
        public static int GetTotalPages(int nItemsPerPage, string strMVMNT_TYPE, string strMVMNT_REF, 
                                        string strSTAFF_ID, string strACT_DATE, ref int nTotalItems)
        {
            try
            {
                // Rebuilds exactly the condition of GetMovementInfoForSearch; the two must stay
                // identical, or the page count and the listed rows disagree.
                string strSQL = " WHERE MVMNT_TYPE='"+SqlValue.Escape(strMVMNT_TYPE)+"'";
                if (!string.IsNullOrEmpty(strMVMNT_REF))
                {
                    strSQL = strSQL + " AND MVMNT_REF LIKE '%" + SqlValue.Escape(strMVMNT_REF) + "%' ";
                }
                if (!strSTAFF_ID.Equals("0"))
                {
                    strSQL = strSQL + " AND ACCNT1_CODE = '" + SqlValue.Escape(strSTAFF_ID) + "'";
                }
                if (!string.IsNullOrEmpty(strACT_DATE))
                {
                    strSQL = strSQL + " AND ACT_DATE LIKE '%" + SqlValue.Escape(strACT_DATE) + "%'";
                }
               return  CommFuncs.GetTotalPages(nItemsPerPage, SQL_GETTOTALPAGE + strSQL, ref nTotalItems);
            }
            catch (Exception ex)
            {
                Log.Write("GetTotalPages", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
        }
        #endregion 

        #region Update
        public static int UpdateMovementByMvmntRefNItemCode(MOVEMENTS movement, string strMvmntRef, string strItemCode)
        {
            try
            {
                // Every row with this reference and item code receives the movement's values, so
                // more than one row may change.
                return DBAccess<MOVEMENTS>.Update(movement,
                    string.Format(CON_GETMOVEMENTBYMVMNTREFNITEMCODE, SqlValue.Escape(strMvmntRef), SqlValue.Escape(strItemCode)));
            }
            catch (Exception ex)
            {
                Log.Write("UpdateMovementByMvmntRefNItemCode", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
        }

        public static int Update(MOVEMENTS movement)
        {
            try
            {
                // A null movement returns 0 before any SQL is built.
                if (movement == null)
                    return 0;

                // Identifies the row by the movement's own MVMNT_REF and MVMNT_LINE, so both must
                // hold the row's current keys.
                string whereCond = " WHERE MVMNT_REF='" + SqlValue.Escape(movement.MVMNT_REF) + "' AND MVMNT_LINE='" + SqlValue.Escape(movement.MVMNT_LINE) + "'";
                return DBAccess<MOVEMENTS>.Update(movement, whereCond);
            }
            catch (Exception ex)
            {
                Log.Write("Update MovementsHdr", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
        }


        public static int Update(MOVEMENTS movement, string strMvmntRef, string strMvmntLine)
        {
            try
            {
                // Empty key arguments return 0 without touching the database, so a blank line
                // number cannot widen the update to a whole reference.
                if (string.IsNullOrEmpty(strMvmntRef) || string.IsNullOrEmpty(strMvmntLine))
                    return 0;
                return DBAccess<MOVEMENTS>.Update(movement,
                    string.Format(SQL_UPDATEMOVEMENT, SqlValue.Escape(strMvmntRef), SqlValue.Escape(strMvmntLine)));
            }
            catch (Exception ex)
            {
                Log.Write("Update", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
        }

        public static int Update(MOVEMENTS movement, string[] arrFields, bool bExclude)
        {
            try
            {
                if (movement == null)
                    return 0;

                // Uses the same key as Update(movement), but passes arrFields and bExclude through
                // to DBAccess to choose which columns are written.
                string whereCond = " WHERE MVMNT_REF='" + SqlValue.Escape(movement.MVMNT_REF) + "' AND MVMNT_LINE='" + SqlValue.Escape(movement.MVMNT_LINE) + "'";
                return DBAccess<MOVEMENTS>.Update(movement,arrFields, bExclude, whereCond);
            }
            catch (Exception ex)
            {
                Log.Write("Update MovementsHdr", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
        }
        #endregion

        #region Delete
        public static int DeleteMovementByMvmntRefNItemCode(string strMvmntRef, string strItemCode)
        {
            try
            {
                // Removes lines by reference and item code and returns DBAccess.Delete's result,
                // or 0 after logging an error.
                return DBAccess.Delete(string.Format(SQL_DELETEMOVEMENTBYMVMNTREFNITEMCODE, SqlValue.Escape(strMvmntRef), SqlValue.Escape(strItemCode)));
            }
            catch (Exception ex)
            {
                Log.Write("DeleteMovementByMvmntRefNItemCode", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
        }

        public static int DeleteMovementByMvmntRef(string strMvmntRef)
        {
            try
            {
                // Removes every line of the reference. Only INV_MOVEMENTS is touched; header
                // totals kept by Insert are not changed here.
                return DBAccess.Delete(string.Format(SQL_DELETEMOVEMENTBYMVMNTREF, SqlValue.Escape(strMvmntRef)));
            }
            catch (Exception ex)
            {
                Log.Write("DeleteMovementByMvmntRef", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
        }

        public static int Delete(string strMvmntRef, string strMvmntLine)
        {
            try
            {
                // Removes a single line identified by its reference and line-number text.
                return DBAccess.Delete(string.Format(SQL_DELETE, SqlValue.Escape(strMvmntRef), SqlValue.Escape(strMvmntLine)));
            }
            catch (Exception ex)
            {
                Log.Write("Delete", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
        }
        #endregion

        /// <summary>
        /// Get latest price by item code.
        /// </summary>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public static DataSet GetLatestPriceByItemCode(string itemCode)
        {
            try
            {
                // Returns the newest row of type 'I' for the item, by MVMNT_DATE, whose LAT_PRICE
                // is not '0'; the whole row comes back as a DataSet, which may hold an empty
                // table.
                return DBAccess.Select(string.Format(SQL_GETLATESTPRICE, SqlValue.Escape(itemCode)));
            }
            catch (Exception ex)
            {
                Log.Write("GetLatestPriceByItemCode", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Get phiếu xuất theo barcode.
        /// </summary>
        /// <param name="strBarcode"></param>
        /// <returns></returns>
        public static DataSet GetMovementByBarcode(string strBarcode)
        {
            try
            {
                // Returns the movement rows for the barcode joined with their item data; more than
                // one row can come back.
                return DBAccess.Select(string.Format(SQL_GETMOVEMENTBYBARCODE, SqlValue.Escape(strBarcode)));
            }
            catch (Exception ex)
            {
                Log.Write("GetMovementByBarcode", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }
    }
}
