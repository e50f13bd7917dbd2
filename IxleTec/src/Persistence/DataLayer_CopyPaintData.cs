/*
 * Rebuilds the local Paint table from the non-deleted remote opt_door_paint rows, then applies any
 * price override set for the configured user's store. Each remote paint is first inserted with
 * PainterID and PriceOverride set to 0. Next, opt_door_paint_override is queried on a second
 * remote connection by store id and paint id. If a row comes back, the PriceOverride of the row
 * just inserted is updated. All inserts and updates share the transaction that cleared the table,
 * which is committed once after the loop. Both lock objects are held the whole time, and three
 * connections are opened for this call and closed in finally.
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
        /// Copies paint data.
        /// </summary>
        public void CopyPaintData()
        {
            // The locks are nested local first, then remote. Keeping this order wherever both are
            // held prevents two callers from waiting on each other.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    // The per-row override query runs on this second remote connection. dataReader
                    // keeps an open reader on remoteConnection for the whole loop.
                    OdbcConnection remoteConnection2 = null;
                    SqlCeConnection localConnection = null;

                    // A new CacheStore replaces the shared cache before copying.
                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        remoteConnection2 = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        // The table is emptied in a transaction that is committed after the last
                        // insert, so a failed read or insert leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("Paint", localConnection);

                        // Only rows with dop_deleted = 0 are read. Because the local table is
                        // cleared first, a paint deleted remotely is absent locally after the
                        // copy.
                        OdbcCommand selCommand = new OdbcCommand
                        (
                            @"SELECT 
                                                        dop_id, dop_name, dop_description, 
                                                        dop_code, dop_small_image_path, dop_price, 
                                                        dop_is_entry, dop_second_paint_upcharge 
                                                    FROM 
                                                        opt_door_paint 
                                                    WHERE 
                                                        dop_deleted = 0", remoteConnection);

                        OdbcDataReader dataReader = selCommand.ExecuteReader();

                        while (dataReader.Read())
                        {
                            string sqlText = @"INSERT INTO Paint 
                                                    ( ID, PainterID, Name, Description, Code, 
                                                      Image, Price, PriceOverride, IsEntry, 
                                                      SecondPaintPriceUpcharge ) 
                                                VALUES 
                                                    (?,?,?,?,?,?,?,?,?,?)";

                            // Remote indexes 0 to 7 follow the SELECT order. The values are then
                            // spread over ten local columns, two of which are fixed.
                            Int32 id = dataReader.GetInt32(0);
                            // No painter is read from the remote table, so each copied paint gets
                            // PainterID 0.
                            Int32 painterId = 0;
                            string name = dataReader.GetString(1);
                            string description = dataReader.GetString(2);
                            string code = dataReader.GetString(3);
                            string image = dataReader.GetString(4);
                            Double price = dataReader.GetDouble(5);
                            // PriceOverride starts at 0 and is replaced below only when the store
                            // has an override row.
                            Double priceOverride = 0;
                            // dop_is_entry is read as Int16 and widened to Int32 for the insert. A
                            // NULL there makes GetInt16 throw.
                            Int32 isEntry = dataReader.GetInt16(6);
                            Double secondPaintUpcharge = dataReader.GetDouble(7);

                            // Ten values are bound by position to the INSERT column list. The
                            // fixed painterId and priceOverride sit second and eighth.
                            object[] parmValues = new object[] { id, painterId, name, description, code, image, price, priceOverride, isEntry, secondPaintUpcharge };
                            SqlCeParameter[] localParms = this.CreateSqlCeParameterArray(parmValues);
                            using (SqlCeCommand insCommand = CreateSqlCeCommand(localConnection, sqlText, localParms, transaction))
                            {
                                insCommand.ExecuteNonQuery();
                            }
                            //Get Store Override
                            string sqlText1 =
                                    @"SELECT 
                                                            dpo_price 
                                                        FROM 
                                                            opt_door_paint_override 
                                                        WHERE 
                                                            dpo_store_id = ? AND dpo_paint_id = ?";
                            // The store id comes from the configured user, so which overrides are
                            // applied depends on who is configured when the copy runs.
                            var storeId = ConfigSettings.JambScanUser.StoreID;
                            // Column 0 is read again, so paintId always equals id.
                            Int32 paintId = dataReader.GetInt32(0);
                            object[] parms = new object[] { storeId, paintId };
                            OdbcParameter[] remoteParms1 = CreateOdbcParameterArray(parms);
                            var remoteCommand = CreateOdbcCommand(remoteConnection2, sqlText1, remoteParms1);
                            // This reader is opened on remoteConnection2 while dataReader is still
                            // open on remoteConnection.
                            OdbcDataReader remoteReader = remoteCommand.ExecuteReader();
                            // Only the first override row is used; if the store has none,
                            // PriceOverride stays 0. For example, paint 12 priced 40 with a store
                            // override of 35 is inserted with PriceOverride 0 and then updated to
                            // 35 in the same transaction.
                            if (remoteReader.Read())
                            {
                                string sqlText2 =
                                                @"UPDATE 
                                                        Paint 
                                                    SET 
                                                        PriceOverride = ? 
                                                    WHERE 
                                                        ID = ?";
                                var overridePrice = remoteReader.GetDouble(0);
                                // paintId is the paint just inserted, so the update touches that
                                // row only.
                                object[] parms2 = new object[] { overridePrice, paintId };
                                SqlCeParameter[] localParms2 = CreateSqlCeParameterArray(parms2);
                                // The update joins the same transaction as the insert and the
                                // earlier delete.
                                using (SqlCeCommand insCommand2 = CreateSqlCeCommand(localConnection, sqlText2, localParms2, transaction))
                                {
                                    insCommand2.ExecuteNonQuery();
                                }
                            }
                            // The reader is closed at the end of every pass, before the next row's
                            // override query opens another reader on remoteConnection2.
                            remoteReader.Close();
                        }
                        // This runs after all paints and their overrides are written. An empty
                        // remote result still commits, leaving Paint empty.
                        transaction.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // Failures from either remote query, the inserts, the updates or Commit
                        // all surface as this one wrapped exception.
                        throw new System.Exception("Error copying paint data: " + this.GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        // All three connections are closed on every path. Any of them may still be
                        // null if its open call threw.
                        CloseRemoteConnection(remoteConnection);
                        CloseRemoteConnection(remoteConnection2);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }
    }
}
