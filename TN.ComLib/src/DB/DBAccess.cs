using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using TN.ComLib.Config;
using TN.ComLib.XML;

namespace TN.ComLib.DB
{
    /// <summary>
    /// Runs statements on the database named by the ConnectionString setting of App.config.
    /// Errors are not caught here: they reach the caller, which logs them.
    /// </summary>
    public class DBAccess
    {
        #region Select
        /// <summary>
        /// Rows of a whole SELECT.
        /// </summary>
        public static DataSet Select(string sql)
        {
            return Fill(sql, CommandType.Text, null);
        }

        /// <summary>
        /// Rows returned by a stored procedure.
        /// </summary>
        public static DataSet Select(string procName, SqlParameter[] parameters)
        {
            return Fill(procName, CommandType.StoredProcedure, parameters);
        }
        #endregion

        #region Update, Delete
        /// <summary>
        /// Rows affected.
        /// </summary>
        public static int Update(string sql)
        {
            return Execute(sql, null);
        }

        public static int Delete(string sql)
        {
            return Execute(sql, null);
        }
        #endregion

        #region Private
        private static DataSet Fill(string sql, CommandType type, SqlParameter[] parameters)
        {
            using (DbConnection con = SqlServerStandIn.Open(ConfigReader.Read("ConnectionString")))
            using (DbCommand cmd = SqlServerStandIn.Command(con, sql, type, parameters))
            {
                DataSet ds = new DataSet();
                SqlServerStandIn.Adapter(cmd).Fill(ds);
                return ds;
            }
        }

        /// <summary>
        /// Runs a statement whose values come as parameters; rows affected.
        /// </summary>
        internal static int Execute(string sql, SqlParameter[] parameters)
        {
            using (DbConnection con = SqlServerStandIn.Open(ConfigReader.Read("ConnectionString")))
            using (DbCommand cmd = SqlServerStandIn.Command(con, sql, CommandType.Text, parameters))
            {
                return cmd.ExecuteNonQuery();
            }
        }
        #endregion
    }

    /// <summary>
    /// Statements on the table of T, new T().ToString(). Insert and Update write only the
    /// properties that are columns of that table, and never ID, which the table numbers itself.
    /// </summary>
    public class DBAccess<T> where T : new()
    {
        /// <summary>
        /// The table's columns, read once.
        /// </summary>
        private static string[] m_arrColumns;

        internal static string TableName
        {
            get { return new T().ToString(); }
        }

        /// <summary>
        /// Rows of "SELECT * FROM table " + where; where may be " WHERE …", "" or an ORDER BY.
        /// </summary>
        public static List<T> Select(string where)
        {
            return DataParse<T>.FromDataSet2List(DBAccess.Select("SELECT * FROM " + TableName + " " + where));
        }

        /// <summary>
        /// Inserts the row without the leaveOut columns; rows affected.
        /// </summary>
        public static int Insert(T entity, params string[] leaveOut)
        {
            List<PropertyInfo> props = Columns(leaveOut, true);
            string sql = "INSERT INTO " + TableName + " (" + string.Join(",", props.Select(p => "[" + p.Name + "]")) +
                         ") VALUES (" + string.Join(",", props.Select((p, i) => "@p" + i)) + ")";
            return DBAccess.Execute(sql, Values(entity, props).ToArray());
        }

        #region Update
        /// <summary>
        /// Writes every column of the rows matching where.
        /// </summary>
        public static int Update(T entity, string where)
        {
            return Update(entity, new string[0], true, where);
        }

        public static int Update(T entity, string field, bool exclude, string where)
        {
            return Update(entity, new[] { field }, exclude, where);
        }

        /// <summary>
        /// exclude false writes only the fields, true all columns but them.
        /// </summary>
        public static int Update(T entity, string[] fields, bool exclude, string where)
        {
            return Update(entity, fields, exclude, where, new SqlParameter[0]);
        }

        /// <summary>
        /// As above, with where's own values as parameters @w0, @w1, …
        /// </summary>
        internal static int Update(T entity, string[] fields, bool exclude, string where, SqlParameter[] whereValues)
        {
            List<PropertyInfo> props = Columns(fields, exclude);
            string sql = "UPDATE " + TableName + " SET " + string.Join(",", props.Select((p, i) => "[" + p.Name + "]=@p" + i)) + " " + where;
            return DBAccess.Execute(sql, Values(entity, props).Concat(whereValues).ToArray());
        }
        #endregion

        #region Private
        /// <summary>
        /// Properties of T that are columns of the table, but ID; with exclude false only those
        /// named in fields, with exclude true all but those.
        /// </summary>
        private static List<PropertyInfo> Columns(string[] fields, bool exclude)
        {
            if (m_arrColumns == null)
            {
                DataSet ds = DBAccess.Select("SELECT TOP 0 * FROM " + TableName);
                m_arrColumns = ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName.ToUpper()).ToArray();
            }
            HashSet<string> named = new HashSet<string>(fields.Select(f => f.Trim().ToUpper()));
            return typeof(T).GetProperties()
                            .Where(p => p.Name != "ID" && m_arrColumns.Contains(p.Name.ToUpper()) && named.Contains(p.Name.ToUpper()) != exclude)
                            .ToList();
        }

        private static List<SqlParameter> Values(T entity, List<PropertyInfo> props)
        {
            return props.Select((p, i) => new SqlParameter("@p" + i, p.GetValue(entity, null) ?? DBNull.Value)).ToList();
        }
        #endregion
    }
}
