/*
 * Replaces the local PaintTextureAssoc table with every row of the remote
 * opt_door_paint_texture_assoc table, copying id, paint_id and texture_id as integers. The local
 * table is cleared and refilled inside a single transaction, using remote and local connections
 * opened just for this call. Both lock objects are held throughout. The ids are copied as they
 * are, and nothing here checks them against the local Paint table. Any failure is rethrown wrapped
 * after both connections are closed.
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
        /// Copies paint texture association data.
        /// </summary>
        public void CopyPaintTextureAssociationData()
        {
            // The locks are nested local first, then remote. The same order must be used wherever
            // both are taken, to avoid two callers deadlocking.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    // The shared cache field is set to a new CacheStore before the copy.
                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied in a transaction that is committed after the last
                        // insert, so a failed read or insert leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("PaintTextureAssoc", localConnection);

                        // There is no filter, so links to any paint are copied, including paints
                        // that the paint copy skips as deleted.
                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                id, paint_id, texture_id 
                                            FROM 
                                                opt_door_paint_texture_assoc", remoteConnection);

                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            string sqlText = @"INSERT INTO PaintTextureAssoc 
                                                    (ID, PaintID, TextureID ) 
                                                VALUES 
                                                    (?,?,?)";

                            // Indexes 0 to 2 follow the SELECT order id, paint_id, texture_id. A
                            // NULL makes GetInt32 throw and aborts the copy.
                            Int32 id = dataReader.GetInt32(0);
                            Int32 paintId = dataReader.GetInt32(1);
                            Int32 textureId = dataReader.GetInt32(2);

                            // The values bind in the order (ID, PaintID, TextureID), since the
                            // placeholders are positional.
                            object[] parmValues = new object[] { id, paintId, textureId };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            // Each insert is enlisted in the clearing transaction, and its command
                            // is disposed after the row.
                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        // An empty remote table still commits and leaves PaintTextureAssoc empty.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // Any exception is wrapped with formatted details, and the original is
                        // kept as InnerException.
                        throw new System.Exception("Error copying paint texture assoc data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        // This runs on both paths. A null variable means that connection was never
                        // opened.
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
