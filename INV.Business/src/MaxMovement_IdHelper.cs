/*
 * Keeps per-voucher-type reference counters in INV_MAXMOVEMENTS_ID and works out the next
 * reference from them. A reference is the type code, today's two-digit year and month, then a
 * running number: four digits in GetMaxMvmnt_Ref and three in GetMaxInvcCode. Both read the stored
 * reference at fixed offsets from 5 onward, which line up with a one-character type code. Both
 * build the next record only in memory, so a new number takes effect once InsertMaxMovementsId or
 * UpdateMaxMovementsId writes it back. Every method logs a failure and returns 0 or null instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using INV.Model;
using TN.ComLib;
using TN.ComLib.DB;
using TN.ComLib.File;
using TN.ComLib.DateTime;

namespace INV.Business
{
    public class MaxMovement_IdHelper : TN.ComLib.CommonHelper<MAXMOVEMENTS_ID>
    {
        /// <summary>
        /// Condition fragment for DBAccess&lt;T&gt;.Select that matches every counter row of one
        /// type.
        /// </summary>
        private const string SQL_GETMAXMVMNTIDBYMNTYPE = " WHERE MNT_TYPE='{0}'";
        #region SQL_UPDATEMAXMVMNT_ID
        /// <summary>
        /// Matches by type alone, so every row of the type gets the same reference and period,
        /// whatever period it had.
        /// </summary>
        private const string SQL_UPDATEMAXMVMNT_ID = "UPDATE INV_MAXMOVEMENTS_ID SET MNT_REF = '{0}',PERIOD='{1}' WHERE MNT_TYPE='{2}'";
        #endregion
        private const string SQL_GETMAXMVMNT_REF = "SELECT TOP 1 MNT_REF FROM INV_MAXMOVEMENTS_ID WHERE MNT_TYPE='{0}'";

        #region CON_GETMAXMVMNT_REF
        /// <summary>
        /// Narrows the lookup to one type within one period; GetMaxMvmnt_Ref tries this before the
        /// type-only lookup.
        /// </summary>
        private const string CON_GETMAXMVMNT_REF = " WHERE MNT_TYPE='{0}' AND PERIOD='{1}'";

        #endregion
        #region CON_GETMAXINVCCODE
        private const string CON_GETMAXINVCCODE = "WHERE MNT_TYPE = '{0}'";

        #endregion

        /// <summary>
        /// Returns how many counter rows exist for a voucher type, or 0 after logging an error.
        /// </summary>
        public static int GetMaxmovementsIdByMntType(string strMntType)
        {
            try
            {
                List<MAXMOVEMENTS_ID> lstMaxMovIds = DBAccess<MAXMOVEMENTS_ID>.Select(string.Format(SQL_GETMAXMVMNTIDBYMNTYPE, SqlValue.Escape(strMntType)));
                return lstMaxMovIds.Count;                
            }
            catch (Exception ex)
            {
                Log.Write("GetMaxmovementsIdByMntType", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
        }

        public static int InsertMaxMovementsId(MAXMOVEMENTS_ID maxmovementid)
        {
            try
            {
                return DBAccess<MAXMOVEMENTS_ID>.Insert(maxmovementid);
            }
            catch (Exception ex)
            {
                Log.Write("InsertMaxMovementsId", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
        }

        public static int UpdateMaxMovementsId(MAXMOVEMENTS_ID maxmovementId)
        {
            try
            {
                return DBAccess.Update(string.Format(SQL_UPDATEMAXMVMNT_ID, SqlValue.Escape(maxmovementId.MNT_REF), SqlValue.Escape(maxmovementId.PERIOD), SqlValue.Escape(maxmovementId.MNT_TYPE)));
            }
            catch (Exception ex)
            {
                Log.Write("UpdateMaxMovementsId", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
        }

        public static MAXMOVEMENTS_ID GetMaxMvmnt_Ref(string mntType, string period)
        {
            try
            {
                // Today's date as yyMM, so March 2024 gives 2403; this month, not the period
                // argument, sets the prefix of a new reference and the month filter.
                string strYM = DateTimeConvert.GetDate(DateTime.Today, "yyMM");
                List<MAXMOVEMENTS_ID> lstMaxmvmntId = DBAccess<MAXMOVEMENTS_ID>.Select(string.Format(CON_GETMAXMVMNT_REF, SqlValue.Escape(mntType), SqlValue.Escape(period)));
                // A counter of this type kept under another period goes on when its reference is
                // of this month, as the new one would be; else this month's numbers restart.
                if (lstMaxmvmntId == null || lstMaxmvmntId.Count == 0)
                    lstMaxmvmntId = DBAccess<MAXMOVEMENTS_ID>.Select(string.Format(CON_GETMAXINVCCODE, SqlValue.Escape(mntType)))
                        .Where(m => (m.MNT_REF + "").StartsWith(mntType + strYM)).ToList();

                if (lstMaxmvmntId != null && lstMaxmvmntId.Count > 0 && lstMaxmvmntId[0] != null)
                {
                    string strMaxMntRef = lstMaxmvmntId[0].MNT_REF;
                    // Example: a stored P24030007 gives Substring(5,4) = 0007 and a counter of 8;
                    // a reference shorter than nine characters, or with non-digits there, throws
                    // and the method returns null.
                    int iMaxMvmntRef = int.Parse(strMaxMntRef.Substring(5, 4)) + 1;
                    // The stored first five characters are kept, so a row found by period keeps
                    // its own month; 000# pads to four digits, giving P24030008.
                    lstMaxmvmntId[0].MNT_REF = strMaxMntRef.Substring(0, 5) + iMaxMvmntRef.ToString("000#");
                    // Only the in-memory record changes; nothing is saved here.
                    lstMaxmvmntId[0].PERIOD = period;
                    return lstMaxmvmntId[0];
                }
                else
                {
                    //INIT NEW ID
                    return new MAXMOVEMENTS_ID()
                    {
                        PERIOD = period,
                        MNT_TYPE = mntType,
                        MNT_REF = (mntType + strYM + "0001")
                    };
                }
            }
            catch (Exception ex)
            {
                Log.Write("GetMaxMvmnt_Ref", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Lấy mã chứng từ mới
        /// </summary>
        /// <param name="strMvmntType">Mã loại phiếu</param>
        /// <param name="strPeriod">Kỳ nhập dữ liệu</param>
        /// <returns></returns>
        public static MAXMOVEMENTS_ID GetMaxInvcCode(string strMvmntType, string strPeriod)
        {
            try
            {
                string strYM = DateTimeConvert.GetDate(DateTime.Today, "yyMM");
                List<MAXMOVEMENTS_ID> lstMaxmvmntId = DBAccess<MAXMOVEMENTS_ID>.Select(string.Format(CON_GETMAXINVCCODE, SqlValue.Escape(strMvmntType)));

                if (lstMaxmvmntId != null && lstMaxmvmntId.Count > 0 && lstMaxmvmntId[0] != null)
                {
                    string strMaxInvcCodeDB = lstMaxmvmntId[0].MNT_REF;
                    // Characters 1 to 4 hold the stored month; when they equal today's yyMM the
                    // counter goes on, otherwise it restarts at 001.
                    if (strMaxInvcCodeDB.Substring(1, 4) == strYM)
                    {
                        // Example: X2403041 in March 2024 reads 041, adds one and gives X2403042
                        // with the three-digit 00# padding.
                        int iMaxInvcCodeNew = int.Parse(strMaxInvcCodeDB.Substring(5, 3)) + 1;
                        lstMaxmvmntId[0].MNT_REF = strMvmntType + strYM + iMaxInvcCodeNew.ToString("00#");
                    }
                    else
                        lstMaxmvmntId[0].MNT_REF = strMvmntType + strYM + "001";
                    // The found row keeps its stored PERIOD; strPeriod is used only when a new
                    // record is built.
                    return lstMaxmvmntId[0];
                }
                else
                {
                    // With no row for the type yet, the first reference is type + yyMM + 001, for
                    // example X2403001.
                    return new MAXMOVEMENTS_ID()
                        {
                            PERIOD = strPeriod,
                            MNT_TYPE = strMvmntType,
                            MNT_REF = strMvmntType + strYM + "001"
                        };
                }
            }
            catch (Exception ex)
            {
                Log.Write("GetMaxInvcCode", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }
    }
}
