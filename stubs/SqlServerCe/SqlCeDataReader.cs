// Stands in for SQL Server Compact (System.Data.SqlServerCe, SqlCeDataReader), which has no package
// for Linux. It holds the rows SqlCeCommand read from SQLite and returns each value as the type the
// caller asks for, because SQLite stores values more loosely than SQL Server Compact types them.
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// The rows of a query, read forward one at a time. Only the members the program calls are here.
    /// </summary>
    public sealed class SqlCeDataReader : IDisposable
    {
        private readonly List<object[]> m_rows;
        private int m_current = -1;
        private bool m_closed = false;

        internal SqlCeDataReader(List<object[]> rows)
        {
            m_rows = rows;
        }

        /// <summary>
        /// Moves to the next row; false when there is none.
        /// </summary>
        public bool Read()
        {
            CheckOpen();
            if (m_current < m_rows.Count)
            {
                m_current++;
            }
            return m_current < m_rows.Count;
        }

        /// <summary>
        /// True when the column holds NULL.
        /// </summary>
        public bool IsDBNull(int ordinal)
        {
            return Value(ordinal) is DBNull;
        }

        /// <summary>
        /// The column's value as its declared type gives it (bigint as Int64, int as Int32,
        /// numeric as Decimal, float as Double, bit as Boolean, nvarchar as String), or DBNull.
        /// </summary>
        public object GetValue(int ordinal)
        {
            return Value(ordinal);
        }

        /// <summary>
        /// The column's value as a string.
        /// </summary>
        public string GetString(int ordinal)
        {
            object value = NonNullValue(ordinal);
            string text = value as string;
            if (text != null)
            {
                return text;
            }
            if (value is byte[])
            {
                throw new InvalidCastException("The column holds binary data, not text.");
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The column's value as a 32-bit integer.
        /// </summary>
        public int GetInt32(int ordinal)
        {
            return Convert.ToInt32(NonNullValue(ordinal), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The column's value as a 64-bit integer.
        /// </summary>
        public long GetInt64(int ordinal)
        {
            return Convert.ToInt64(NonNullValue(ordinal), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The column's value as a double.
        /// </summary>
        public double GetDouble(int ordinal)
        {
            return Convert.ToDouble(NonNullValue(ordinal), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The column's value as a decimal. A value SQLite stored as a double comes back rounded to
        /// 15 significant digits, so 12.34 stays 12.34.
        /// </summary>
        public decimal GetDecimal(int ordinal)
        {
            return Convert.ToDecimal(NonNullValue(ordinal), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The column's value as a bool: a bit column, or a number (non-zero is true), or the text
        /// "True"/"False"/"1"/"0".
        /// </summary>
        public bool GetBoolean(int ordinal)
        {
            object value = NonNullValue(ordinal);
            string text = value as string;
            if (text != null)
            {
                text = text.Trim();
                if (text == "1")
                {
                    return true;
                }
                if (text == "0")
                {
                    return false;
                }
                return bool.Parse(text);
            }
            return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Closes the reader.
        /// </summary>
        public void Close()
        {
            m_closed = true;
        }

        /// <summary>
        /// Closes the reader.
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        private void CheckOpen()
        {
            if (m_closed)
            {
                throw new InvalidOperationException("The reader is closed.");
            }
        }

        private object Value(int ordinal)
        {
            CheckOpen();
            if (m_current < 0 || m_current >= m_rows.Count)
            {
                throw new InvalidOperationException("No data exists for the row/column.");
            }
            object[] row = m_rows[m_current];
            if (ordinal < 0 || ordinal >= row.Length)
            {
                throw new IndexOutOfRangeException("No column at ordinal " + ordinal + "; the row has " + row.Length + ".");
            }
            return row[ordinal];
        }

        /// <summary>
        /// The value for a typed getter, which, as in SQL Server Compact, may not be NULL.
        /// </summary>
        private object NonNullValue(int ordinal)
        {
            object value = Value(ordinal);
            if (value is DBNull)
            {
                throw new SqlNullValueException("Data is Null. This method or property cannot be called on Null values.");
            }
            return value;
        }
    }
}
