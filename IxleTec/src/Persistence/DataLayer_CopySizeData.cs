/*
 * Replaces the local Size table with every row of the remote opt_door_size table. Each row copies
 * its id, its core height thickness association id, its style id and its price. The price is
 * carried as a decimal, not a Double. The local table is cleared inside a transaction on a
 * connection opened for this call, every remote row is inserted under it, and a single commit
 * follows the last row. Both lock objects are held throughout, and any failure is rethrown wrapped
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
        /// Copies size data.
        /// </summary>
        public void CopySizeData()
        {
            // The locks are nested local first, then remote. Keeping this order in any method that
            // takes both stops two callers from blocking each other.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    // The shared cache gets a new CacheStore before the copy starts.
                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied in a transaction that is committed after the last
                        // insert, so a failed read or insert leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("Size", localConnection);

                        // There is no WHERE clause, so every remote size row is copied.
                        OdbcCommand selCommand = new OdbcCommand
                        (
                             @"SELECT 
                                                dsz_id, dsz_core_height_thickness_association_id, 
                                                dsz_style_id, dsz_price 
                                            FROM 
                                                opt_door_size", remoteConnection);

                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            string sqlText = @"INSERT INTO Size 
                                                    (ID, CoreHeightThicknessID, StyleID, Price ) 
                                                VALUES 
                                                    (?,?,?,?)";

                            // Indexes 0 to 2 are read with GetInt32. A NULL in any of them makes
                            // the getter throw and aborts the copy.
                            Int32 id = dataReader.GetInt32(0);
                            // dsz_core_height_thickness_association_id is stored in the
                            // CoreHeightThicknessID column.
                            Int32 coreHeightThicknessId = dataReader.GetInt32(1);
                            Int32 styleId = dataReader.GetInt32(2);
                            // Unlike the Double prices in the other copy methods, the price is
                            // read with GetDecimal. A value such as 19.99 is therefore passed on
                            // as an exact decimal.
                            decimal price = dataReader.GetDecimal(3);

                            // The values bind by position in the order (ID, CoreHeightThicknessID,
                            // StyleID, Price).
                            object[] parmValues = new object[] { id, coreHeightThicknessId, styleId, price };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        // An empty remote table still commits, leaving Size empty.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // Any exception, including one from Commit, is wrapped with formatted
                        // details, and the original is kept as InnerException.
                        throw new System.Exception("Error style size data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        // This runs on both paths. A variable is null if its connection never
                        // opened.
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
