using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace TN.ComLib.XML
{
    /// <summary>
    /// Rows to objects, and search-condition objects to SQL text.
    /// </summary>
    public class DataParse<T> where T : new()
    {
        /// <summary>
        /// Fields of a condition that steer the search and are never columns.
        /// </summary>
        private static readonly string[] NOT_COLUMNS = { "OPERATOR", "SEARCH_TYPE", "ORDER_BY", "ORDER_TYPE" };

        /// <summary>
        /// Suffixes of condition fields and the comparison each gives with its column.
        /// </summary>
        private static readonly string[,] SUFFIXES = { { "_MORE_EQUAL", " >= " }, { "_LESS_EQUAL", " <= " }, { "_MORE", " > " }, { "_FR0", " >= " }, { "_TO0", " <= " } };

        /// <summary>
        /// The first table's rows as T: columns to properties by name, NULL leaves the property as
        /// a new T has it, numbers converted to the property's type.
        /// </summary>
        public static List<T> FromDataSet2List(DataSet ds)
        {
            List<T> list = new List<T>();
            if (ds == null || ds.Tables.Count == 0)
            {
                return list;
            }
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                T item = new T();
                foreach (DataColumn col in ds.Tables[0].Columns)
                {
                    PropertyInfo prop = typeof(T).GetProperty(col.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (prop != null && prop.CanWrite && row[col] != DBNull.Value)
                    {
                        prop.SetValue(item, Convert.ChangeType(row[col], prop.PropertyType, CultureInfo.InvariantCulture), null);
                    }
                }
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// " WHERE … ORDER BY …" from the set fields of a condition, or "" when none is set. A
        /// field is unset when null, "" or -1. Clauses are joined by OPERATOR; text compares with
        /// SEARCH_TYPE, numbers with =. X_IS_NULL_OR_EMPTY, X_IN, X_MORE_EQUAL, X_LESS_EQUAL,
        /// X_MORE, X_FR0 and X_TO0 test the column X; the X_OR fields make one group joined by OR,
        /// each X LIKE '%value%'. Values are written as quoted literals.
        /// </summary>
        public static string SQLSearchCondition(object condition)
        {
            if (condition == null)
            {
                return "";
            }
            string strOperator = " " + (Text(condition, "OPERATOR") ?? "AND").Trim() + " ";
            string strSearchType = " " + (Text(condition, "SEARCH_TYPE") ?? "=").Trim() + " ";
            List<string> clauses = new List<string>();
            List<string> orClauses = new List<string>();
            foreach (PropertyInfo prop in condition.GetType().GetProperties())
            {
                string name = prop.Name;
                object value = prop.GetValue(condition, null);
                if (NOT_COLUMNS.Contains(name) || !IsSet(value))
                {
                    continue;
                }
                string comparison = null;
                for (int i = 0; i < SUFFIXES.GetLength(0); i++)
                {
                    if (comparison == null && name.EndsWith(SUFFIXES[i, 0]))
                    {
                        name = name.Substring(0, name.Length - SUFFIXES[i, 0].Length);
                        comparison = SUFFIXES[i, 1];
                    }
                }
                if (comparison != null)
                {
                    clauses.Add("[" + name + "]" + comparison + Literal(value));
                }
                else if (name.EndsWith("_IS_NULL_OR_EMPTY"))
                {
                    name = "[" + name.Substring(0, name.Length - "_IS_NULL_OR_EMPTY".Length) + "]";
                    clauses.Add("(" + name + " IS NULL OR " + name + " = '')");
                }
                else if (name.EndsWith("_IN"))
                {
                    clauses.Add("[" + name.Substring(0, name.Length - 3) + "] IN (" + string.Join(",", value.ToString().Split(',').Select(v => Literal(v.Trim()))) + ")");
                }
                else if (name.EndsWith("_OR"))
                {
                    orClauses.Add("[" + name.Substring(0, name.Length - 3) + "] LIKE " + Literal("%" + value + "%"));
                }
                else
                {
                    clauses.Add("[" + name + "]" + (value is string ? strSearchType : " = ") + Literal(value));
                }
            }
            if (orClauses.Count > 0)
            {
                clauses.Add("(" + string.Join(" OR ", orClauses) + ")");
            }
            string sql = clauses.Count > 0 ? " WHERE " + string.Join(strOperator, clauses) : "";
            string orderBy = Text(condition, "ORDER_BY");
            if (!string.IsNullOrEmpty(orderBy))
            {
                sql += " ORDER BY " + orderBy + " " + Text(condition, "ORDER_TYPE");
            }
            return sql;
        }

        #region Private
        private static string Text(object condition, string name)
        {
            return ModelUtil.GetValueAt(condition, name) as string;
        }

        /// <summary>
        /// Text is set unless null or ""; a number unless -1; other values never count.
        /// </summary>
        private static bool IsSet(object value)
        {
            if (value is string)
            {
                return (string)value != "";
            }
            if (value is int || value is long || value is decimal || value is float || value is double)
            {
                return Convert.ToDecimal(value) != decimal.MinusOne;
            }
            return false;
        }

        private static string Literal(object value)
        {
            if (value is string)
            {
                return "'" + ((string)value).Replace("'", "''") + "'";
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
