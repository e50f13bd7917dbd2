/*
 * Replaces the local ObrevexDoorOversizes table with the rows of the remote obrevex_door_oversizes
 * table. Each row links a door style id and a core id to a whole-number height and width, plus the
 * height and width oversize amounts as Double. The local table is cleared and refilled inside one
 * transaction on a connection opened for this call. Both lock objects are held until the
 * connections are closed. Any error during reading, inserting or committing is rethrown as a
 * single wrapped exception.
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
        /// Copies door oversize data.
        /// </summary>
        public void CopyObrevexDoorOversizesData()
        {
            // The locks are taken local first, then remote. This nesting order must be kept
            // wherever both are taken, so that two callers cannot block each other.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    // The shared cache is reset to a new CacheStore before the copy.
                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied in a transaction that is committed after the last
                        // insert, so a failed read or insert leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("ObrevexDoorOversizes", localConnection);

                        // Every row of obrevex_door_oversizes is copied, with no deleted filter.
                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                id, door_style_id, door_core_id, height, width,
                                                height_oversize, width_oversize
                                            FROM 
                                                obrevex_door_oversizes", remoteConnection);

                        // The reader stays open on remoteConnection while the loop inserts each
                        // row locally.
                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            string sqlText = @"INSERT INTO ObrevexDoorOversizes 
                                                    ( ID, DoorStyleID, DoorCoreID, Height, Width, 
                                                      HeightOversize, WidthOversize ) 
                                                VALUES 
                                                    (?,?,?,?,?,?,?)";

                            // Indexes 0 to 2 are id, door_style_id and door_core_id, all read as
                            // Int32.
                            Int32 id = dataReader.GetInt32(0);
                            Int32 styleId = dataReader.GetInt32(1);
                            Int32 coreId = dataReader.GetInt32(2);
                            // Height and width are read with GetInt32, so they must hold whole
                            // numbers. The oversize amounts at indexes 5 and 6 are read as Double.
                            Int32 height = dataReader.GetInt32(3);
                            Int32 width = dataReader.GetInt32(4);
                            Double heightOversize = dataReader.GetDouble(5);
                            Double widthOversize = dataReader.GetDouble(6);

                            // Seven values are bound by position in the order ID, DoorStyleID,
                            // DoorCoreID, Height, Width, HeightOversize, WidthOversize.
                            object[] parmValues = new object[] { id, styleId, coreId, height, width, heightOversize, widthOversize };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            // Each insert joins the clearing transaction, and its command is
                            // disposed after the row.
                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        // With no remote rows, this still commits and the local table ends up
                        // empty.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // Any failure is wrapped with formatted details, and the original is kept
                        // as the inner exception.
                        throw new System.Exception("Error copying door oversize data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        // Either variable may be null if opening that connection threw.
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
