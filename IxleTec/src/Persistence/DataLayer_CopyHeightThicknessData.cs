/*
 * Refreshes the local HeightThickness table from the remote opt_door_height_thickness rows whose
 * dht_deleted flag is 0. Each row's id, height and thickness are copied, with the two measurements
 * kept as Double. The local table is cleared and refilled in one transaction while both lock
 * objects are held. The reads and writes use a remote and a local connection opened for this call
 * alone. A failure at any step is rethrown wrapped after both connections are closed.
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
        /// Copies height and thickness data.
        /// </summary>
        public void CopyHeightThicknessData()
        {
            // The locks are taken local first, then remote. Using this same nesting in every
            // method that takes both prevents two callers from each waiting on the other's lock.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    // A fresh CacheStore is assigned before the copy begins.
                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied in a transaction that is committed after the last
                        // insert, so a failed read or insert leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("HeightThickness", localConnection);

                        // Only rows with dht_deleted = 0 are read. Because the local table is
                        // cleared first, a row deleted remotely disappears locally on the next
                        // copy.
                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                dht_id, dht_height, dht_thickness 
                                            FROM 
                                                opt_door_height_thickness 
                                            WHERE 
                                                dht_deleted = 0", remoteConnection);

                        // The reader stays open on remoteConnection until the loop ends.
                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            string sqlText = @"INSERT INTO HeightThickness 
                                                    (ID, Height, Thickness) 
                                                VALUES 
                                                    (?,?,?)";

                            // dht_id, dht_height and dht_thickness map to ID, Height and
                            // Thickness. A NULL in any of them makes the typed getter throw.
                            Int32 id = dataReader.GetInt32(0);
                            // Height and thickness are read as Double, so fractional values such
                            // as 1.75 keep their fractional part.
                            Double height = dataReader.GetDouble(1);
                            Double thickness = dataReader.GetDouble(2);

                            // The array order must match (ID, Height, Thickness), because the
                            // placeholders are positional.
                            object[] parmValues = new object[] { id, height, thickness };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            // Each insert is enlisted in the clearing transaction, and its command
                            // is disposed after the row.
                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        // If no row passes the filter, this still commits and HeightThickness is
                        // left empty.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // Any exception is wrapped with formatted details, and the original is
                        // kept as InnerException.
                        throw new System.Exception("Error copying height/thickness data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        // Either variable may be null if its connection failed to open.
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
