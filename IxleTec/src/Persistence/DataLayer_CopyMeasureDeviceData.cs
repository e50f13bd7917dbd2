/*
 * Rebuilds the local MeasureDevice table from the remote measure_device table, copying each
 * device's serial number and six adjustment values. Unlike the id-keyed tables, a row here is
 * identified only by its serial number string. The six adjustments are three width values (top,
 * middle, bottom) and three height values (left, middle, right), all read and stored as Double.
 * Every row is inserted into a local table that was cleared inside one transaction, with a single
 * commit at the end. Both lock objects are held, and the connections are opened for this call
 * only.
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
        /// Copies measure device data.
        /// </summary>
        public void CopyMeasureDeviceData()
        {
            // The locks are nested local first, then remote. Keeping this order in every method
            // that takes both avoids two callers each waiting on the other.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    // A new CacheStore is assigned while both locks are held.
                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied in a transaction that is committed after the last
                        // insert, so a failed read or insert leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("MeasureDevice", localConnection);

                        // There is no filter, so every device row is read. The column order here
                        // is the order the loop indexes into.
                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                mde_serial_number, 
                                                mde_top_width_adj, 
                                                mde_middle_width_adj, 
                                                mde_bottom_width_adj,
                                                mde_left_height_adj,
                                                mde_middle_height_adj,
                                                mde_right_height_adj
                                            FROM 
                                                measure_device", remoteConnection);

                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            // The local column list follows the same order as the SELECT. Width
                            // adjustments come first, then height adjustments.
                            string sqlText = @"INSERT INTO MeasureDevice 
                                                    ( SerialNumber, 
                                                      TopWidthAdjustment, 
                                                      MiddleWidthAdjustment, 
                                                      BottomWidthAdjustment,
                                                      LeftHeightAdjustment,
                                                      MiddleHeightAdjustment,
                                                      RightHeightAdjustment ) 
                                                VALUES 
                                                    (?,?,?,?,?,?,?)";

                            // A NULL serial number makes GetString throw and aborts the copy.
                            // Blank or repeated serial numbers are not checked here, so the local
                            // table's own constraints decide what a repeat does.
                            string serialNumber = dataReader.GetString(0);
                            Double topAdj = dataReader.GetDouble(1);
                            // middleAdj is the middle width value at index 2. It is distinct from
                            // middleHeightAdj at index 5, and mixing the two up would store width
                            // data in a height column.
                            Double middleAdj = dataReader.GetDouble(2);
                            Double bottomAdj = dataReader.GetDouble(3);
                            Double leftAdj = dataReader.GetDouble(4);
                            // middleHeightAdj comes from mde_middle_height_adj and goes to
                            // MiddleHeightAdjustment.
                            Double middleHeightAdj = dataReader.GetDouble(5);
                            Double rightAdj = dataReader.GetDouble(6);

                            // Seven values are bound by position to the seven placeholders. Their
                            // order must stay SerialNumber, Top, Middle and Bottom width, then
                            // Left, Middle and Right height.
                            object[] parmValues = new object[] { serialNumber, topAdj, middleAdj, bottomAdj, leftAdj, middleHeightAdj, rightAdj };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);

                            // Each insert is enlisted in the clearing transaction, and its command
                            // is disposed after the row.
                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                        }
                        // With no devices remotely, this still commits and MeasureDevice is left
                        // empty.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // Any exception, including one from Commit, is wrapped with formatted
                        // details and kept as InnerException.
                        throw new System.Exception("Error copying measure device data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        // This runs on both paths. A connection variable is null if it never
                        // opened.
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
