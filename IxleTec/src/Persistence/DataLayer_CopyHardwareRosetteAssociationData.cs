/*
 * Rebuilds the local HardwareRosetteAssoc table from the remote opt_door_hardware_rosette_assoc
 * table, copying each row's id, hardware_id and rosette_id as integers. It holds the local and
 * then the remote lock object and opens connections to both stores for this call only. The local
 * table is cleared under a transaction, and every remote row is inserted through that same
 * transaction before a single commit. The ids are copied unchanged, so each link points at the
 * same hardware and rosette ids as on the remote side. Nothing here checks that those ids exist
 * locally.
 */
namespace IxleTec.Persistence
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.Odbc;
    using System.Data.SqlServerCe;
    using IxleTec.Models;

    internal partial class DataLayer
    {
        /// <summary>
        /// Copies hardware rosette association data.
        /// </summary>
        public void CopyHardwareRosetteAssociationData()
        {
            // The locks are nested local first, then remote. Keeping this order wherever both are
            // taken stops two callers from each holding one and waiting on the other.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    // A fresh cache store is assigned under both locks before any connection is
                    // opened.
                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // Rows are deleted before the remote read, in a transaction that is
                        // committed after the last insert, so an error mid-loop leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("HardwareRosetteAssoc", localConnection);

                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                id, hardware_id, rosette_id 
                                            FROM 
                                                opt_door_hardware_rosette_assoc", remoteConnection);

                        // The reader stays open on remoteConnection for the whole loop and moves
                        // forward through the rows once.
                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            string sqlText = @"INSERT INTO HardwareRosetteAssoc 
                                                    (ID, HardwareID, RosetteID ) 
                                                VALUES 
                                                    (?,?,?)";

                            // Indexes 0, 1 and 2 follow the SELECT order id, hardware_id,
                            // rosette_id. A NULL or non-integer value makes GetInt32 throw and
                            // aborts the copy.
                            Int32 id = dataReader.GetInt32(0);
                            Int32 hardwareId = dataReader.GetInt32(1);
                            Int32 rosetteId = dataReader.GetInt32(2);

                            // The values must stay in the order (ID, HardwareID, RosetteID),
                            // because the ? placeholders bind by position.
                            object[] parmValues = new object[] { id, hardwareId, rosetteId };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            // Each insert runs inside the transaction that also holds the delete.
                            // The command is disposed after its row.
                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        // An empty remote table still commits, leaving the local table empty.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        throw new System.Exception("Error copying hardware-finish assoc data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        // This runs on both success and failure. A connection variable is still
                        // null if the call that opens it threw.
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
