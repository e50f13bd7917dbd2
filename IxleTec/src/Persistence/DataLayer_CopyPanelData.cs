/*
 * Reloads the local Panel table with the id, name, description and price of each remote
 * opt_door_panel row whose deleted flag is 0. Clearing and refilling happen in one transaction on
 * a local connection opened for this call, while a separate remote connection streams the rows.
 * Both lock objects are held until the connections are closed. A panel deleted remotely disappears
 * locally after the next successful run, because nothing is merged. Errors are rethrown as one
 * wrapped exception.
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
        /// Copies panel data.
        /// </summary>
        public void CopyPanelData()
        {
            // The locks are taken local first, then remote. Every method that takes both must use
            // the same order, so that neither caller can hold one lock while waiting on the other.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    // A fresh CacheStore replaces the shared cache before copying.
                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied in a transaction that is committed after the last
                        // insert, so a failed read or insert leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("Panel", localConnection);

                        // Only rows with deleted = 0 are read from opt_door_panel.
                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                id, name, description, price 
                                            FROM 
                                                opt_door_panel 
                                            WHERE 
                                                deleted = 0", remoteConnection);

                        // The reader stays open on remoteConnection for the entire loop.
                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            string sqlText = @"INSERT INTO Panel 
                                                    (ID, Name, Description, Price ) 
                                                VALUES 
                                                    (?,?,?,?)";

                            // Indexes 0 to 3 follow the SELECT order. A NULL description or name
                            // makes GetString throw and ends the copy.
                            Int32 id = dataReader.GetInt32(0);
                            string name = dataReader.GetString(1);
                            string description = dataReader.GetString(2);
                            // The price is read as a Double, so a value such as 12.5 is inserted
                            // as 12.5.
                            Double price = dataReader.GetDouble(3);

                            // The values bind by position to (ID, Name, Description, Price).
                            object[] parmValues = new object[] { id, name, description, price };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        // If no row passes the filter, this still commits and Panel is left empty.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // Reader, insert and commit failures all come out as this wrapped
                        // exception, with the original kept inside.
                        throw new System.Exception("Error copying panel data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        // Either connection variable may be null here if its open call threw.
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
