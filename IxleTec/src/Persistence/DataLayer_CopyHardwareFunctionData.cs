/*
 * Replaces the contents of the local HardwareFunction table with the id and name of every row in
 * the remote opt_door_hardware_function table. The method opens its own remote ODBC connection and
 * local SQL CE connection, then empties the local table inside a transaction. It streams the
 * remote rows through a reader and inserts each one under that transaction, committing once at the
 * end. Both lock objects are held for the whole run. Any failure is rethrown as one wrapped
 * exception, and the connections are closed either way.
 */
namespace IxleTec.Persistence
{
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.Data.SqlServerCe;
    using IxleTec.Models;

    internal partial class DataLayer
    {
        /// <summary>
        /// Copies hardware function data.
        /// </summary>
        public void CopyHardwareFunctionData()
        {
            // The locks are nested local first, then remote. Any method that takes both must keep
            // this order; otherwise two callers could each hold one lock while waiting for the
            // other.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    // These are declared null outside the try so the finally block can close
                    // whichever connections were opened before a failure.
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    // A new CacheStore replaces the shared cache while both locks are held, so the
                    // earlier instance is no longer reachable through m_tableCache.
                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied before any remote row is read, in a transaction
                        // that is committed after the last insert. An error part way leaves the
                        // old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("HardwareFunction", localConnection);

                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                id, name 
                                            FROM 
                                                opt_door_hardware_function", remoteConnection);

                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            string sqlText = @"INSERT INTO HardwareFunction 
                                                    (ID, Name ) 
                                                VALUES 
                                                    (?,?)";

                            // Indexes follow the SELECT list: 0 is id and 1 is name. A NULL in
                            // either column makes the typed getter throw, which ends the copy
                            // through the catch block.
                            Int32 id = dataReader.GetInt32(0);
                            string name = dataReader.GetString(1);

                            object[] parmValues = new object[] { id, name };
                            // The ? placeholders are bound by position, so the array order must
                            // match the column list (ID, then Name).
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        // This is reached only after the reader runs out of rows. An empty remote
                        // table still commits, which leaves the local table with no rows.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // Any exception, including one from Commit, is wrapped with formatted
                        // details. The original is kept as InnerException.
                        throw new System.Exception("Error copying hardware finish data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
