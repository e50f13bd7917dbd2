// Stands in for SQL Server Compact (System.Data.SqlServerCe, SqlCeParameterCollection), which has no
// package for Linux. SqlCeCommand hands the parameters on to SQLite in this collection's order.
using System;
using System.Collections.Generic;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// The parameters of a SqlCeCommand, in the order they were added.
    /// </summary>
    public sealed class SqlCeParameterCollection
    {
        private readonly List<SqlCeParameter> m_parameters = new List<SqlCeParameter>();

        internal SqlCeParameterCollection()
        {
        }

        /// <summary>
        /// Adds a parameter at the end and returns it.
        /// </summary>
        public SqlCeParameter Add(SqlCeParameter value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            m_parameters.Add(value);
            return value;
        }

        /// <summary>
        /// The number of parameters.
        /// </summary>
        public int Count
        {
            get { return m_parameters.Count; }
        }

        /// <summary>
        /// The parameter at a position.
        /// </summary>
        public SqlCeParameter this[int index]
        {
            get { return m_parameters[index]; }
        }
    }
}
