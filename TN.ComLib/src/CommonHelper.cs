using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using TN.ComLib.DB;
using TN.ComLib.XML;

namespace TN.ComLib
{
    /// <summary>
    /// Base of every helper: reads and writes the table of T, new T().ToString(). Conditions are
    /// search-condition objects, turned into SQL by DataParse.SQLSearchCondition.
    /// </summary>
    public class CommonHelper<T> where T : new()
    {
        #region GetOne
        /// <summary>
        /// First row of the table matching the condition, or null.
        /// </summary>
        public static T GetOne(object condition)
        {
            return GetOne("SELECT TOP 1 * FROM " + DBAccess<T>.TableName + DataParse<T>.SQLSearchCondition(condition));
        }

        /// <summary>
        /// First row of a whole SELECT, or null.
        /// </summary>
        public static T GetOne(string sql)
        {
            return GetList(sql).FirstOrDefault();
        }
        #endregion

        #region GetList
        /// <summary>
        /// One page of the rows that the stored procedure returns for the condition: it is called
        /// with @RowStart and @RowEnd (1-based, inclusive) and @Condition, the condition's text.
        /// </summary>
        public static List<T> GetList(object condition, string procName, int page, int pageSize)
        {
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@RowStart", SqlDbType.VarChar);
            param[0].Value = ((page - 1) * pageSize + 1).ToString();
            param[1] = new SqlParameter("@RowEnd", SqlDbType.VarChar);
            param[1].Value = ((long)page * pageSize).ToString();
            param[2] = new SqlParameter("@Condition", SqlDbType.NVarChar);
            param[2].Value = DataParse<T>.SQLSearchCondition(condition);
            return DataParse<T>.FromDataSet2List(DBAccess.Select(procName, param));
        }

        /// <summary>
        /// All the rows that the stored procedure returns for the condition.
        /// </summary>
        public static List<T> GetList(object condition, string procName)
        {
            return GetList(condition, procName, 1, int.MaxValue);
        }

        /// <summary>
        /// At most maxRows rows of the table matching the condition.
        /// </summary>
        public static List<T> GetList(object condition, int maxRows)
        {
            return GetList("SELECT TOP " + maxRows + " * FROM " + DBAccess<T>.TableName + DataParse<T>.SQLSearchCondition(condition));
        }

        /// <summary>
        /// Rows of a whole SELECT.
        /// </summary>
        public static List<T> GetList(string sql)
        {
            return DataParse<T>.FromDataSet2List(DBAccess.Select(sql));
        }
        #endregion

        #region Insert, Update, Delete
        /// <summary>
        /// Rows affected.
        /// </summary>
        public static int Insert(T entity)
        {
            return DBAccess<T>.Insert(entity);
        }

        /// <summary>
        /// exclude false writes only the fields, true all columns but them, on the rows matching
        /// where (" WHERE …"); rows affected.
        /// </summary>
        public static int Update(T entity, string[] fields, bool exclude, string where)
        {
            return DBAccess<T>.Update(entity, fields, exclude, where);
        }

        public static int Update(T entity, string[] fields, bool exclude, string keyField, string keyValue)
        {
            return Update(entity, fields, exclude, new[] { keyField }, new[] { keyValue });
        }

        /// <summary>
        /// On the rows whose key fields hold the key values.
        /// </summary>
        public static int Update(T entity, string[] fields, bool exclude, string[] keyFields, string[] keyValues)
        {
            return DBAccess<T>.Update(entity, fields, exclude, Where(keyFields), WhereValues(keyValues));
        }

        /// <summary>
        /// On the rows matching a search-condition object.
        /// </summary>
        public static int Update(T entity, string[] fields, bool exclude, object condition)
        {
            return Update(entity, fields, exclude, DataParse<T>.SQLSearchCondition(condition));
        }

        public static int Delete(string field, string value)
        {
            return Delete(new[] { field }, new[] { value });
        }

        /// <summary>
        /// Deletes the rows whose fields hold the values; rows affected.
        /// </summary>
        public static int Delete(string[] fields, string[] values)
        {
            return DBAccess.Execute("DELETE FROM " + DBAccess<T>.TableName + Where(fields), WhereValues(values));
        }
        #endregion

        #region Max, CurrentIdentity
        /// <summary>
        /// Highest value of the field over the rows matching the condition, 0 with no row.
        /// </summary>
        public static decimal Max(string field, object condition)
        {
            return MaxValue("SELECT MAX(" + field + ") FROM " + DBAccess<T>.TableName + DataParse<T>.SQLSearchCondition(condition));
        }

        /// <summary>
        /// The table's highest ID plus step: the ID the next row gets.
        /// </summary>
        public static decimal CurrentIdentity(int step)
        {
            return MaxValue("SELECT MAX(ID) FROM " + DBAccess<T>.TableName) + step;
        }
        #endregion

        #region Private
        private static decimal MaxValue(string sql)
        {
            object value = DBAccess.Select(sql).Tables[0].Rows[0][0];
            return value == DBNull.Value ? 0 : Convert.ToDecimal(value);
        }

        private static string Where(string[] fields)
        {
            return " WHERE " + string.Join(" AND ", fields.Select((f, i) => "[" + f + "]=@w" + i));
        }

        private static SqlParameter[] WhereValues(string[] values)
        {
            return values.Select((v, i) => new SqlParameter("@w" + i, (object)v ?? DBNull.Value)).ToArray();
        }
        #endregion
    }
}
