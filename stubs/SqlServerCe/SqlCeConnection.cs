// Stands in for SQL Server Compact (System.Data.SqlServerCe, SqlCeConnection), which has no package
// for Linux. The local catalogue file JambScanData.sdf is a SQLite database here, and this class hands
// on to Mono.Data.Sqlite. The file is made by the build from IxleTec/Data/JambScanData.sql.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A connection to a local database file, named by "Data Source=..." in the connection string.
    /// </summary>
    public sealed class SqlCeConnection : IDisposable
    {
        private readonly string m_connectionString;
        private SqliteConnection m_connection = null;

        /// <summary>
        /// Creates a closed connection. Only the data source is read from the connection string;
        /// other keys ("Persist Security Info", ...) are accepted and have no effect.
        /// </summary>
        public SqlCeConnection(string connectionString)
        {
            m_connectionString = connectionString;
        }

        /// <summary>
        /// Open after Open, Closed before Open and after Close or Dispose.
        /// </summary>
        public ConnectionState State
        {
            get
            {
                if (m_connection == null)
                {
                    return ConnectionState.Closed;
                }
                return m_connection.State == ConnectionState.Open ? ConnectionState.Open : ConnectionState.Closed;
            }
        }

        /// <summary>
        /// Opens the database file. As SQL Server Compact does, it fails when the file is missing
        /// rather than creating an empty database.
        /// </summary>
        public void Open()
        {
            if (State == ConnectionState.Open)
            {
                throw new InvalidOperationException("The connection is already open.");
            }

            string path = GetDataSource(m_connectionString);
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("The database file cannot be found. Check the path to the database. [ Data Source = " + path + " ]", path);
            }

            SqliteConnection connection = new SqliteConnection("Data Source=" + path + ";Version=3;");
            connection.Open();
            m_connection = connection;
        }

        /// <summary>
        /// Closes the connection; closing a closed connection does nothing.
        /// </summary>
        public void Close()
        {
            if (m_connection != null)
            {
                m_connection.Close();
                m_connection.Dispose();
                m_connection = null;
            }
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Begins a transaction on the open connection.
        /// </summary>
        public SqlCeTransaction BeginTransaction()
        {
            return new SqlCeTransaction(OpenSqliteConnection.BeginTransaction());
        }

        /// <summary>
        /// The open SQLite connection that commands run on.
        /// </summary>
        internal SqliteConnection OpenSqliteConnection
        {
            get
            {
                if (State != ConnectionState.Open)
                {
                    throw new InvalidOperationException("The command requires an open connection. The connection's current state is Closed.");
                }
                return m_connection;
            }
        }

        /// <summary>
        /// The file named by "Data Source" (or "DataSource") in a connection string, with the
        /// Windows path separators the program writes turned into this system's.
        /// </summary>
        internal static string GetDataSource(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                throw new InvalidOperationException("The ConnectionString property has not been initialized.");
            }

            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;

            object value;
            if (!builder.TryGetValue("Data Source", out value) && !builder.TryGetValue("DataSource", out value))
            {
                throw new ArgumentException("The connection string names no Data Source: " + connectionString);
            }

            string path = Convert.ToString(value).Trim();
            if (Path.DirectorySeparatorChar != '\\')
            {
                path = path.Replace('\\', Path.DirectorySeparatorChar);
            }
            return path;
        }
    }
}
