// Stands in for SQL Server Compact (System.Data.SqlServerCe, SqlCeCommand), which has no package for
// Linux. The command's SQL runs unchanged on SQLite through Mono.Data.Sqlite, after the few
// SQL Server Compact forms that SQLite reads otherwise are put in SQLite's words (see Translate).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// One SQL statement on a SqlCeConnection, with its parameters.
    /// </summary>
    public sealed class SqlCeCommand : IDisposable
    {
        /// <summary>
        /// Prefix of the names that "?" markers get when they are handed on to SQLite.
        /// </summary>
        private const string PositionalPrefix = "@__p";

        private readonly string m_commandText;
        private readonly SqlCeConnection m_connection;
        private readonly SqlCeParameterCollection m_parameters = new SqlCeParameterCollection();

        /// <summary>
        /// Creates a command for a statement on a connection.
        /// </summary>
        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            m_commandText = commandText;
            m_connection = connection;
        }

        /// <summary>
        /// The parameters: the n-th "?" in the statement takes the n-th parameter; a named marker
        /// ("@ID") takes the parameter of that name.
        /// </summary>
        public SqlCeParameterCollection Parameters
        {
            get { return m_parameters; }
        }

        /// <summary>
        /// The transaction the command runs in, or null for none.
        /// </summary>
        public SqlCeTransaction Transaction { get; set; }

        /// <summary>
        /// Holds nothing to free: each run makes and frees its own SQLite command.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Runs the statement and returns the number of rows it changed.
        /// </summary>
        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = CreateSqliteCommand())
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs the statement and returns its rows. The rows are read in full before this returns,
        /// so the reader holds no lock on the file: the program leaves its readers open, and on
        /// SQLite an unfinished read would keep other connections from writing.
        /// </summary>
        public SqlCeDataReader ExecuteReader()
        {
            List<object[]> rows = new List<object[]>();
            using (SqliteCommand command = CreateSqliteCommand())
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                int fieldCount = reader.FieldCount;
                while (reader.Read())
                {
                    object[] row = new object[fieldCount];
                    for (int i = 0; i < fieldCount; i++)
                    {
                        row[i] = ReadCell(reader, i);
                    }
                    rows.Add(row);
                }
            }
            return new SqlCeDataReader(rows);
        }

        /// <summary>
        /// One value of the current row, typed by the column's declared type as SQL Server Compact
        /// types it (bigint as Int64, numeric as Decimal, bit as Boolean, ...). Text that does not
        /// read as the declared type (a datetime column holding other text) comes back as text.
        /// </summary>
        private static object ReadCell(SqliteDataReader reader, int ordinal)
        {
            try
            {
                return reader.GetValue(ordinal);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return reader.GetString(ordinal);
            }
        }

        private SqliteCommand CreateSqliteCommand()
        {
            if (m_connection == null)
            {
                throw new InvalidOperationException("The command has no connection.");
            }
            if (string.IsNullOrEmpty(m_commandText))
            {
                throw new InvalidOperationException("The command has no text.");
            }

            List<string> markers = new List<string>();
            string sql = Translate(m_commandText, markers);

            SqliteCommand command = m_connection.OpenSqliteConnection.CreateCommand();
            command.CommandText = sql;
            if (Transaction != null)
            {
                command.Transaction = Transaction.SqliteTransaction;
            }

            HashSet<string> bound = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            int position = 0;
            foreach (string marker in markers)
            {
                if (!bound.Add(marker))
                {
                    continue;
                }

                SqlCeParameter parameter;
                if (marker.StartsWith(PositionalPrefix, StringComparison.Ordinal))
                {
                    if (position >= m_parameters.Count)
                    {
                        throw new InvalidOperationException("A parameter is missing. [ Parameter ordinal = " + (position + 1) + " ]");
                    }
                    parameter = m_parameters[position];
                    position++;
                }
                else
                {
                    parameter = FindNamed(marker.Substring(1));
                    if (parameter == null)
                    {
                        throw new InvalidOperationException("A parameter is missing. [ Parameter name = " + marker + " ]");
                    }
                }
                command.Parameters.Add(new SqliteParameter(marker, ToSqliteValue(parameter.Value)));
            }
            return command;
        }

        /// <summary>
        /// The parameter whose name, without a leading "@", is the given name (case ignored).
        /// </summary>
        private SqlCeParameter FindNamed(string name)
        {
            for (int i = 0; i < m_parameters.Count; i++)
            {
                string parameterName = m_parameters[i].ParameterName ?? "";
                if (string.Equals(parameterName.TrimStart('@'), name, StringComparison.OrdinalIgnoreCase))
                {
                    return m_parameters[i];
                }
            }
            return null;
        }

        /// <summary>
        /// A parameter value as SQLite stores it: null as NULL, bool as 1/0 (a bit column),
        /// decimal as a double, a date as ISO text, an enum as its number.
        /// </summary>
        private static object ToSqliteValue(object value)
        {
            if (value == null || value is DBNull)
            {
                return DBNull.Value;
            }
            if (value is bool)
            {
                return (bool)value ? 1L : 0L;
            }
            if (value is decimal)
            {
                return (double)(decimal)value;
            }
            if (value is float)
            {
                return (double)(float)value;
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
            }
            if (value is Enum || value is sbyte || value is ushort || value is uint || value is ulong)
            {
                return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            }
            if (value is char || value is Guid)
            {
                return value.ToString();
            }
            return value;
        }

        /// <summary>
        /// Puts a SQL Server Compact statement in SQLite's words and lists its parameter markers in
        /// order of appearance. Outside string literals, quoted names and comments:
        /// - each "?" becomes a named marker "@__p0", "@__p1", ... so that it binds by position;
        /// - a named marker ("@ID") stays as it is;
        /// - a bracketed name ("[Logs]", with "]]" for a "]" inside) becomes a double-quoted name,
        ///   because SQLite knows brackets but not the doubled "]".
        /// The statements the program runs need nothing else: they use no TOP, no SQL Server
        /// functions and no other SQL Server Compact forms.
        /// </summary>
        internal static string Translate(string sql, List<string> markers)
        {
            StringBuilder result = new StringBuilder(sql.Length + 16);
            int positional = 0;
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"' || c == '`')
                {
                    int end = EndOfQuoted(sql, i, c);
                    result.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == '[')
                {
                    StringBuilder name = new StringBuilder();
                    int j = i + 1;
                    while (j < sql.Length)
                    {
                        if (sql[j] == ']')
                        {
                            if (j + 1 < sql.Length && sql[j + 1] == ']')
                            {
                                name.Append(']');
                                j += 2;
                                continue;
                            }
                            break;
                        }
                        name.Append(sql[j]);
                        j++;
                    }
                    result.Append('"').Append(name.ToString().Replace("\"", "\"\"")).Append('"');
                    i = Math.Min(j + 1, sql.Length);
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    int end = sql.IndexOf('\n', i);
                    end = end < 0 ? sql.Length : end;
                    result.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    end = end < 0 ? sql.Length : end + 2;
                    result.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == '?')
                {
                    string marker = PositionalPrefix + positional.ToString(CultureInfo.InvariantCulture);
                    positional++;
                    markers.Add(marker);
                    result.Append(marker);
                    i++;
                }
                else if (c == '@' && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_'))
                {
                    int j = i + 1;
                    while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_'))
                    {
                        j++;
                    }
                    string marker = sql.Substring(i, j - i);
                    markers.Add(marker);
                    result.Append(marker);
                    i = j;
                }
                else
                {
                    result.Append(c);
                    i++;
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// The index just past a quoted run that starts at start (a doubled quote stays inside).
        /// </summary>
        private static int EndOfQuoted(string sql, int start, char quote)
        {
            int j = start + 1;
            while (j < sql.Length)
            {
                if (sql[j] == quote)
                {
                    if (j + 1 < sql.Length && sql[j + 1] == quote)
                    {
                        j += 2;
                        continue;
                    }
                    return j + 1;
                }
                j++;
            }
            return sql.Length;
        }
    }
}
