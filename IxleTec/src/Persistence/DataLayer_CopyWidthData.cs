/*
 * Copies the door widths not marked deleted from the remote ODBC database into the local SQL CE
 * Width table, replacing its rows. It holds both lock objects, opens connections of its own,
 * clears the table inside a transaction, and then inserts one row for each remote row. It commits
 * only after the last insert and closes both connections whatever happens.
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
        /// Copies door width data, the widths that SizeWidthAssoc.WidthID points at.
        /// </summary>
        public void CopyWidthData()
        {
            // Local, then remote, the same lock order used by every copy method.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    // A new CacheStore replaces m_tableCache before the local table changes, as
                    // the image download methods also do.
                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied in a transaction that is committed after the last
                        // insert, so a failed read or insert leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("Width", localConnection);

                        // Rows with dwi_deleted other than 0 are skipped, as for heights and
                        // thicknesses.
                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                dwi_id, dwi_width 
                                            FROM 
                                                opt_door_width 
                                            WHERE 
                                                dwi_deleted = 0", remoteConnection);

                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        // Each remote row becomes one insert on the local connection, enlisted in
                        // the clearing transaction.
                        while (dataReader.Read())
                        {
                            string sqlText = @"INSERT INTO Width 
                                                    (ID, Width ) 
                                                VALUES 
                                                    (?,?)";

                            // Ordinals follow the SELECT list: 0 is dwi_id and 1 is dwi_width.
                            Int32 id = dataReader.GetInt32(0);
                            Double width = dataReader.GetDouble(1);

                            object[] parmValues = new object[] { id, width };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        // Reached only when every row has been inserted; an exception before this
                        // line skips the commit.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // The original exception is kept as the inner exception, and its formatted
                        // details are added to the message.
                        throw new System.Exception("Error copying width data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        // Runs on success and on failure, so neither connection stays open after
                        // the copy.
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
