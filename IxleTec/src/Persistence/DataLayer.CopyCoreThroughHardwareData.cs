/*
 * Refreshes a local SQL Server Compact database from a central ODBC database, one local table per
 * public method. Each method replaces the shared m_tableCache, opens non-shared remote and local
 * connections, empties its target table inside a local transaction, then streams remote rows
 * through an OdbcDataReader and inserts each one with positional parameters. It commits at the end
 * and closes the connections in finally. The core, hardware and hardware-finish copies also open a
 * second remote connection and, for each inserted row, look up the configured store's price
 * override and update PriceOverride in the same transaction. Every method takes m_localLockObject
 * before m_remoteLockObject, and any failure is rethrown wrapped in a message that names the
 * table.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.Odbc;
using System.Web;
using IxleTec.Models;

namespace IxleTec.Persistence
{
    internal partial class DataLayer
    {
        #region Remote DB functions

        /// <summary>
        /// Replaces the local Core table with the non-deleted cores from the central database, then
        /// sets each core's PriceOverride from the current store's override row where one exists.
        /// Both locks are held for the read loop, local first and then remote, as in the other
        /// copy methods.
        /// </summary>
        public void CopyCoreData()
        {
            // Declared as null outside the try so that the finally block can hand them to the
            // Close helpers even when an open call throws part way through.
            OdbcConnection rConnection = null;
            // The second remote connection carries the per-core override query while reader is
            // still open on rConnection.
            OdbcConnection rConnection2 = null;
            SqlCeConnection lConnection = null;

            // Of the copy methods here, only this one calls GetRemoteConnectionString before
            // opening its connections.
            GetRemoteConnectionString();
            // The shared cache is replaced here outside the locks, whereas every other copy method
            // replaces it while holding both locks.
            m_tableCache = new CacheStore();

            try
            {
                Int32 millingCenterID = 0;

                // Connections are opened and Core is cleared before either lock is taken; only the
                // read-and-write loop below runs under the locks.
                rConnection = OpenNonSharedRemoteConnection();
                rConnection2 = OpenNonSharedRemoteConnection();
                lConnection = OpenNonSharedLocalConnection();

                // The table is emptied before the remote read starts, in a transaction that is
                // committed after the last row. If the read or an insert fails, Core keeps its old
                // rows and the error is rethrown.
                SqlCeTransaction transaction = ClearLocalTableInTransaction("Core", lConnection);

                // Cores with a non-zero odc_deleted are never fetched, so they drop out of the
                // local table once the transaction commits. The column order here fixes reader
                // ordinals 0 to 5 used below.
                string core = @"SELECT 
                                    odc_id, odc_name, odc_description, odc_code, odc_price, 
                                    odc_display_order FROM opt_door_core 
                                WHERE 
                                    odc_deleted = 0";

                // Because every copy method takes these two monitors in the same order, two
                // threads running different copies cannot each hold one monitor and wait on the
                // other.
                lock (m_localLockObject)
                lock (m_remoteLockObject)
                {
                    // This reader stays open for the whole loop, which is why the override lookup
                    // runs on rConnection2 and not on this connection.
                    OdbcCommand rCmd = new OdbcCommand(core, rConnection);
                    OdbcDataReader reader = rCmd.ExecuteReader();

                    // An empty remote result leaves Core empty after the commit, because the
                    // delete has already run in the transaction.
                    while (reader.Read())
                    {
                        // The eight ? placeholders bind by position, so paraValues below must keep
                        // exactly this column order.
                        string sql = @"INSERT INTO Core 
                                                ( ID, MillingCenterID, Name, Description, Code,  
                                                    Price, PriceOverride, Sort ) 
                                            VALUES 
                                                (?,?,?,?,?,?,?,?)";

                        // need to decode name because the webservice may have encoded it.
                        int id = reader.GetInt32(0);
                        // UrlDecode turns %xx sequences and + into characters, so a stored
                        // "Oak%20Slab+Core" becomes "Oak Slab Core"; an unencoded name passes
                        // through unchanged, except that a literal + also becomes a space.
                        string name = HttpUtility.UrlDecode(reader.GetString(1));
                        // Description and code are stored as read, with no decoding. A NULL in any
                        // column read with GetString, GetDouble or GetInt32 throws and ends the
                        // copy through the catch below.
                        string description = reader.GetString(2);
                        string code = reader.GetString(3);
                        double price = reader.GetDouble(4);
                        // Every core is inserted with a zero override, and the store lookup below
                        // replaces it only when an override row exists.
                        double priceOverride = 0.00;
                        // Ordinal 5 is odc_display_order, which is stored in the Sort column.
                        int sort = reader.GetInt32(5);

                        // parameter order: ID, MillingCenterID, Name, Description, Code, 
                        // Price, PriceOverride, Sort
                        object[] paraValues = { id, millingCenterID, name, description, code, 
                                                    price, priceOverride, sort };

                        // This re-enters m_localLockObject, which the thread already holds from
                        // the outer lock, so it returns at once; .NET monitors count nested
                        // entries and release on the matching exits.
                        lock (m_localLockObject)
                        {
                            // The insert joins the transaction that cleared Core, so it takes
                            // effect or is lost together with that delete.
                            SqlCeParameter[] paraArray = CreateSqlCeParameterArray(paraValues);
                            SqlCeCommand lCmd = CreateSqlCeCommand(lConnection, sql, paraArray, transaction);
                            lCmd.ExecuteNonQuery();
                        }                                                                                                

                        // Override prices are stored per store and per core, so each core costs
                        // one extra remote query; 200 cores mean 200 lookups on rConnection2.
                        sql = @"SELECT 
                                                dco_price 
                                            FROM 
                                                opt_door_core_override 
                                            WHERE 
                                                dco_store_id = ? AND 
                                                dco_core_id = ?";

                        // The lookup is keyed on the configured user's store ID, not on millingCenterID,
                        // which stays 0.
                        paraValues = new object[]
                        {
                            ConfigSettings.JambScanUser.StoreID,
                            reader.GetInt32(0)
                        };

                        // This lock re-enters the monitor that this thread already holds from the
                        // enclosing lock on m_remoteLockObject, so it never waits. In this method
                        // locks are taken local first, then remote.
                        lock (m_remoteLockObject)
                        {
                            // The parameters bind in order: the store ID goes to dco_store_id,
                            // then the core ID goes to dco_core_id.
                            OdbcParameter[] paraArray = CreateOdbcParameterArray(paraValues);
                            OdbcCommand rCmd2 = CreateOdbcCommand(rConnection2, sql, paraArray);
                            // Only the first returned row is read; any further override rows for
                            // the same store and core are ignored.
                            OdbcDataReader reader2 = rCmd2.ExecuteReader();

                            // When no row comes back, this store has no override and the zero
                            // inserted above stays. For example, core 7 with a dco_price of 12.5
                            // goes from PriceOverride 0 to 12.5.
                            if (reader2.Read())
                            {
                                // This runs after the insert in the same transaction, so the row
                                // with this ID already exists to be updated.
                                string query = @"UPDATE 
                                                        Core 
                                                    SET 
                                                        PriceOverride=? 
                                                    WHERE ID = ?";

                                // The order matches the placeholders: the override price first,
                                // then the core ID read again from ordinal 0 of the outer reader.
                                object[] queryParam =
                                {
                                    reader2.GetDouble(0),
                                    reader.GetInt32(0)
                                };

                                // This is a third nested entry on the local monitor; like the one
                                // above, it never waits for this thread.
                                lock (m_localLockObject)
                                {
                                    SqlCeParameter[] queryParamArray = CreateSqlCeParameterArray(queryParam);
                                    SqlCeCommand lCmd2 = CreateSqlCeCommand(lConnection, query, queryParamArray, transaction);

                                    lCmd2.ExecuteNonQuery();
                                }
                            }
                            // Closing reader2 before the next core frees rConnection2 for the next
                            // override query. The outer reader is not closed explicitly anywhere
                            // in this method.
                            reader2.Close();
                        }
                    }
                }
                // Commit is reached only after the whole loop finishes, and it makes the delete,
                // inserts and updates take effect together.
                transaction.Commit();
            }
            catch (Exception ex)
            {
                // The original exception stays as InnerException, and the message is this prefix
                // followed by whatever GetFormattedExceptionInfo returns for it.
                throw new Exception("Error copying core data: " + GetFormattedExceptionInfo(ex), ex);
            }
            finally
            {
                // This runs on success and on failure; any connection that never opened is still
                // null here when it is passed on.
                CloseRemoteConnection(rConnection);
                CloseRemoteConnection(rConnection2);
                CloseLocalConnection(lConnection);
            }
        }

        /// <summary>
        /// Copies every row of the core height-thickness association into CoreSizeAssoc with no
        /// filter. Both locks are held for the whole method, including the time spent opening
        /// connections.
        /// </summary>
        public void CopyCoreSizeData()
        {
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection rConnection = null;
                    SqlCeConnection lConnection = null;

                    // Each copy starts with a new CacheStore in the shared field, replaced here
                    // while both locks are held.
                    m_tableCache = new CacheStore();

                    try
                    {
                        // Connecting happens inside both locks, so a slow connection also holds up
                        // any other copy waiting on them.
                        rConnection = OpenNonSharedRemoteConnection();
                        lConnection = OpenNonSharedLocalConnection();

                        // Cleared before the remote read, in a transaction committed after the
                        // last row, so a failure part way leaves the old rows.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("CoreSizeAssoc", lConnection);

                        // No deleted flag is tested, so association rows for cores that
                        // CopyCoreData leaves out as deleted are copied as well.
                        OdbcCommand rCmd = new OdbcCommand(@"SELECT 
                                                cht_id, cht_core_id, 
                                                cht_height_thickness_id 
                                            FROM 
                                                opt_door_core_height_thickness_assoc", rConnection);

                        OdbcDataReader reader = rCmd.ExecuteReader();
                        // Each remote row yields exactly one local row. There are no NULL checks,
                        // so a NULL in any of the three columns throws and ends the copy.
                        while (reader.Read())
                        {
                            string sql = @"INSERT INTO CoreSizeAssoc 
                                                    ( ID, CoreID, HeightThicknessID ) 
                                                VALUES 
                                                    (?,?,?)";

                            int id = reader.GetInt32(0);
                            int coreID = reader.GetInt32(1);
                            int htID = reader.GetInt32(2);

                            // The positions match ID, CoreID and HeightThicknessID in the insert.
                            object[] paraValues = { id, coreID, htID };

                            SqlCeParameter[] paraArray = CreateSqlCeParameterArray(paraValues);
                            SqlCeCommand lCmd = CreateSqlCeCommand(lConnection, sql, paraArray, transaction);
                            lCmd.ExecuteNonQuery();
                        }
                        // Until this call, the emptied table and the new rows belong only to the
                        // transaction, and any exception earlier skips it.
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error copying core size assoc data: " 
                            + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseRemoteConnection(rConnection);
                        CloseLocalConnection(lConnection);
                    }
                }
            }
        }

        /// <summary>
        /// Copies every dealership into Dealer, keeping the ID and name and storing an empty string
        /// where terms are NULL.
        /// </summary>
        public void CopyDealerData()
        {
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection rConnection = null;
                    SqlCeConnection lConnection = null;

                    m_tableCache = new CacheStore();

                    try
                    {
                        rConnection = OpenNonSharedRemoteConnection();
                        lConnection = OpenNonSharedLocalConnection();

                        // This checks the shared m_localConnection field, not the lConnection
                        // opened just above. When that field is null, the bare Exception is caught
                        // below and rethrown as a dealer copy error before Dealer is cleared.
                        if (m_localConnection == null)
                        {
                            throw new Exception();
                        }

                        SqlCeTransaction transaction = ClearLocalTableInTransaction("Dealer", lConnection);

                        // There is no WHERE clause, so all dealerships are copied. The ordinals
                        // are 0 for dlr_id, 1 for dlr_terms and 2 for dlr_name.
                        OdbcCommand rCmd = new OdbcCommand(@"SELECT 
                                                dlr_id, dlr_terms, dlr_name 
                                            FROM 
                                                dealership", rConnection);

                        OdbcDataReader reader = rCmd.ExecuteReader();

                        while (reader.Read())
                        {
                            // Only terms are tested for NULL; a NULL name at ordinal 2 still
                            // throws in GetString in either branch.
                            if (!reader.IsDBNull(1))
                            {
                                string sql = @"INSERT INTO Dealer 
                                                        (ID, Terms, Name) 
                                                    VALUES 
                                                        (?,?,?)";

                                int id = reader.GetInt32(0);
                                string terms = reader.GetString(1);
                                string name = reader.GetString(2);

                                // parameter order: ID, Terms, Name
                                object[] paraValues = { id, terms, name };

                                SqlCeParameter[] paraArray = CreateSqlCeParameterArray(paraValues);
                                SqlCeCommand lCmd = CreateSqlCeCommand(lConnection, sql, paraArray, transaction);
                                lCmd.ExecuteNonQuery();
                            }
                            else
                            {
                                // This is the same insert as the branch above; only the terms
                                // value differs.
                                string sql = @"INSERT INTO Dealer 
                                                        (ID, Terms, Name) 
                                                    VALUES 
                                                        (?,?,?)";

                                int id = reader.GetInt32(0);
                                // Because both branches insert a string, this method never writes
                                // NULL into the local Terms column.
                                string terms = "";
                                string name = reader.GetString(2);

                                // parameter order: ID, Terms, Name
                                object[] paraValues = { id, terms, name };

                                SqlCeParameter[] paraArray = CreateSqlCeParameterArray(paraValues);
                                SqlCeCommand lCmd = CreateSqlCeCommand(lConnection, sql, paraArray, transaction);
                                lCmd.ExecuteNonQuery();
                            }
                        }
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Wrapped like the other copies, with the original exception kept as
                        // InnerException.
                        throw new Exception("Error copying dealer data: " 
                            + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseRemoteConnection(rConnection);
                        CloseLocalConnection(lConnection);
                    }
                }
            }
        }

        /// <summary>
        /// Builds FamilyCoreAssoc from each family joined to its core links, keeping only pairs
        /// where both IDs are present.
        /// </summary>
        public void CopyFamilyCoreAssociationData()
        {
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection rConnection = null;
                    SqlCeConnection lConnection = null;

                    m_tableCache = new CacheStore();

                    try
                    {
                        rConnection = OpenNonSharedRemoteConnection();
                        lConnection = OpenNonSharedLocalConnection();

                        SqlCeTransaction transaction = ClearLocalTableInTransaction("FamilyCoreAssoc", lConnection);

                        // The left joins keep every family, even one with no core link, which
                        // returns once with a NULL dcf_core_id. The join to opt_door_core adds no
                        // column and no filter, so links to cores that CopyCoreData leaves out as
                        // deleted are still copied.
                        OdbcCommand rCmd = new OdbcCommand(@"SELECT 
                                                odf_id, dcf_core_id 
                                            FROM 
                                                opt_door_family 
                                            LEFT JOIN 
                                                opt_door_core_family_assoc 
                                            ON 
                                                dcf_family_id = odf_id 
                                            LEFT JOIN 
                                                opt_door_core 
                                            ON 
                                                odc_id = dcf_core_id", rConnection);

                        OdbcDataReader reader = rCmd.ExecuteReader();

                        while (reader.Read())
                        {
                            // For example, family 4 with no core link arrives as (4, NULL) and is
                            // skipped, while family 4 linked to cores 2 and 9 arrives as two rows
                            // and gives two inserts.
                            if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                            {
                                string sql = @"INSERT INTO FamilyCoreAssoc 
                                                        (FamilyID, CoreID ) 
                                                     VALUES 
                                                        (?,?)";

                                int id = reader.GetInt32(0);
                                int coreID = reader.GetInt32(1);

                                // parameter order: FamilyID, CoreID, 
                                object[] paraValues = { id, coreID };

                                SqlCeParameter[] paraArray = CreateSqlCeParameterArray(paraValues);
                                SqlCeCommand lCmd = CreateSqlCeCommand(lConnection, sql, paraArray, transaction);
                                lCmd.ExecuteNonQuery();
                            }
                        }
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error copying family-core assoc data: " 
                            + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseRemoteConnection(rConnection);
                        CloseLocalConnection(lConnection);
                    }
                }
            }
        }

        /// <summary>
        /// Copies into Family only those families that have at least one non-deleted style marked
        /// available for the configured store.
        /// </summary>
        public void CopyFamilyData()
        {
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection rConnection = null;
                    SqlCeConnection lConnection = null;

                    m_tableCache = new CacheStore();

                    try
                    {
                        rConnection = OpenNonSharedRemoteConnection();
                        lConnection = OpenNonSharedLocalConnection();

                        SqlCeTransaction transaction = ClearLocalTableInTransaction("Family", lConnection);

                        // The store ID is the only remote parameter, and it fills the single ? in
                        // the join on store.
                        object[] storeParam = { ConfigSettings.JambScanUser.StoreID };

                        // After the joins, a family appears once for each qualifying style, and
                        // GROUP BY odf_id folds these together. A family with three available
                        // styles gives one row, and a family with none drops out.
                        string familyQuery = @"SELECT 
                                                odf_id, odf_name, odf_is_glass, 
                                                odf_is_exterior, odf_display_order
                                            FROM 
                                                opt_door_family
                                            JOIN
                                                opt_door_style_family_assoc AS j1
                                            ON
                                                opt_door_family.odf_id = j1.stf_family_id
                                            JOIN
                                                opt_door_style AS j2
                                            ON
                                                j1.stf_style_id = j2.dos_id AND 
                                                j2.dos_deleted = 0
                                            JOIN
                                                opt_door_style_override AS j3
                                            ON
                                                j2.dos_id = j3.dso_style_id AND 
                                                j3.dso_is_available = 1
                                            JOIN
                                                store AS j4
                                            ON 
                                                j3.dso_store_id = j4.sto_id AND 
                                                j4.sto_id = ?
                                            WHERE 
                                                opt_door_family.odf_deleted = 0
                                            GROUP BY
                                                opt_door_family.odf_id";

                        // The query goes through CreateOdbcCommand so that the store ID binds to
                        // its placeholder.
                        OdbcParameter[] storeParamArray = CreateOdbcParameterArray(storeParam);
                        OdbcCommand rCmd = CreateOdbcCommand(rConnection, familyQuery, storeParamArray);

                        OdbcDataReader reader = rCmd.ExecuteReader();

                        while (reader.Read())
                        {
                            string sql = @"INSERT INTO Family 
                                                    (ID, Name, IsGlass, IsExterior, SortOrder ) 
                                                VALUES 
                                                    (?,?,?,?,?)";

                            // odf_id is read with GetString here and inserted into Family.ID as
                            // that string, while the association copies read the same column with
                            // GetInt32.
                            string id = reader.GetString(0);
                            string name = reader.GetString(1);
                            // The glass and exterior flags are read as 16-bit values and widened
                            // to int for the insert.
                            int isGlass = reader.GetInt16(2);
                            int isExterior = reader.GetInt16(3);
                            int sortOrder = reader.GetInt32(4);

                            // order of parameters: ID, Name, IsGlass, IsExterior, SortOrder
                            object[] paraValues = { id, name, isGlass, isExterior, sortOrder };

                            SqlCeParameter[] paraArray = CreateSqlCeParameterArray(paraValues);
                            SqlCeCommand lCmd = CreateSqlCeCommand(lConnection, sql, paraArray, transaction);
                            lCmd.ExecuteNonQuery();
                        }
                        // The commit is reached only when every family row was inserted.
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error copying family data: " + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseRemoteConnection(rConnection);
                        CloseLocalConnection(lConnection);
                    }
                }
            }
        }

        /// <summary>
        /// Builds FamilyPaintAssoc from families and their paint links in the same way as the
        /// family-core copy.
        /// </summary>
        public void CopyFamilyPaintAssociationData()
        {
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection rConnection = null;
                    SqlCeConnection lConnection = null;

                    m_tableCache = new CacheStore();

                    try
                    {
                        rConnection = OpenNonSharedRemoteConnection();
                        lConnection = OpenNonSharedLocalConnection();

                        SqlCeTransaction transaction = ClearLocalTableInTransaction("FamilyPaintAssoc", lConnection);

                        // The left joins return families with no paint as rows with a NULL
                        // dpf_paint_id, and these are filtered out below. No deleted flag is
                        // tested on families or paints.
                        string query = @"SELECT 
                                                odf_id, dpf_paint_id 
                                            FROM 
                                                opt_door_family 
                                            LEFT JOIN 
                                                opt_door_paint_family_assoc 
                                            ON 
                                                dpf_family_id = odf_id 
                                            LEFT JOIN 
                                                opt_door_paint 
                                            ON 
                                                dop_id = dpf_paint_id";

                        // This is an empty parameter array because the query has no placeholders,
                        // but it still goes through the helper path used for parameterised
                        // queries.
                        OdbcParameter[] queryParamArray = CreateOdbcParameterArray(new object[0]);
                        OdbcCommand rCmd = CreateOdbcCommand(rConnection, query, queryParamArray);
                        OdbcDataReader reader = rCmd.ExecuteReader();

                        while (reader.Read())
                        {
                            // Both IDs must be non-NULL; family 3 with no paint link arrives as
                            // (3, NULL) and adds nothing.
                            if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                            {
                                string sql = @"INSERT INTO FamilyPaintAssoc 
                                                        (FamilyID, PaintID ) 
                                                    VALUES 
                                                        (?,?)";

                                int id = reader.GetInt32(0);
                                int paintID = reader.GetInt32(1);

                                // parameter order: FamilyID, PaintID, 
                                object[] paraValues = { id, paintID };

                                SqlCeParameter[] paraArray = CreateSqlCeParameterArray(paraValues);
                                SqlCeCommand lCmd = CreateSqlCeCommand(lConnection, sql, paraArray, transaction);
                                lCmd.ExecuteNonQuery();
                            }
                        }
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error copying family-paint assoc data: " 
                            + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseRemoteConnection(rConnection);
                        CloseLocalConnection(lConnection);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces GlassInsert with the glass inserts whose is_deleted is 0.
        /// </summary>
        public void CopyGlassInsertData()
        {
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection rConnection = null;
                    SqlCeConnection lConnection = null;

                    m_tableCache = new CacheStore();

                    try
                    {
                        rConnection = OpenNonSharedRemoteConnection();
                        lConnection = OpenNonSharedLocalConnection();

                        SqlCeTransaction transaction = ClearLocalTableInTransaction("GlassInsert", lConnection);

                        OdbcCommand rCmd = new OdbcCommand(@"SELECT 
                                        id, name, price, has_side 
                                      FROM 
                                        opt_door_glass_insert 
                                      WHERE 
                                        is_deleted = 0", rConnection);

                        OdbcDataReader reader = rCmd.ExecuteReader();

                        // The only filter is is_deleted; a NULL name, price or has_side throws at
                        // its getter and ends the copy.
                        while (reader.Read())
                        {
                            string sql = @"INSERT INTO GlassInsert 
                                                    (ID, Name, Price, HasSide ) 
                                                VALUES 
                                                    (?,?,?,?)";

                            int id = reader.GetInt32(0);
                            string name = reader.GetString(1);
                            double price = reader.GetDouble(2);
                            // has_side is read as a 16-bit value and stored as an int.
                            int hasSide = reader.GetInt16(3);

                            // order of parameters: ID, Name, price, HasSide
                            object[] paraValues = { id, name, price, hasSide, };

                            SqlCeParameter[] paraArray = CreateSqlCeParameterArray(paraValues);
                            SqlCeCommand lCmd = CreateSqlCeCommand(lConnection, sql, paraArray, transaction);
                            lCmd.ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error copying glass insert data: " + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseRemoteConnection(rConnection);
                        CloseLocalConnection(lConnection);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces Hardware with the non-deleted rows whose company_id is 0, then applies the
        /// configured store's price overrides row by row. This is the two-connection pattern of
        /// CopyCoreData, but with both locks held for the whole method.
        /// </summary>
        public void CopyHardwareData()
        {
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection rConnection = null;
                    OdbcConnection rConnection2 = null;
                    SqlCeConnection lConnection = null;

                    m_tableCache = new CacheStore();

                    try
                    {
                        // Every inserted Hardware row gets 0 as HardwareSupplierID.
                        Int32 hardwareSupplierID = 0;

                        rConnection = OpenNonSharedRemoteConnection();
                        rConnection2 = OpenNonSharedRemoteConnection();
                        lConnection = OpenNonSharedLocalConnection();

                        SqlCeTransaction transaction = ClearLocalTableInTransaction("Hardware", lConnection);

                        // The select has twelve columns, and ordinals 0 to 11 below follow this
                        // order, with has_handing last at 11.
                        OdbcCommand rCmd = new OdbcCommand(@"SELECT 
                                                id, name, description, product_code, price, 
                                                type_id, size, hardwareFunction, cropped_large_image_path, 
                                                cropped_small_image_path, display_order, has_handing 
                                            FROM 
                                                opt_door_hardware 
                                            WHERE 
                                                is_deleted = 0 AND company_id = 0", rConnection);

                        OdbcDataReader reader = rCmd.ExecuteReader();

                        while (reader.Read())
                        {
                            // Declared inside the loop, so each row starts at 0 and a NULL
                            // has_handing never picks up the previous row's value.
                            Int16 has_handing = 0;
                            string sql = @"INSERT INTO Hardware 
                                                        ( ID, HardwareSupplierID, Name, Description, 
                                                          Code, Price, TypeID, Size, HardwareFunction, 
                                                          LargeImagePath, SmallImagePath, PriceOverride, 
                                                          Sort, HasHanding ) 
                                                    VALUES 
                                                        (?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                            // has_handing is the only column here with a NULL check: NULL gives
                            // HasHanding 0, and a stored 1 gives 1.
                            if (!reader.IsDBNull(11))
                            {
                                has_handing = reader.GetInt16(11);                                
                            }
                            int id = reader.GetInt32(0);
                            string name = reader.GetString(1);
                            string description = reader.GetString(2);
                            string code = reader.GetString(3);
                            // Price and size are read as decimal, while PriceOverride below is a
                            // double, so the insert mixes both types.
                            decimal price = reader.GetDecimal(4);
                            int typeID = reader.GetInt32(5);
                            decimal size = reader.GetDecimal(6);
                            string fcn = reader.GetString(7);
                            string lImg = reader.GetString(8);
                            string sImg = reader.GetString(9);
                            // Each row is inserted with a zero override, which the lookup below
                            // may replace.
                            double priceOverride = 0.00;
                            int sort = reader.GetInt32(10);

                            // parameter order: ID, HardwareSupplierID, Name, Description, Code, 
                            // Price, TypeID, Size, HardwareFunction, LargeImagePath, SmallImagePath, 
                            // PriceOverride, Sort, HasHanding

                            object[] paraValues = { id, hardwareSupplierID, name, description, 
                                                    code, price, typeID, size, fcn, 
                                                    lImg, sImg, priceOverride, sort, has_handing };

                            SqlCeParameter[] paraArray = CreateSqlCeParameterArray(paraValues);
                            SqlCeCommand lCmd = CreateSqlCeCommand(lConnection, sql, paraArray, transaction);
                            lCmd.ExecuteNonQuery();

                            // The lookup is keyed on the configured store and this hardware ID,
                            // and at most the first returned row is used.
                            string sql2 = @"SELECT 
                                                        dho_price 
                                                    FROM 
                                                        opt_door_hardware_override 
                                                    WHERE 
                                                        dho_store_id = ? AND dho_hardware_id = ?";

                            paraValues = new object[]
                            {
                                ConfigSettings.JambScanUser.StoreID,
                                reader.GetInt32(0)
                            };

                            // The query runs on rConnection2 because reader is still open on
                            // rConnection.
                            OdbcParameter[] paraArray2 = CreateOdbcParameterArray(paraValues);
                            OdbcCommand rCmd2 = CreateOdbcCommand(rConnection2, sql2, paraArray2);
                            OdbcDataReader reader2 = rCmd2.ExecuteReader();

                            // Without an override row, the inserted 0.00 stays. For example,
                            // hardware 15 with a dho_price of 40 for this store ends with
                            // PriceOverride 40.
                            if (reader2.Read())
                            {
                                string query = @"UPDATE 
                                                            Hardware 
                                                        SET 
                                                            PriceOverride = ? 
                                                        WHERE 
                                                            ID = ?";

                                // The override is read as a double, and the ID is read again from
                                // ordinal 0 of the outer reader.
                                object[] queryParam =
                                {
                                    reader2.GetDouble(0),
                                    reader.GetInt32(0)
                                };

                                SqlCeParameter[] queryParamArray = CreateSqlCeParameterArray(queryParam);
                                // The update runs in the copy's transaction, on the connection
                                // that inserted the row.
                                SqlCeCommand lCmd2 = CreateSqlCeCommand(lConnection, query, queryParamArray, transaction);
                                lCmd2.ExecuteNonQuery();
                            }
                            // reader2 is closed after each row so that rConnection2 can take the
                            // next lookup.
                            reader2.Close();
                        }
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error copying hardware data: " 
                            + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseRemoteConnection(rConnection);
                        CloseRemoteConnection(rConnection2);
                        CloseLocalConnection(lConnection);
                    }
                }
            }
        }

        /// <summary>
        /// Builds HardwareFinishAssoc from hardware and its finish links, filtered on company_id =
        /// 0.
        /// </summary>
        public void CopyHardwareFinishAssociationData()
        {
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection rConnection = null;
                    SqlCeConnection lConnection = null;

                    m_tableCache = new CacheStore();

                    try
                    {
                        rConnection = OpenNonSharedRemoteConnection();
                        lConnection = OpenNonSharedLocalConnection();

                        SqlCeTransaction transaction = ClearLocalTableInTransaction("HardwareFinishAssoc", lConnection);

                        // The only filter is company_id = 0, and is_deleted is not tested, so
                        // links for hardware that CopyHardwareData leaves out as deleted are
                        // copied too.
                        string query = @"SELECT 
                                                opt_door_hardware.id, 
                                                opt_door_hardware_finish_assoc.finish_id 
                                             FROM 
                                                opt_door_hardware 
                                             LEFT JOIN 
                                                opt_door_hardware_finish_assoc 
                                             ON 
                                                opt_door_hardware.id = hardware_id 
                                             WHERE 
                                                company_id = 0";

                        OdbcParameter[] queryParamArray = CreateOdbcParameterArray(new object[0]);
                        OdbcCommand rCmd = CreateOdbcCommand(rConnection, query, queryParamArray);
                        OdbcDataReader reader = rCmd.ExecuteReader();

                        while (reader.Read())
                        {
                            string sql;

                            // The insert text is set on every row but used only when both IDs are
                            // present.
                            sql = @"INSERT INTO HardwareFinishAssoc 
                                                    (HardwareID, HardwareFinishID ) 
                                                VALUES 
                                                    (?,?)";

                            // Hardware with no finish link comes from the left join as (id, NULL)
                            // and is skipped.
                            if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                            {
                                int id = reader.GetInt32(0);
                                int finishID = reader.GetInt32(1);

                                // parameter order: HardwareID, HardwareFinishID, 
                                object[] paraValues = { id, finishID };

                                SqlCeParameter[] paraArray = CreateSqlCeParameterArray(paraValues);
                                SqlCeCommand lCmd = CreateSqlCeCommand(lConnection, sql, paraArray, transaction);
                                lCmd.ExecuteNonQuery();
                            }
                        }
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error copying hardware-finish assoc data: " 
                            + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseRemoteConnection(rConnection);
                        CloseLocalConnection(lConnection);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces HardwareFinish with the non-deleted finishes whose company_id is 0, then
        /// applies store price overrides the same way as the core and hardware copies.
        /// </summary>
        public void CopyHardwareFinishData()
        {
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection rConnection = null;
                    OdbcConnection rConnection2 = null;
                    SqlCeConnection lConnection = null;

                    m_tableCache = new CacheStore();

                    try
                    {
                        rConnection = OpenNonSharedRemoteConnection();
                        rConnection2 = OpenNonSharedRemoteConnection();
                        lConnection = OpenNonSharedLocalConnection();

                        SqlCeTransaction transaction = ClearLocalTableInTransaction("HardwareFinish", lConnection);

                        OdbcCommand rCmd = new OdbcCommand(@"SELECT 
                                                id, matching_finish_id, additional_matching_finish_id, 
                                                name, price 
                                            FROM 
                                                opt_door_hardware_finish 
                                            WHERE 
                                                is_deleted = 0 AND company_id = 0", rConnection);

                        OdbcDataReader reader = rCmd.ExecuteReader();

                        while (reader.Read())
                        {
                            // Declared inside the loop, so each row starts at 0; a NULL in column
                            // 2 leaves it at 0, and any other value replaces it.
                            int additionalMatchingFinishID = 0;
                            if (!reader.IsDBNull(2))
                            {
                                additionalMatchingFinishID = reader.GetInt32(2);
                            }

                            string sql = @"INSERT INTO HardwareFinish 
                                                    ( ID, MatchingID, AdditionalMatchingID, 
                                                      HardwareSupplierID, Name, Price, PriceOverride ) 
                                                VALUES 
                                                    (?,?,?,?,?,?,?)";

                            int id = reader.GetInt32(0);
                            // Unlike column 2, matching_finish_id has no NULL check, so a NULL
                            // there throws and ends the copy.
                            int matchingID = reader.GetInt32(1);
                            // Every copied finish gets 0 as HardwareSupplierID.
                            int hardwareSupplierID = 0;
                            string name = reader.GetString(3);
                            double price = reader.GetDouble(4);
                            double priceOverride = 0.00;

                            // order of parameters: ID, MatchingID, AdditionalMatchingID,
                            // HardwareSupplierID, Name, Price, PriceOverride
                            object[] paraValues = { id, matchingID, additionalMatchingFinishID, 
                                                    hardwareSupplierID, name, price, 
                                                    priceOverride };

                            SqlCeParameter[] paraArray = CreateSqlCeParameterArray(paraValues);
                            SqlCeCommand lCmd = CreateSqlCeCommand(lConnection, sql, paraArray, transaction);
                            lCmd.ExecuteNonQuery();

                            // This looks up the configured store's override for this finish on the
                            // second remote connection.
                            string sql2 = @"SELECT 
                                                    dfo_price 
                                                FROM 
                                                    opt_door_hardware_finish_override 
                                                WHERE 
                                                    dfo_store_id = ? AND dfo_hardware_finish_id = ?";

                            paraValues = new object[]
                            {
                                ConfigSettings.JambScanUser.StoreID,
                                reader.GetInt32(0)
                            };

                            OdbcParameter[] paraArray2 = CreateOdbcParameterArray(paraValues);
                            OdbcCommand rCmd2 = CreateOdbcCommand(rConnection2, sql2, paraArray2);
                            OdbcDataReader reader2 = rCmd2.ExecuteReader();

                            // For example, finish 8 with a dfo_price of 5.5 for this store is
                            // updated from 0 to 5.5, while finishes without an override keep 0.
                            if (reader2.Read())
                            {
                                string query = @"UPDATE 
                                                        HardwareFinish 
                                                    SET 
                                                        PriceOverride = ? WHERE ID = ?";

                                object[] queryParam =
                                {
                                    reader2.GetDouble(0),
                                    reader.GetInt32(0)
                                };

                                SqlCeParameter[] queryParamArray = CreateSqlCeParameterArray(queryParam);
                                SqlCeCommand lCmd2 = CreateSqlCeCommand(lConnection, query, queryParamArray, transaction);

                                lCmd2.ExecuteNonQuery();
                            }
                            // reader2 is closed before the next finish so that rConnection2 is
                            // free for its lookup.
                            reader2.Close();
                        }
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error copying hardware finish data: " 
                            + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseRemoteConnection(rConnection);
                        CloseRemoteConnection(rConnection2);
                        CloseLocalConnection(lConnection);
                    }
                }
            }
        }

        /// <summary>
        /// Builds HardwareFunctionAssoc from all hardware and its function links, carrying the
        /// price of each link.
        /// </summary>
        public void CopyHardwareFunctionAssociationData()
        {
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection rConnection = null;
                    SqlCeConnection lConnection = null;

                    m_tableCache = new CacheStore();

                    try
                    {
                        rConnection = OpenNonSharedRemoteConnection();
                        lConnection = OpenNonSharedLocalConnection();

                        SqlCeTransaction transaction = ClearLocalTableInTransaction("HardwareFunctionAssoc", lConnection);

                        // Neither table is filtered on company_id or is_deleted. The left join
                        // returns hardware without functions as rows with a NULL function_id and a
                        // NULL price.
                        OdbcCommand rCmd = new OdbcCommand(@"SELECT 
                                                odh.id, 
                                                odhfa.function_id, 
                                                odhfa.price 
                                            FROM 
                                                opt_door_hardware as odh
                                            LEFT JOIN 
                                                opt_door_hardware_function_assoc AS odhfa
                                            ON 
                                                odh.id = odhfa.hardware_id", rConnection);

                        OdbcDataReader reader = rCmd.ExecuteReader();

                        while (reader.Read())
                        {
                            // All three columns must be present, so a link with a NULL price is
                            // skipped as well as hardware with no link.
                            if (!reader.IsDBNull(0) && !reader.IsDBNull(1) && !reader.IsDBNull(2))
                            {
                                string sql = @"INSERT INTO HardwareFunctionAssoc 
                                                        ( HardwareID, HardwareFunctionID, 
                                                          Price, PriceOverride ) 
                                                    VALUES 
                                                        (?,?,?,?)";

                                int id = reader.GetInt32(0);
                                int functionID = reader.GetInt32(1);
                                decimal price = reader.GetDecimal(2);
                                // PriceOverride starts equal to Price, both read from ordinal 2,
                                // and this copy queries no store override table.
                                decimal priceOverride = reader.GetDecimal(2);

                                // order of parameters: HardwareID, HardwareFunctionID,
                                // Price, priceOverride
                                object[] paraValues = { id, functionID, price, priceOverride };

                                SqlCeParameter[] paraArray = CreateSqlCeParameterArray(paraValues);
                                SqlCeCommand lCmd = CreateSqlCeCommand(lConnection, sql, paraArray, transaction);
                                lCmd.ExecuteNonQuery();
                            }
                        }
                        // The commit happens only after every qualifying link has been inserted.
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error copying hardware-function assoc data: " 
                            + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseRemoteConnection(rConnection);
                        CloseLocalConnection(lConnection);
                    }
                }
            }
        }
        #endregion
    }
}
