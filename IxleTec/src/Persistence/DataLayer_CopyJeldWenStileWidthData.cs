/*
 * Replaces the local JeldWenStileWidth table with every row of the remote
 * jeld_wen_width_constraints table. For each row it copies the id, the style id, a width and the
 * stile width for that width. The local table is cleared inside a transaction on a local
 * connection opened for this call. All inserts join that transaction, and it is committed after
 * the remote reader is exhausted. Both lock objects are held the whole time, and errors are
 * rethrown wrapped once the connections are closed.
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
        /// Copies stile width data.
        /// </summary>
        public void CopyJeldWenStileWidthData()
        {
            // The locks are nested local first, then remote. This order must be the same in every
            // method taking both, or two callers could deadlock.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    // The shared cache gets a fresh CacheStore before copying.
                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied in a transaction that is committed after the last
                        // insert, so a failed read or insert leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("JeldWenStileWidth", localConnection);

                        // There is no WHERE clause, so all rows are copied, including several rows
                        // for the same style_id.
                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                id, style_id, width, stile_width 
                                            FROM 
                                                jeld_wen_width_constraints", remoteConnection);

                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            string sqlText = @"INSERT INTO JeldWenStileWidth 
                                                    (ID, StyleID, Width, StileWidth) 
                                                VALUES 
                                                    (?,?,?,?)";

                            // Indexes 0 and 1 (id, style_id) are integers. Indexes 2 and 3 (width,
                            // stile_width) are read as Double.
                            Int32 id = dataReader.GetInt32(0);
                            Int32 styleId = dataReader.GetInt32(1);
                            double width = dataReader.GetDouble(2);
                            // A NULL in any column makes its getter throw, which ends the copy
                            // through the catch block.
                            double stileWidth = dataReader.GetDouble(3);

                            // The values bind in the order (ID, StyleID, Width, StileWidth), since
                            // the placeholders are positional.
                            object[] parmValues = new object[] { id, styleId, width, stileWidth };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            // The insert runs under the clearing transaction, and its command is
                            // disposed per row.
                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        // An empty remote table still commits and leaves JeldWenStileWidth empty.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // Reader, insert and commit failures all surface as this one wrapped
                        // exception.
                        throw new System.Exception("Error copying Jeld-Wen stile width data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        // This runs on both success and failure. A null variable means that
                        // connection never opened.
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
