/*
 * Replaces the local Texture table with the remote opt_door_texture rows, copying each row's id
 * and name. It takes the local lock and then the remote lock, opens a separate connection to each
 * database, reads the remote rows and inserts each one inside the transaction that cleared the
 * table. Any failure is rethrown with formatted details, and both connections are closed in the
 * finally block.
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
        /// Copies texture data.
        /// </summary>
        public void CopyTextureData()
        {
            // The locks are taken local first and then remote, the same order CopyTaxRates uses,
            // so two copies cannot each hold one lock while waiting for the other.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied in a transaction that is committed after the last
                        // insert, so a failed read or insert leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("Texture", localConnection);

                        // Only textures with is_deleted = 0 are copied. The texture association
                        // copies keep every row, as for rosettes.
                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                id, name 
                                            FROM 
                                                opt_door_texture 
                                            WHERE 
                                                is_deleted = 0", remoteConnection);

                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            string sqlText = @"INSERT INTO Texture 
                                                    (ID, Name ) 
                                                VALUES 
                                                    (?,?)";

                            // Columns are read by their position in the SELECT: 0 is id and 1 is
                            // name. A NULL name makes GetString throw, so the copy stops without
                            // committing.
                            Int32 id = dataReader.GetInt32(0);
                            string name = dataReader.GetString(1);

                            object[] parmValues = new object[] { id, name };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        // The commit comes only after the loop. If the remote query returns no
                        // rows, the commit leaves Texture empty.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // The original exception is kept as the inner exception.
                        throw new System.Exception("Error copying texture data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        // The connections are closed here whether the copy succeeded or threw.
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
