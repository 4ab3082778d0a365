using System;

namespace INV.Business
{
    /// <summary>
    /// Doubling each single quote keeps a value inside its quoted SQL literal; a null value yields
    /// an empty string.
    /// </summary>
    internal static class SqlValue
    {
        /// <summary>
        /// Escapes a value for use inside a quoted SQL string literal
        /// </summary>
        /// <param name="value">Value to escape</param>
        /// <returns></returns>
        public static string Escape(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
