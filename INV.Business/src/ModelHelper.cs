/*
 * Inserts MODELS records and looks them up, either by name or by category, manufacturer and device
 * codes, through DBAccess<MODELS>. Each method logs an exception and returns 0 or null in place of
 * a result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using INV.Model;
using TN.ComLib;
using TN.ComLib.DB;
using TN.ComLib.File;

namespace INV.Business
{
    public class ModelHelper : CommonHelper<MODELS>
    {
        #region CON_SELECTBYCATFACDEV
        /// <summary>
        /// The three codes are ints formatted unquoted, so each compares as a number and needs no
        /// escaping.
        /// </summary>
        private const string CON_SELECTBYCATFACDEV = " WHERE CAT_CODE={0} AND FAC_CODE={1} AND DEV_CODE={2}";
        #endregion

        public static int InsertModel(MODELS model)
        {
            try
            {
                return DBAccess<MODELS>.Insert(model,new string[]{"MODEL_CODE"});
            }
            catch (Exception ex)
            {
                Log.Write("InsertModel", ex.Source, ex.Message, ex.StackTrace);
                return 0;
            }
        }

        /// <summary>
        /// Lấy model theo tên model
        /// </summary>
        /// <param name="strModelName">tên model cần truy vấn</param>
        /// <returns></returns>
        public static List<MODELS> GetModelByModelName(string strModelName)
        {
            try
            {
                // The name is escaped and quoted, so a name such as Kid's becomes Kid''s and still
                // matches exactly.
                return DBAccess<MODELS>.Select(" WHERE MODEL_NAME='" + SqlValue.Escape(strModelName)+"'");
            }
            catch (Exception ex)
            {
                Log.Write("GetModelByModelName", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }

        public static List<MODELS> GetModels(int catCode, int facCode, int devCode)
        {
            try
            {
                // A failed query gives null rather than an empty list, so callers must check for
                // both.
                return DBAccess<MODELS>.Select(string.Format(CON_SELECTBYCATFACDEV,catCode,facCode,devCode));
            }
            catch (Exception ex)
            {
                Log.Write("GetModels", ex.Source, ex.Message, ex.StackTrace);
                return null;
            }
        }
    }
}
