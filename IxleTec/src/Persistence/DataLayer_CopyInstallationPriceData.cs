/*
 * Replaces the local InstallationPrice table with the id and cost of every row in the remote
 * opt_door_installation_cost table. The remote odi_cost column is stored locally under the name
 * Price. A clearing transaction on a local connection opened for this call receives one insert per
 * remote row and is committed after the last one. Both lock objects are held for the duration. Any
 * error is rethrown wrapped after the connections are closed.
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
        /// Copies installation price data.
        /// </summary>
        public void CopyInstallationPriceData()
        {
            // The locks are nested local first, then remote. This order must be kept wherever both
            // locks are held, to avoid two callers blocking each other.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    // The shared cache field is reset to a new CacheStore before copying.
                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied in a transaction that is committed after the last
                        // insert, so a failed read or insert leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("InstallationPrice", localConnection);

                        // There is no filter; every row of opt_door_installation_cost is copied.
                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                odi_id, odi_cost 
                                            FROM 
                                                opt_door_installation_cost", remoteConnection);

                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            string sqlText = @"INSERT INTO InstallationPrice 
                                                    (ID, Price ) 
                                                VALUES 
                                                    (?,?)";

                            // Index 0 is odi_id and index 1 is odi_cost. A NULL in either column
                            // makes the typed getter throw and ends the copy.
                            Int32 id = dataReader.GetInt32(0);
                            // The cost is read as a Double and bound to the Price column, so a
                            // value such as 125.5 is inserted as 125.5.
                            Double price = dataReader.GetDouble(1);

                            // The values bind in the order (ID, Price), matching the positional
                            // placeholders.
                            object[] parmValues = new object[] { id, price };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        // With no remote rows, this still commits and InstallationPrice ends up
                        // empty.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // This covers failures from the reader, the inserts and Commit alike.
                        throw new System.Exception("Error copying installation price data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        // This runs on both paths. A connection that never opened is still null
                        // here.
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
