// Stands in for SQL Server Compact (System.Data.SqlServerCe, SqlCeParameter), which has no package
// for Linux. The value is handed on to SQLite by SqlCeCommand.
using System;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A value for a "?" marker (bound by its position in the command's parameters) or for a named
    /// marker such as "@ID" (bound by name; the name may be given with or without the "@").
    /// </summary>
    public sealed class SqlCeParameter
    {
        /// <summary>
        /// Creates a parameter with a name and a value.
        /// </summary>
        public SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        /// <summary>
        /// The parameter's name.
        /// </summary>
        public string ParameterName { get; set; }

        /// <summary>
        /// The parameter's value; null and DBNull.Value both write NULL.
        /// </summary>
        public object Value { get; set; }
    }
}
