// Stands in for SQL Server Compact (System.Data.SqlServerCe, SqlCeTransaction), which has no package
// for Linux. It hands on to a Mono.Data.Sqlite transaction on the connection's SQLite database.
using System;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A transaction begun by SqlCeConnection.BeginTransaction. The commands given it run in it;
    /// what they changed is kept by Commit, and is rolled back when the connection closes first.
    /// </summary>
    public sealed class SqlCeTransaction
    {
        private readonly SqliteTransaction m_transaction;

        internal SqlCeTransaction(SqliteTransaction transaction)
        {
            m_transaction = transaction;
        }

        internal SqliteTransaction SqliteTransaction
        {
            get { return m_transaction; }
        }

        public void Commit()
        {
            m_transaction.Commit();
        }
    }
}
