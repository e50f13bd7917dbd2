// Stands in for SQL Server Compact (System.Data.SqlServerCe, SqlCeEngine), which has no package for
// Linux. The local database is a SQLite file here, so there is no file format to upgrade.
using System;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Maintenance of a local database file. Only what the program calls is here.
    /// </summary>
    public sealed class SqlCeEngine
    {
        /// <summary>
        /// Creates an engine; set LocalConnectionString before use.
        /// </summary>
        public SqlCeEngine()
        {
        }

        /// <summary>
        /// The connection string of the database file ("Data Source=...;").
        /// </summary>
        public string LocalConnectionString { get; set; }

        /// <summary>
        /// SQL Server Compact converts an older file to its current format here. A SQLite file has
        /// nothing to convert, so this only checks that the file opens as a sound database, and
        /// throws if it is missing or is not one.
        /// </summary>
        public void Upgrade()
        {
            if (string.IsNullOrEmpty(LocalConnectionString))
            {
                throw new InvalidOperationException("The LocalConnectionString property has not been initialized.");
            }

            using (SqlCeConnection connection = new SqlCeConnection(LocalConnectionString))
            {
                connection.Open();
                using (SqliteCommand check = connection.OpenSqliteConnection.CreateCommand())
                {
                    check.CommandText = "PRAGMA quick_check";
                    string result = Convert.ToString(check.ExecuteScalar());
                    if (result != "ok")
                    {
                        throw new InvalidOperationException("The database file is damaged: " + result);
                    }
                }
            }
        }
    }
}
