/*
 * Copies every remote opt_door_hardware_type row into the local HardwareType table, carrying over
 * id, name, sort and the is_main_hardware flag. The local table is cleared and refilled inside one
 * transaction on a connection opened for this call. The remote rows are streamed from a separate
 * ODBC connection. Both lock objects are held throughout, and any error is rethrown wrapped once
 * both connections are closed.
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
        /// Copies hardware type data.
        /// </summary>
        public void CopyHardwareTypeData()
        {
            // The locks are nested local first, then remote. This order must be kept wherever both
            // are taken, so that two callers cannot each block the other.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    // The shared cache is replaced with a new CacheStore while both locks are
                    // held.
                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied in a transaction that is committed after the last
                        // insert, so a failed read or insert leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("HardwareType", localConnection);

                        // There is no WHERE clause, so every remote row is copied whatever flags
                        // it carries.
                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                id, name, sort, is_main_hardware 
                                            FROM 
                                                opt_door_hardware_type", remoteConnection);

                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            string sqlText = @"INSERT INTO HardwareType 
                                                    (ID, Name, Sort, IsMainHardware) 
                                                VALUES 
                                                    (?,?,?,?)";

                            // Columns 0 to 3 follow the SELECT order. Both id and sort must read
                            // as 32-bit integers, or GetInt32 throws.
                            Int32 id = dataReader.GetInt32(0);
                            string name = dataReader.GetString(1);
                            Int32 sort = dataReader.GetInt32(2);
                            // is_main_hardware is read as a 16-bit value and widened to Int32, so
                            // a remote 1 is inserted as the Int32 1. GetInt16 throws if the value
                            // is NULL or does not read as Int16.
                            Int32 isMainHardware = dataReader.GetInt16(3);
                            // The values stay in the order (ID, Name, Sort, IsMainHardware),
                            // because the ? placeholders bind by position.
                            object[] parmValues = new object[] { id, name, sort, isMainHardware };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            // Each insert uses the clearing transaction, and its command is
                            // disposed after the row.
                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        // An empty remote table still commits, leaving HardwareType empty.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // Errors from reading, inserting or committing all come out as this one
                        // wrapped exception, with the original as InnerException.
                        throw new System.Exception("Error copying hardware type data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        // This runs after success or failure. A variable is null if its connection
                        // was never opened.
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
