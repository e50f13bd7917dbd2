/*
 * Reloads the local HardwareRosette table with the id and name of each remote
 * opt_door_hardware_rosette row whose is_deleted flag is 0. The local table is cleared rather than
 * merged, so a row flagged as deleted remotely is gone locally after a successful run. The work
 * runs under both lock objects, on connections opened only for this call. Every insert is enlisted
 * in the clearing transaction, with one commit after the last row.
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
        /// Copies hardware rosette data.
        /// </summary>
        public void CopyHardwareRosetteData()
        {
            // The locks are taken local first, then remote. Keeping this nesting order wherever
            // both are held avoids two callers waiting on each other.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    // The shared cache field gets a new CacheStore before the copy starts.
                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied in a transaction that is committed after the last
                        // insert, so a failed read or insert leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("HardwareRosette", localConnection);

                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                id, name 
                                            FROM 
                                                opt_door_hardware_rosette 
                                            WHERE 
                                                is_deleted = 0", remoteConnection);

                        // The reader is consumed in a single forward pass while remoteConnection
                        // stays open.
                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            // The same insert text is built for every row; only the bound values
                            // change.
                            string sqlText = @"INSERT INTO HardwareRosette 
                                                    (ID, Name ) 
                                                VALUES 
                                                    (?,?)";

                            // Index 0 is id and index 1 is name, in SELECT order. A NULL name
                            // makes GetString throw and aborts the whole copy.
                            Int32 id = dataReader.GetInt32(0);
                            string name = dataReader.GetString(1);

                            // The order must match (ID, Name), since the placeholders are
                            // positional.
                            object[] parmValues = new object[] { id, name };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            // The command is created with the clearing transaction and disposed
                            // after the row is inserted.
                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        // When no remote row passes the filter, this still commits and the local
                        // table ends up empty.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // Any failure, including one from Commit, is wrapped with formatted
                        // details, and the original is kept as the inner exception.
                        throw new System.Exception("Error copying hardware rosette data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        // Either connection may still be null here if opening it threw.
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
