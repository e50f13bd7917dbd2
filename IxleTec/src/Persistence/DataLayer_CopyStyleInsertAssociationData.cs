/*
 * Replaces the local StyleInsertAssoc table with the style and glass insert id pairs from the
 * remote opt_door_style_glass_insert_assoc table. No id column is read or written; a local row
 * holds only the two linking ids. The local table is cleared and refilled in a single transaction,
 * on connections opened for this call while both lock objects are held. Each remote row becomes
 * one insert, and the commit follows the last one. Any failure is rethrown wrapped once both
 * connections are closed.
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
        /// Copies style insert association data.
        /// </summary>
        public void CopyStyleGlassInsertAssociationData()
        {
            // The locks are nested local first, then remote. This order must hold in every method
            // taking both, so that two callers cannot each wait on the other.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    // A new CacheStore is assigned to the shared cache before copying.
                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied in a transaction that is committed after the last
                        // insert, so a failed read or insert leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("StyleInsertAssoc", localConnection);

                        // There is no filter, so every pair in the remote table is read.
                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                dsg_style_id, dsg_glass_insert_id 
                                            FROM 
                                                opt_door_style_glass_insert_assoc", remoteConnection);

                        // The reader stays open on remoteConnection until the loop finishes.
                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            string sqlText = @"INSERT INTO StyleInsertAssoc 
                                                    (StyleID, InsertID ) 
                                                VALUES 
                                                    (?,?)";

                            // Index 0 is dsg_style_id and index 1 is dsg_glass_insert_id, stored
                            // as StyleID and InsertID. A pair that appears twice remotely is sent
                            // to the insert twice.
                            Int32 styleId = dataReader.GetInt32(0);
                            Int32 insertId = dataReader.GetInt32(1);

                            // The values bind by position in the order (StyleID, InsertID).
                            object[] parmValues = new object[] { styleId, insertId };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            // Each insert joins the clearing transaction, and its command is
                            // disposed after the row.
                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        // An empty remote table still commits and leaves StyleInsertAssoc empty.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // Reader, insert and commit failures all surface as this wrapped
                        // exception, with the original as InnerException.
                        throw new System.Exception("Error copying style-glass insert assoc data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        // Either variable may still be null if opening that connection threw.
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
