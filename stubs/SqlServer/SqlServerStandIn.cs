// Stand-in for SQL Server. SQL Server can't be had here, so MariaDB (Debian's mariadb-server, in
// its MSSQL sql_mode) answers the statements that TN.ComLib.DB.DBAccess sends, reached through
// MySqlConnector. Only what MariaDB lacks is rewritten: SELECT TOP n becomes LIMIT n, and a
// "dbo." before a procedure's name goes. stubs/SqlServer/start.sh installs and loads the server.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace TN.ComLib.DB
{
    internal static class SqlServerStandIn
    {
        /// <summary>
        /// T-SQL's [brackets] and N'…', and UPDATE … SET reading the old values as SQL Server does.
        /// </summary>
        private const string SQL_MODE = "SET SESSION sql_mode='MSSQL,SIMULTANEOUS_ASSIGNMENT'";

        private static readonly Regex TOP = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// An open connection to the database named by the connection string.
        /// </summary>
        public static DbConnection Open(string connectionString)
        {
            MySqlConnection con = new MySqlConnection(connectionString);
            con.Open();
            using (MySqlCommand cmd = new MySqlCommand(SQL_MODE, con))
            {
                cmd.ExecuteNonQuery();
            }
            return con;
        }

        /// <summary>
        /// The statement, or the stored procedure, as MariaDB takes it, with the SqlParameters
        /// handed on as the connector's own.
        /// </summary>
        public static DbCommand Command(DbConnection con, string sql, CommandType type, SqlParameter[] parameters)
        {
            Match top = TOP.Match(sql);
            if (type == CommandType.StoredProcedure)
            {
                sql = Regex.Replace(sql, @"^dbo\.", "", RegexOptions.IgnoreCase);
            }
            else if (top.Success)
            {
                sql = "SELECT " + top.Groups[2].Value + " LIMIT " + top.Groups[1].Value;
            }
            MySqlCommand cmd = new MySqlCommand(sql, (MySqlConnection)con);
            cmd.CommandType = type;
            foreach (SqlParameter p in parameters ?? new SqlParameter[0])
            {
                cmd.Parameters.AddWithValue(p.ParameterName, p.Value ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>
        /// Fills a DataSet from the command.
        /// </summary>
        public static DbDataAdapter Adapter(DbCommand cmd)
        {
            return new MySqlDataAdapter((MySqlCommand)cmd);
        }
    }
}
