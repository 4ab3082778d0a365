/*
 * Reads and updates movement header rows in INV_MOVEMENTSHDR. It can check whether a reference and
 * type exist, list headers by reference with zero, one or two types, add a repayment to a header,
 * count headers per location, and page through a filtered report. For the report, GenSQLSearch
 * turns a search condition into a WHERE clause, and the proSearchMovementsHdr stored procedure
 * runs it over a numbered row window. Every string value formatted into SQL text passes through
 * SqlValue.Escape first. Every method is static and shares only the constant templates. All of
 * them except CheckExists catch exceptions, log them through Log.Write and return null or 0.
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
    /// Performs application logic for movement hdr management
    /// </summary>
    public class MovementsHdrHelper: CommonHelper<MOVEMENTSHDR>
    {
        /// <summary>
        /// Counts header rows whose LOC_CODE equals the given code; GetTotalLocation reads the
        /// count from the COUNTLOCATION column.
        /// </summary>
        private const string SQL_GETTOTALLOCATION = "SELECT COUNT(LOC_CODE) AS COUNTLOCATION FROM INV_MOVEMENTSHDR WHERE LOC_CODE = '{0}'";
        
        /// <summary>
        /// Contructor
        /// </summary>
        public MovementsHdrHelper()
        { 
        }

        #region Redefine

        private const string SQL_GETTOTALPAGE = "SELECT COUNT(MVMNT_REF) AS TOTALROWS FROM INV_MOVEMENTSHDR";
        /// <summary>
        /// The CON_ fragments are conditions that each start with a space and the WHERE keyword;
        /// they are handed to DBAccess&lt;MOVEMENTSHDR&gt;.Select rather than run on their own.
        /// </summary>
        private const string CON_GETMVMNTBYREF = " WHERE MVMNT_REF = '{0}'";
        private const string CON_GETMVMNTBYREFNTYPE = " WHERE MVMNT_REF = '{0}' AND MVMNT_TYPE ='{1}'";
        private const string CON_GETMVMNTBYREFNTYPEEX = " WHERE MVMNT_REF = '{0}' AND (MVMNT_TYPE ='{1}' OR MVMNT_TYPE ='{2}')";
        /// <summary>
        /// PAY_VALUE grows by the amount given rather than being replaced, so repeated calls add
        /// up, while REPAYMENT_DATE is overwritten each time.
        /// </summary>
        private const string SQL_UPDATEPAYMENT = "UPDATE INV_MOVEMENTSHDR SET PAY_VALUE=PAY_VALUE+{0},REPAYMENT_DATE='{1}' WHERE MVMNT_REF = '{2}'";
        private const string SQL_CHECKEXISTS = "SELECT COUNT(MVMNT_REF) AS TOTALROWS FROM INV_MOVEMENTSHDR WHERE MVMNT_REF = '{0}' AND MVMNT_TYPE = '{1}'";
        private const string CON_UPDATE = " WHERE MVMNT_REF = '{0}' AND MVMNT_TYPE = '{1}'";

        /// <summary>
        /// Returns true when at least one header row has both the reference and the type; a null or
        /// empty argument gives false without any query. There is no try/catch here, so a database
        /// failure or a count that int.Parse rejects reaches the caller.
        /// </summary>
        public static bool CheckExists(string mvmntRef, string mvmntType)
        {
            if (string.IsNullOrEmpty(mvmntRef) || string.IsNullOrEmpty(mvmntType))
            {
                return false;
            }
            string strSQL = string.Format(SQL_CHECKEXISTS, SqlValue.Escape(mvmntRef), SqlValue.Escape(mvmntType));
            System.Data.DataSet objDS = DBAccess.Select(strSQL);
            if (objDS != null && objDS.Tables.Count > 0 && objDS.Tables[0].Rows.Count > 0)
            {
                return int.Parse(objDS.Tables[0].Rows[0]["TOTALROWS"] + "") > 0;
            }
            return false;
        }

        /// <summary>
        /// Adds repayment to the header's PAY_VALUE and stores repayNext as REPAYMENT_DATE;
        /// PAY_VALUE 100 and repayment 50 leave 150. Returns what DBAccess.Update returns, or 0
        /// after logging an exception.
        /// </summary>
        public static int UpdatePayment(string mvmRef, decimal repayment, string repayNext)
        {
            try
            {
                // The decimal is written with a point whatever the culture, as SQL reads it.
                string strSQL = string.Format(System.Globalization.CultureInfo.InvariantCulture, SQL_UPDATEPAYMENT, repayment, SqlValue.Escape(repayNext), SqlValue.Escape(mvmRef));
                return DBAccess.Update(strSQL);
            }
            catch (Exception e)
            {
                Log.Write("UpdatePayment", e.Source, e.Message, e.StackTrace);
                return 0;
            }
        }

        /// <summary>
        /// Returns the header rows for one reference. The result is null both when the reference is
        /// empty and when the query throws, so callers can't tell those cases apart by the result.
        /// </summary>
        public static List<MOVEMENTSHDR> GetMovements(string strMvmRef)
        {
            try
            {
                if (string.IsNullOrEmpty(strMvmRef))
                {
                    return null;
                }
                string strCondition = string.Format(CON_GETMVMNTBYREF, SqlValue.Escape(strMvmRef));
                return DBAccess<MOVEMENTSHDR>.Select(strCondition);
            }
            catch (Exception e)
            {
                Log.Write("GetMovements", e.Source, e.Message, e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Narrows the lookup to one movement type; if either argument is empty, the result is null
        /// before any query runs.
        /// </summary>
        public static List<MOVEMENTSHDR> GetMovements(string strMvmRef, string strMvmType)
        {
            try
            {
                if (string.IsNullOrEmpty(strMvmRef) || string.IsNullOrEmpty(strMvmType))
                {
                    return null;
                }
                string strCondition = string.Format(CON_GETMVMNTBYREFNTYPE, SqlValue.Escape(strMvmRef), SqlValue.Escape(strMvmType));
                return DBAccess<MOVEMENTSHDR>.Select(strCondition);
            }
            catch (Exception e)
            {
                Log.Write("GetMovements", e.Source, e.Message, e.StackTrace);
                return null;
            }            
        }

        /// <summary>
        /// Matches rows that have the reference and either of two types; all three arguments must
        /// be non-empty, or the result is null.
        /// </summary>
        public static List<MOVEMENTSHDR> GetMovements(string strMvmRef, string strMvmType, string strMvmType1)
        {
            try
            {
                if (string.IsNullOrEmpty(strMvmRef) || string.IsNullOrEmpty(strMvmType) || string.IsNullOrEmpty(strMvmType1))
                {
                    return null;
                }
                string strCondition = string.Format(CON_GETMVMNTBYREFNTYPEEX, SqlValue.Escape(strMvmRef), SqlValue.Escape(strMvmType), SqlValue.Escape(strMvmType1));
                return DBAccess<MOVEMENTSHDR>.Select(strCondition);
            }
            catch (Exception e)
            {
                Log.Write("GetMovements", e.Source, e.Message, e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Fetches one page of headers through the proSearchMovementsHdr stored procedure, which
        /// receives the row window and the WHERE text built by GenSQLSearch. Anything that throws,
        /// including a null condition inside GenSQLSearch, is logged and gives null.
        /// </summary>
        public static List<MOVEMENTSHDR> GetMovementInfoForReport(MVMNTSEARCHCONDITION condition,int nCurPage,int nTotalPages,int itemInPage)
        {
            try
            {
                string curCondition = GenSQLSearch(condition);
                System.Data.SqlClient.SqlParameter[] sqlParams = new System.Data.SqlClient.SqlParameter[3];
                // Rows are numbered from 1, so page 3 with 20 items per page starts at row 41.
                int rowStart = (nCurPage - 1) * itemInPage + 1;
                sqlParams[0] = new System.Data.SqlClient.SqlParameter("@RowStart", System.Data.SqlDbType.VarChar);
                sqlParams[0].Value = rowStart.ToString();
                sqlParams[1] = new System.Data.SqlClient.SqlParameter("@RowEnd", System.Data.SqlDbType.VarChar);
                // The window normally ends at nCurPage * itemInPage, so page 3 of 20 items ends at
                // 60. Only when nCurPage is exactly one past nTotalPages is the end taken as
                // nTotalPages * itemInPage; for page 6 of 5 pages with 20 items, that end is 100.
                sqlParams[1].Value = (nCurPage -1 == nTotalPages) ? nTotalPages*itemInPage : nCurPage * itemInPage ;
                sqlParams[2] = new System.Data.SqlClient.SqlParameter("@Condition", System.Data.SqlDbType.NVarChar);
                sqlParams[2].Value = curCondition;
                // DataParse.FromDataSet2List turns the procedure's DataSet into MOVEMENTSHDR
                // objects.
                return TN.ComLib.XML.DataParse<MOVEMENTSHDR>.FromDataSet2List(DBAccess.Select("proSearchMovementsHdr", sqlParams));
            }
            catch (Exception e)
            {
                Log.Write("GetMovementInfoForReport", e.Source, e.Message, e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// xây dựng khối truy vấn động
        /// </summary>
        private static string GenSQLSearch(string reportType,bool bDebt, string customer, string fromDate, string toDate)
        {
            // strCon starts as WHERE and switches to AND once a clause is written, so whichever
            // filter comes first gets WHERE. With no filters the result is an empty string,
            // meaning no restriction. For example, reportType "I" and customer "An" give WHERE
            // MVMNT_TYPE='I' AND CUST_NAME LIKE N'%An%'.
            string sqlRet = "";
            string strCon = " WHERE ";
            // A report type of "0" is treated like an empty one and adds no type filter.
            if (!string.IsNullOrEmpty(reportType) && reportType != "0")
            {
                sqlRet = " WHERE MVMNT_TYPE='" + SqlValue.Escape(reportType) + "'";
                strCon = " AND ";
            }
            if (!string.IsNullOrEmpty(customer) )
            {
                sqlRet += strCon + " CUST_NAME LIKE N'%" + SqlValue.Escape(customer) + "%'";
                strCon = " AND ";
            }
            // The date range applies only when both ends are given; a single end alone is ignored.
            if (!string.IsNullOrEmpty(fromDate) && !string.IsNullOrEmpty(toDate))
            {
                sqlRet += strCon + " MVMNT_DATE BETWEEN '" + SqlValue.Escape(fromDate) + "' AND '" + SqlValue.Escape(toDate) + "'";
                strCon = " AND ";
            }
            // The debt filter keeps rows whose AMOUNT still exceeds PAY_VALUE, that is, where an
            // unpaid balance remains.
            if (bDebt)
            {
                sqlRet += strCon + " AMOUNT-PAY_VALUE>0" ;
            }
            return sqlRet;
        }

        /// <summary>
        /// xây dựng khối truy vấn động
        /// </summary>
        private static string GenSQLSearch(MVMNTSEARCHCONDITION condition)
        {
            // Uses the same WHERE/AND chaining as the overload above, over the fields of the
            // search condition; each filled field narrows the result with AND, and an empty
            // condition yields an empty string.
            string sqlRet = "";
            string strCon = " WHERE ";
            // A type of "0" means all types. MVMNT_TYPE1 is used only when MVMNT_TYPE is set, and
            // then it adds a second accepted type.
            if (!string.IsNullOrEmpty(condition.MVMNT_TYPE) && condition.MVMNT_TYPE != "0")
            {
                if (string.IsNullOrEmpty(condition.MVMNT_TYPE1))
                {
                    sqlRet = " WHERE MVMNT_TYPE='" + SqlValue.Escape(condition.MVMNT_TYPE) + "'";
                }
                else
                {
                    // The parentheses make later AND clauses apply to both type alternatives.
                    sqlRet = " WHERE (MVMNT_TYPE='" + SqlValue.Escape(condition.MVMNT_TYPE) + "' OR MVMNT_TYPE='" + SqlValue.Escape(condition.MVMNT_TYPE1) + "')";
                }
                
                strCon = " AND ";
            }
            if (!string.IsNullOrEmpty(condition.MVMNT_REF))
            {
                // The reference and the customer name match as substrings. Account codes, date,
                // status, customer code and location must match exactly.
                sqlRet += strCon + " MVMNT_REF LIKE N'%" + SqlValue.Escape(condition.MVMNT_REF) + "%'";
                strCon = " AND ";
            }
            // An account code of "0" means no account filter, as with the type.
            if (!string.IsNullOrEmpty(condition.ACCNT1_CODE) && !condition.ACCNT1_CODE.Equals("0"))
            {
                sqlRet += strCon + " ACCNT1_CODE = N'" + SqlValue.Escape(condition.ACCNT1_CODE) + "'";
                strCon = " AND ";
            }
            if (!string.IsNullOrEmpty(condition.ACCNT_CODE) && !condition.ACCNT_CODE.Equals("0"))
            {
                sqlRet += strCon + " ACCNT_CODE = N'" + SqlValue.Escape(condition.ACCNT_CODE) + "'";
                strCon = " AND ";
            }
            if (!string.IsNullOrEmpty(condition.ACT_DATE))
            {
                sqlRet += strCon + " ACT_DATE = '" + SqlValue.Escape(condition.ACT_DATE) + "'";
                strCon = " AND ";
            }
            if (!string.IsNullOrEmpty(condition.CUST_NAME))
            {
                sqlRet += strCon + " CUST_NAME LIKE N'%" + SqlValue.Escape(condition.CUST_NAME) + "%'";
                strCon = " AND ";
            }
            // NOTSTATUS excludes one status and STATUS requires one; both can be set at once.
            if (!string.IsNullOrEmpty(condition.NOTSTATUS))
            {
                sqlRet += strCon + " [STATUS] != '" + SqlValue.Escape(condition.NOTSTATUS) + "'";
                strCon = " AND ";
            }
            if (!string.IsNullOrEmpty(condition.STATUS))
            {
                sqlRet += strCon + " [STATUS] = '" + SqlValue.Escape(condition.STATUS) + "'";
                strCon = " AND ";
            }
            if (!string.IsNullOrEmpty(condition.CUST_CODE))
            {
                sqlRet += strCon + " [CUST_CODE] = '" + SqlValue.Escape(condition.CUST_CODE) + "'";
                strCon = " AND ";
            }
            if (condition.DEBT)
            {
                sqlRet += strCon + "  AMOUNT-PAY_VALUE>0" ;
                strCon = " AND ";
            }
            if (!string.IsNullOrEmpty(condition.LOC_CODE))
            {
                sqlRet += strCon + "  LOC_CODE='" + SqlValue.Escape(condition.LOC_CODE) + "'";  
                strCon = " AND ";
            }
            return sqlRet;
        }

        /// <summary>
        /// lấy số lượng request theo mã vị trí
        /// </summary>
        /// <param name="strLocationCode"></param>
        /// <returns></returns>
        public static int GetTotalLocation(string strLocationCode) 
        {
            try
            {
                // Returns how many header rows use the location code. The result is 0 when the
                // query returns no row or throws.
                System.Data.DataSet objDS = DBAccess.Select(string.Format(SQL_GETTOTALLOCATION, SqlValue.Escape(strLocationCode)));
                int nRet = 0;
                if (objDS != null && objDS.Tables.Count > 0 && objDS.Tables[0].Rows.Count > 0)
                {
                    nRet = int.Parse(objDS.Tables[0].Rows[0]["COUNTLOCATION"] + "");
                }
                return nRet;
            }
            catch (Exception e)
            {
                Log.Write("GetTotalPages", e.Source, e.Message, e.StackTrace);
                return 0;
            }
        }
        #endregion
    }
}
