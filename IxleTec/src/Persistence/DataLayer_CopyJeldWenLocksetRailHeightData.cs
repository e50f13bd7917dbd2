/*
 * Refreshes the local JeldWenLocksetRailHeight table from the remote jeld_wen_height_constraints
 * table. Each row's id, style_id, height and lock rail top and bottom values are copied. The style
 * id is an integer, and the three measurements are Double. The local table is cleared and refilled
 * in one transaction, using connections opened for this call while both lock objects are held. The
 * single commit comes only after every remote row has been inserted. Any error is rethrown wrapped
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
        /// Copies Jeld-Wen lockset rail height data.
        /// </summary>
        public void CopyJeldWenLocksetRailData()
        {
            // The locks are taken local first, then remote. Any method that nests both must use
            // this order so that two callers cannot each hold one lock and wait for the other.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    // A new CacheStore replaces the shared cache before the copy.
                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied in a transaction that is committed after the last
                        // insert, so a failed read or insert leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("JeldWenLocksetRailHeight", localConnection);

                        // There is no filter. Rows that share a style_id are all copied as
                        // separate rows, and nothing here groups or merges them.
                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                id, style_id, height, lock_rail_top, lock_rail_bottom 
                                            FROM 
                                                jeld_wen_height_constraints", remoteConnection);

                        // The reader stays open on remoteConnection for the whole loop.
                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            string sqlText = @"INSERT INTO JeldWenLocksetRailHeight 
                                                    (ID, StyleID, Height, LockrailTop, LockrailBottom) 
                                                VALUES 
                                                    (?,?,?,?,?)";

                            // Indexes 0 and 1 are integers. Indexes 2 to 4 are Double values in
                            // the order height, lock_rail_top, lock_rail_bottom.
                            Int32 id = dataReader.GetInt32(0);
                            Int32 styleId = dataReader.GetInt32(1);
                            double height = dataReader.GetDouble(2);
                            double lockRailTop = dataReader.GetDouble(3);
                            // A NULL in any of the five columns makes its typed getter throw and
                            // aborts the whole copy.
                            double lockRailBottom = dataReader.GetDouble(4);

                            // lock_rail_top goes to LockrailTop and lock_rail_bottom to
                            // LockrailBottom, matched by position to the five placeholders.
                            object[] parmValues = new object[] { id, styleId, height, lockRailTop, lockRailBottom };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        // When the remote table is empty, this still commits, which empties the
                        // local table.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // Any failure is wrapped with formatted details, and the original is kept
                        // as the inner exception.
                        throw new System.Exception("Error copying Jeld-Wen lockset rail data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        // Either variable may be null here if opening that connection threw.
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
