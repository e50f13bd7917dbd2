/*
 * Refreshes a local SQL Server Compact database from a remote ODBC source, one table per public
 * method. Each method clears its local table, streams the matching remote rows through an
 * OdbcDataReader, and inserts each row with positional ? parameters inside one SqlCeTransaction,
 * committing only after the last row. Every method takes m_localLockObject and then
 * m_remoteLockObject, replaces m_tableCache with a new CacheStore, and opens its own non-shared
 * connections, which it closes in finally. The style and system copies also look up a
 * store-specific override price for each row on a second remote connection and write it with an
 * UPDATE. Failures are rethrown as a new Exception that carries the formatted details and keeps
 * the original as its inner exception.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.Odbc;
using System.Resources;
using System.Text;

using IxleTec.Models;

namespace IxleTec.Persistence
{
    partial class DataLayer
    {
        #region Tool Copying
        /// <summary>
        /// Replaces the rows of the local SizeWidthAssoc table with every row of
        /// opt_door_size_width_assoc, copying id, size id and width id unchanged and without any
        /// filter.
        /// </summary>
        public void CopySizeWidthData()
        {
            // Every copy method in this file takes the local lock first and the remote lock
            // second. Keeping that order the same in each method stops two of these copies from
            // each holding one lock while waiting on the other.
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    // Both connections start as null so the finally block can still hand them to
                    // the close helpers when an open call throws before the assignment.
                    OdbcConnection remoteConnection = null;
                    SqlCeConnection localConnection = null;

                    // The new CacheStore is assigned before the try, so the previous cache is
                    // dropped from this field even when the copy later fails.
                    m_tableCache = new CacheStore();

                    try
                    {
                        // The remote connection is opened before the local one, so if the remote
                        // open throws, localConnection is still null when finally runs.
                        remoteConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();
                        // The local table is emptied before any remote row is read, in a
                        // transaction that spans the copy. If a later read or insert fails, the
                        // table keeps its old rows and the exception is rethrown.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("SizeWidthAssoc", localConnection);

                        string query = @"SELECT 
                                                dsw_id, dsw_opt_door_size_id, dsw_width_id 
                                            FROM 
                                                opt_door_size_width_assoc";
                        OdbcCommand cmd = new OdbcCommand(query, remoteConnection);
                        // The loop handles one reader row at a time, inserting it before reading
                        // the next, rather than loading the remote table first.
                        OdbcDataReader reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {

                            // The INSERT text is the same on every pass; only the parameter values
                            // change from row to row.
                            string insertSCCmdString = @"INSERT INTO SizeWidthAssoc 
                                                    (ID, SizeID, WidthID) 
                                                VALUES 
                                                    (?,?,?)";
                            // Ordinals 0 to 2 follow the SELECT column order. There is no null
                            // check, so a NULL in any of these columns makes the Get call throw,
                            // and the copy ends in the catch before Commit.
                            int id = reader.GetInt32(0);
                            int sizeID = reader.GetInt32(1);
                            int widthID = reader.GetInt32(2);

                            // The ? placeholders bind by position, so this array must follow the
                            // INSERT column list: id goes to ID, sizeID to SizeID and widthID to
                            // WidthID.
                            object[] argArray = { id, sizeID, widthID };

                            SqlCeParameter[] scParams = CreateSqlCeParameterArray(argArray);
                            // Each insert is given the transaction returned by
                            // ClearLocalTableInTransaction, so it is covered by the single Commit
                            // below instead of running on its own.
                            CreateSqlCeCommand(localConnection, insertSCCmdString, scParams, transaction).ExecuteNonQuery();
                        }
                        // Commit is reached only after Read returns false. An empty remote result
                        // still commits, with no inserts made.
                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        // Whatever the original exception type, callers receive a plain Exception
                        // whose message adds the formatted details and whose InnerException is the
                        // original.
                        throw (new Exception("Error style size width assoc data: " + GetFormattedExceptionInfo(e), e));
                    }
                    finally
                    {
                        // This runs on both success and failure. After a failure, Commit was never
                        // called on the transaction.
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the local Sticking table with the sticking rows that are not marked deleted,
        /// copying id, name, description and price.
        /// </summary>
        public void CopyStickingData()
        {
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
                        // The table name passed here must be the table the INSERT below targets,
                        // because the returned transaction is what every insert and the final
                        // Commit use.
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("Sticking", localConnection);

                        // Only rows with deleted = 0 are read, so a sticking that is marked
                        // deleted remotely is not inserted locally.
                        string query = @"SELECT 
                                                id, name, description, price 
                                            FROM 
                                                opt_door_sticking 
                                            WHERE 
                                                deleted = 0";
                        OdbcCommand cmd = new OdbcCommand(query, remoteConnection);
                        OdbcDataReader reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            string insertSCCmdString = @"INSERT INTO Sticking 
                                                    (ID, Name, Description, Price ) 
                                                VALUES 
                                                    (?,?,?,?)";
                            int id = reader.GetInt32(0);
                            // Name and description are read with GetString and no null check, so a
                            // NULL in either column aborts the whole copy through the catch.
                            string name = reader.GetString(1);
                            string description = reader.GetString(2);
                            // The price is read with GetDouble and bound as a double parameter to
                            // the Price column.
                            double price = reader.GetDouble(3);

                            // The order must match (ID, Name, Description, Price) in the INSERT,
                            // because the placeholders are positional.
                            object[] argArray = { id, name, description, price };

                            SqlCeParameter[] scParams = CreateSqlCeParameterArray(argArray);
                            CreateSqlCeCommand(localConnection, insertSCCmdString, scParams, transaction).ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        // The original exception stays available as InnerException for callers
                        // that need the driver's error.
                        throw (new Exception("Error copying sticking data: " + GetFormattedExceptionInfo(e), e));
                    }
                    finally
                    {
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the local Stores table with every row of the remote store table, writing
        /// sto_number into the local Name column.
        /// </summary>
        public void CopyStoreData()
        {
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
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("Stores", localConnection);

                        // There is no WHERE clause, so stores for every dealership are copied, not
                        // only the configured store.
                        string query = @"SELECT 
                                                sto_id, sto_dealership_id, sto_number 
                                            FROM 
                                                store";
                        OdbcCommand cmd = new OdbcCommand(query, remoteConnection);
                        OdbcDataReader reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            string insertSCCmdString = @"INSERT INTO Stores 
                                                    (ID, DealershipID, Name) 
                                                VALUES 
                                                    (?,?,?)";
                            int id = reader.GetInt32(0);
                            int dealershipID = reader.GetInt32(1);
                            // sto_number is read as a string, so the local Name holds the store
                            // number's text. A NULL there makes GetString throw and aborts the
                            // copy.
                            string name = reader.GetString(2);

                            // The order here maps sto_id, sto_dealership_id and sto_number onto
                            // ID, DealershipID and Name.
                            object[] argArray = { id, dealershipID, name };

                            SqlCeParameter[] scParams = CreateSqlCeParameterArray(argArray);
                            CreateSqlCeCommand(localConnection, insertSCCmdString, scParams, transaction).ExecuteNonQuery();
                        }
                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        throw (new Exception("Error copying store data: " + GetFormattedExceptionInfo(e), e));
                    }
                    finally
                    {
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the local Style table with the door styles that are not deleted and that the
        /// configured store has marked available. It then sets each inserted style's PriceOverride
        /// from that store's override row.
        /// </summary>
        public void CopyStyleData()
        {
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    // A second remote connection carries the override query for each style, so the
                    // override reader runs on its own connection while reader is still open on
                    // remoteConnection.
                    OdbcConnection adoConnection = null;

                    SqlCeConnection localConnection = null;

                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        adoConnection = OpenNonSharedRemoteConnection();

                        localConnection = OpenNonSharedLocalConnection();

                        SqlCeTransaction transaction = ClearLocalTableInTransaction("Style", localConnection);

                        // The two joins keep only styles that have an override row for the store
                        // bound to ?, with dso_is_available = 1 and dos_deleted = 0. A style with
                        // no override row for this store is not copied at all.
                        string query = @"SELECT                                        
                                                dos_id, dos_name, dos_description, dos_code,
                                                dos_cropped_knockout_image_path, 
                                                dos_cropped_beauty_image_path,
                                                dos_price, dos_under_tolerance, dos_over_tolerance,
                                                dos_display_order, dos_danger_widths, dos_warning_widths,
                                                dos_height_under_tolerance, dos_height_over_tolerance,
                                                dos_milling_center_id
                                            FROM 
                                                opt_door_style
                                            JOIN 
                                                opt_door_style_override
                                            ON  
                                                opt_door_style_override.dso_style_id = opt_door_style.dos_id
                                            JOIN 
                                                store
                                            ON 
                                                store.sto_id = opt_door_style_override.dso_store_id
                                            WHERE 
                                                dos_deleted = 0 AND  
                                                store.sto_id = ? AND 
                                                opt_door_style_override.dso_is_available = 1";

                        // The store ID comes from the configured user. The same storeID value is
                        // bound both for the join filter above and for the override lookup below,
                        // so both queries refer to one store.
                        long storeID = ConfigSettings.JambScanUser.StoreID;
                        object[] argArray = { storeID };
                        OdbcParameter[] adoparams = CreateOdbcParameterArray(argArray);

                        // CreateOdbcCommand binds adoparams to the single ? in the query, so the
                        // argument array must hold exactly the store ID.
                        OdbcDataReader reader = CreateOdbcCommand(remoteConnection, query, adoparams).ExecuteReader();

                        while (reader.Read())
                        {
                            // Both width strings default to a single space rather than null when
                            // the remote column is NULL. For example, a style with NULL
                            // dos_danger_widths gets " " in DangerWidths.
                            string warningWidths = " ";
                            string dangerWidths = " ";

                            // Ordinal 10 is dos_danger_widths and 11 is dos_warning_widths, as in
                            // the SELECT. The insert array later puts dangerWidths before
                            // warningWidths to match the DangerWidths, WarningWidths columns.
                            if (!reader.IsDBNull(10))
                            {
                                dangerWidths = reader.GetString(10);
                            }

                            if (!reader.IsDBNull(11))
                            {
                                warningWidths = reader.GetString(11);
                            }

                            string insertSCCmdString = @"INSERT INTO Style 
                                                    ( ID, Name, Description, Code, OriginalImagePath, 
                                                        OriginalBeautyImagePath, Price, PriceOverride, 
                                                        UnderTolerance, OverTolerance, SortOrder, 
                                                        DangerWidths, WarningWidths, HeightUnderTolerance, 
                                                        HeightOverTolerance, MillingCenterID ) 
                                                VALUES
                                                    ( ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,? )";

                            int ID = reader.GetInt32(0);
                            string name = reader.GetString(1);
                            string description = reader.GetString(2);
                            string code = reader.GetString(3);
                            string originalImagePath = reader.GetString(4);
                            string originalBeautyImagePath = reader.GetString(5);
                            // The ordinals jump from 9 to 12 because 10 and 11 were already read
                            // above with null checks. The remaining reads have no null check and
                            // throw on NULL.
                            decimal price = reader.GetDecimal(6);
                            // PriceOverride is inserted as zero and stays zero unless the lookup
                            // below finds a row. For example, a style whose override row has
                            // dso_price 150 ends with Price from dos_price and PriceOverride 150.
                            decimal priceOverride = 0.00m;
                            decimal underTolerance = reader.GetDecimal(7);
                            decimal overTolerance = reader.GetDecimal(8);
                            int sortOrder = reader.GetInt32(9);
                            decimal heightUnderTolerance = reader.GetDecimal(12);
                            decimal heightOverTolerance = reader.GetDecimal(13);
                            int millingCenterID = reader.GetInt32(14);

                            // Sixteen values for sixteen placeholders, in the INSERT's column
                            // order. Adding a column means changing the column list, the VALUES
                            // placeholders and this array together.
                            object[] scArgArray = { ID, name, description, code, originalImagePath, 
                                                    originalBeautyImagePath, price, priceOverride, 
                                                    underTolerance, overTolerance, sortOrder, dangerWidths, warningWidths,
                                                    heightUnderTolerance, heightOverTolerance, millingCenterID };

                            SqlCeParameter[] scParams = CreateSqlCeParameterArray(scArgArray);
                            CreateSqlCeCommand(localConnection, insertSCCmdString, scParams, transaction).ExecuteNonQuery();

                            // update the price with override
                            string styleOverrideQuery = @"SELECT 
                                                            dso_price 
                                                        FROM 
                                                            opt_door_style_override
                                                        WHERE 
                                                            dso_store_id = ? AND dso_style_id = ?";
                            // styleID is read from the same column 0 as ID, so the UPDATE below
                            // targets the row that was just inserted.
                            int styleID = reader.GetInt32(0);
                            object[] overrideArgArray = { storeID, styleID };
                            OdbcParameter[] overrideParams = CreateOdbcParameterArray(overrideArgArray);
                            // This runs one remote query for each copied style, so a store with n
                            // available styles makes n extra queries on adoConnection.
                            OdbcDataReader overrideReader = CreateOdbcCommand(adoConnection, styleOverrideQuery, overrideParams).ExecuteReader();
                            // Only the first returned override row is used. When no row matches,
                            // the UPDATE is skipped and PriceOverride keeps the inserted 0.00.
                            if (overrideReader.Read())
                            {
                                string updateSCCmdString = @"UPDATE 
                                                        Style 
                                                    SET 
                                                        PriceOverride = ? 
                                                    WHERE 
                                                        ID = ?";

                                // The override price is read as a double even though Price was
                                // read as a decimal, and it is bound as a double parameter to the
                                // UPDATE.
                                double overridePrice = overrideReader.GetDouble(0);

                                object[] scUpdateArgArray = { overridePrice, styleID };

                                SqlCeParameter[] scUpdateParams = CreateSqlCeParameterArray(scUpdateArgArray);
                                // The UPDATE runs in the same transaction as the insert, so it
                                // sees the row just inserted, and both are committed together.
                                CreateSqlCeCommand(localConnection, updateSCCmdString, scUpdateParams, transaction).ExecuteNonQuery();
                            }
                            // The override reader is closed at the end of each row so
                            // adoConnection is free for the next style's lookup. If an exception
                            // comes first, it is not closed here, and the finally block closes the
                            // connection.
                            overrideReader.Close();
                        }
                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        throw (new Exception("Error copying style data: " + GetFormattedExceptionInfo(e), e));
                    }
                    finally
                    {
                        CloseRemoteConnection(remoteConnection);
                        // Both remote connections are closed, including the one that carried the
                        // override lookups.
                        CloseRemoteConnection(adoConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the local StyleFamilyAssoc table with one row for each style-family pair found
        /// remotely, skipping styles that have no family.
        /// </summary>
        public void CopyStyleFamilyAssociationData()
        {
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
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("StyleFamilyAssoc", localConnection);

                        // The LEFT JOIN returns every style, deleted or not, with stf_family_id
                        // NULL when the style has no family association. A style in two families
                        // yields two rows.
                        string query = @"SELECT 
                                                dos_id, stf_family_id 
                                            FROM 
                                                opt_door_style 
                                            LEFT JOIN 
                                                opt_door_style_family_assoc 
                                            ON 
                                                stf_style_id = dos_id";
                        OdbcCommand cmd = new OdbcCommand(query, remoteConnection);
                        OdbcDataReader reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {
                            string insertSCCmdString = @"INSERT INTO StyleFamilyAssoc 
                                                    (StyleID, FamilyID ) 
                                                VALUES 
                                                    (?,?)";
                            int styleID = reader.GetInt32(0);
                            // A NULL family means the style matched nothing in the join, so the
                            // row is skipped instead of stored. For example, a reader row (7,
                            // NULL) inserts nothing.
                            if (reader.IsDBNull(1))
                            {
                                continue;
                            }
                            int familyID = reader.GetInt32(1);

                            object[] argArray = { styleID, familyID };

                            SqlCeParameter[] scParams = CreateSqlCeParameterArray(argArray);
                            CreateSqlCeCommand(localConnection, insertSCCmdString, scParams, transaction).ExecuteNonQuery();
                        }

                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        throw (new Exception("Error copying style-family assoc data: " + GetFormattedExceptionInfo(e), e));
                    }
                    finally
                    {
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }

                }
            }
        }

        /// <summary>
        /// Replaces the local StylePanelAssoc table with every style-panel pair from
        /// opt_door_style_panel_assoc, without any filter.
        /// </summary>
        public void CopyStylePanelAssociationData()
        {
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
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("StylePanelAssoc", localConnection);

                        string query = @"SELECT 
                                                style_id, panel_id 
                                            FROM 
                                                opt_door_style_panel_assoc ";
                        OdbcCommand cmd = new OdbcCommand(query, remoteConnection);
                        OdbcDataReader reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {
                            string insertSCCmdString = @"INSERT INTO StylePanelAssoc 
                                                    (StyleID, PanelID ) 
                                                VALUES 
                                                    (?,?)";
                            // There are no null checks. A NULL style_id or panel_id makes GetInt32
                            // throw, and the copy ends without Commit.
                            int styleID = reader.GetInt32(0);
                            int panelID = reader.GetInt32(1);

                            object[] argArray = { styleID, panelID };

                            SqlCeParameter[] scParams = CreateSqlCeParameterArray(argArray);
                            CreateSqlCeCommand(localConnection, insertSCCmdString, scParams, transaction).ExecuteNonQuery();
                        }

                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        throw (new Exception("Error copying style-panel assoc data: " + GetFormattedExceptionInfo(e), e));
                    }
                    finally
                    {
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }

                }
            }
        }

        /// <summary>
        /// Replaces the local StyleStickingAssoc table with every style-sticking pair from the
        /// remote association table, without any filter.
        /// </summary>
        public void CopyStyleStickingAssociationData()
        {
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
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("StyleStickingAssoc", localConnection);

                        string query = @"SELECT 
                                                style_id, sticking_id 
                                            FROM 
                                                opt_door_style_sticking_assoc";
                        OdbcCommand cmd = new OdbcCommand(query, remoteConnection);
                        OdbcDataReader reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {
                            string insertSCCmdString = @"INSERT INTO StyleStickingAssoc 
                                                    (StyleID, StickingID ) 
                                                VALUES 
                                                    (?,?)";
                            int styleID = reader.GetInt32(0);
                            int stickingID = reader.GetInt32(1);

                            // styleID binds to StyleID and stickingID to StickingID, by position.
                            object[] argArray = { styleID, stickingID };

                            SqlCeParameter[] scParams = CreateSqlCeParameterArray(argArray);
                            CreateSqlCeCommand(localConnection, insertSCCmdString, scParams, transaction).ExecuteNonQuery();
                        }

                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        throw (new Exception("Error copying style-sticking assoc data: " + GetFormattedExceptionInfo(e), e));
                    }
                    finally
                    {
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }

                }
            }
        }

        /// <summary>
        /// Replaces the local StyleSystemAssoc table with each remote style-system pair and its
        /// minimum height.
        /// </summary>
        public void CopyStyleSystemAssociationData()
        {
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
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("StyleSystemAssoc", localConnection);

                        string query = @"SELECT 
                                                sts_style_id, sts_system_id, sts_min_height 
                                            FROM 
                                                opt_door_style_system_assoc";
                        OdbcCommand cmd = new OdbcCommand(query, remoteConnection);
                        OdbcDataReader reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {
                            string insertSCCmdString = @"INSERT INTO StyleSystemAssoc 
                                                    (StyleID, SystemID, MinimumHeight ) 
                                                VALUES 
                                                    (?,?,?)";
                            int styleID = reader.GetInt32(0);
                            int systemID = reader.GetInt32(1);
                            // A NULL sts_min_height is stored as 0 instead of failing the row. For
                            // example, a remote row (3, 5, NULL) is inserted as (3, 5, 0).
                            decimal minHeight = reader.IsDBNull(2) ? (decimal)0.0 : reader.GetDecimal(2);

                            object[] argArray = { styleID, systemID, minHeight };

                            SqlCeParameter[] scParams = CreateSqlCeParameterArray(argArray);
                            CreateSqlCeCommand(localConnection, insertSCCmdString, scParams, transaction).ExecuteNonQuery();
                        }

                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        throw (new Exception("Error copying style-system assoc data: " + GetFormattedExceptionInfo(e), e));
                    }
                    finally
                    {
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }

                }
            }
        }

        /// <summary>
        /// Replaces the local StyleTextureAssoc table with each remote style-texture row, keeping
        /// the remote id as the local ID.
        /// </summary>
        public void CopyStyleTextureAssociationData()
        {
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
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("StyleTextureAssoc", localConnection);

                        string query = @"SELECT 
                                                id, style_id, texture_id 
                                            FROM 
                                                opt_door_style_texture_assoc";
                        OdbcCommand cmd = new OdbcCommand(query, remoteConnection);
                        OdbcDataReader reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {
                            string insertSCCmdString = @"INSERT INTO StyleTextureAssoc 
                                                    (ID, StyleID, TextureID ) 
                                                VALUES 
                                                    (?,?,?)";
                            // The remote id is copied into ID unchanged, so local IDs equal the
                            // remote ones. A NULL in any of the three columns throws.
                            int id = reader.GetInt32(0);
                            int styleID = reader.GetInt32(1);
                            int textureID = reader.GetInt32(2);

                            object[] argArray = { id, styleID, textureID };

                            SqlCeParameter[] scParams = CreateSqlCeParameterArray(argArray);
                            CreateSqlCeCommand(localConnection, insertSCCmdString, scParams, transaction).ExecuteNonQuery();
                        }

                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        throw (new Exception("Error copying style texture assoc data: " + GetFormattedExceptionInfo(e), e));
                    }
                    finally
                    {
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }

                }
            }
        }
        #endregion

        #region Pricing Data
        /// <summary>
        /// Replaces the local System table with the door systems that are not marked deleted. For
        /// each system, it then overwrites PriceOverride with the configured store's override price
        /// when one exists.
        /// </summary>
        public void CopySystemData()
        {
            lock (m_localLockObject)
            {
                lock (m_remoteLockObject)
                {
                    OdbcConnection remoteConnection = null;
                    // This pricing connection carries the override query for each system while
                    // reader still has rows open on remoteConnection.
                    OdbcConnection odbcPricingConnection = null;
                    SqlCeConnection localConnection = null;

                    m_tableCache = new CacheStore();

                    try
                    {
                        remoteConnection = OpenNonSharedRemoteConnection();
                        odbcPricingConnection = OpenNonSharedRemoteConnection();
                        localConnection = OpenNonSharedLocalConnection();

                        SqlCeTransaction transaction = ClearLocalTableInTransaction("System", localConnection);

                        // Unlike the style copy, no store filter is applied here. Every
                        // non-deleted system is inserted, and the store affects only
                        // PriceOverride.
                        string query = @"SELECT 
                                                ods_id, ods_name, ods_description, ods_price, 
                                                ods_multiplier, ods_display_order 
                                            FROM 
                                                opt_door_system 
                                            WHERE 
                                                ods_deleted = 0";

                        OdbcCommand cmd = new OdbcCommand(query, remoteConnection);
                        OdbcDataReader reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            string insertSCCmdString = @"INSERT INTO System 
                                                    ( ID, Name, Description, Price, Multiplier, 
                                                      PriceOverride, SortOrder ) 
                                                VALUES 
                                                    (?,?,?,?,?,?,?)";
                            int id = reader.GetInt32(0);
                            string name = reader.GetString(1);
                            string description = reader.GetString(2);
                            double price = reader.GetDouble(3);
                            // ods_multiplier is read as Int32 and ods_display_order as Int64, and
                            // these are the types bound to Multiplier and SortOrder.
                            int mult = reader.GetInt32(4);
                            // PriceOverride is inserted as 0.0 and replaced only if the override
                            // query below returns a row.
                            double overridePrice = 0.0;
                            Int64 sortOrder = reader.GetInt64(5);

                            object[] argArray = { id, name, description, price, mult, overridePrice, sortOrder };

                            SqlCeParameter[] scParams = CreateSqlCeParameterArray(argArray);

                            CreateSqlCeCommand(localConnection, insertSCCmdString, scParams, transaction).ExecuteNonQuery();

                            // update the price with override
                            string systemOverrideQuery = @"SELECT 
                                                    oso_price 
                                                FROM 
                                                    opt_door_system_override 
                                                WHERE 
                                                    oso_store_id = ? AND oso_system_id = ?";
                            // The store ID is read from the configured user for each system row
                            // and paired with the system ID as the key of the override lookup.
                            long storeID = ConfigSettings.JambScanUser.StoreID;
                            // systemID is the same column 0 that was inserted as ID, so the UPDATE
                            // below targets that row.
                            int systemID = reader.GetInt32(0);
                            object[] overrideArgArray = { storeID, systemID };
                            OdbcParameter[] overrideParams = CreateOdbcParameterArray(overrideArgArray);
                            OdbcDataReader overrideReader = CreateOdbcCommand(odbcPricingConnection, systemOverrideQuery, overrideParams).ExecuteReader();

                            // Only the first override row is used, and with no row PriceOverride
                            // stays 0.0. For example, system 4 with an oso_price of 25 for this
                            // store ends with PriceOverride 25.
                            if (overrideReader.Read())
                            {
                                string updateSCCmdString = @"UPDATE 
                                                        System 
                                                    SET 
                                                        PriceOverride = ? 
                                                    WHERE 
                                                        ID = ?";

                                double systemOverride = overrideReader.GetDouble(0);

                                object[] scUpdateArgArray = { systemOverride, systemID };

                                SqlCeParameter[] scUpdateParams = CreateSqlCeParameterArray(scUpdateArgArray);
                                CreateSqlCeCommand(localConnection, updateSCCmdString, scUpdateParams, transaction).ExecuteNonQuery();
                            }
                            // The reader is closed for each row so odbcPricingConnection can run
                            // the next system's lookup.
                            overrideReader.Close();
                        }
                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        // The message names the door system copy, but the inner exception can come
                        // from either remote query or from a local insert or update.
                        throw (new Exception("Error copying door system data: " + GetFormattedExceptionInfo(e), e));
                    }
                    finally
                    {
                        CloseRemoteConnection(remoteConnection);
                        CloseRemoteConnection(odbcPricingConnection);
                        CloseLocalConnection(localConnection);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the local TaxApplications table with every remote tax_application row, for all
        /// stores.
        /// </summary>
        public void CopyTaxApplications()
        {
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
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("TaxApplications", localConnection);

                        string query = @"SELECT 
                                                txp_id, txp_store_id, txp_tax_door, txp_tax_hardware, 
                                                txp_tax_install 
                                            FROM 
                                                tax_application";
                        OdbcCommand cmd = new OdbcCommand(query, remoteConnection);
                        OdbcDataReader reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {
                            string insertSCCmdString = @"INSERT INTO TaxApplications 
                                                    (ID, StoreID, TaxDoor, TaxHardware, TaxInstall ) 
                                                VALUES 
                                                    (?,?,?,?,?)";
                            int id = reader.GetInt32(0);
                            int storeID = reader.GetInt32(1);
                            // tax_door, tax_hardware and tax_install are read as 16-bit values and
                            // widened to int for the local columns. For example, a stored 1 stays
                            // 1.
                            int taxDoor = (int)reader.GetInt16(2);
                            int taxHardware = (int)reader.GetInt16(3);
                            int taxInstall = (int)reader.GetInt16(4);

                            // The order follows (ID, StoreID, TaxDoor, TaxHardware, TaxInstall) in
                            // the INSERT.
                            object[] argArray = { id, storeID, taxDoor, taxHardware, taxInstall };

                            SqlCeParameter[] scParams = CreateSqlCeParameterArray(argArray);

                            CreateSqlCeCommand(localConnection, insertSCCmdString, scParams, transaction).ExecuteNonQuery();
                        }

                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        throw (new Exception("Error copying tax application data: " + GetFormattedExceptionInfo(e), e));
                    }
                    finally
                    {
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }

                }
            }
        }

        /// <summary>
        /// Replaces the local SystemHardwareTypeAssoc table with each remote system-hardware-type
        /// row, keeping the remote id.
        /// </summary>
        public void CopySystemHardwareTypeAssociationData()
        {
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
                        SqlCeTransaction transaction = ClearLocalTableInTransaction("SystemHardwareTypeAssoc", localConnection);

                        string query = @"SELECT 
                                                id, system_id, hardware_type_id 
                                            FROM 
                                                opt_door_system_hardware_type_assoc";
                        OdbcCommand cmd = new OdbcCommand(query, remoteConnection);
                        OdbcDataReader reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {
                            string insertSCCmdString = @"INSERT INTO SystemHardwareTypeAssoc 
                                                    (ID, SystemID, HardwareTypeID ) 
                                                VALUES 
                                                    (?,?,?)";
                            int id = reader.GetInt32(0);
                            int systemID = reader.GetInt32(1);
                            // Each of the three ordinals is read with GetInt32 and no null check,
                            // so a NULL aborts the copy.
                            int hardwareTypeID = reader.GetInt32(2);

                            object[] argArray = { id, systemID, hardwareTypeID };

                            SqlCeParameter[] scParams = CreateSqlCeParameterArray(argArray);
                            CreateSqlCeCommand(localConnection, insertSCCmdString, scParams, transaction).ExecuteNonQuery();
                        }

                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        throw (new Exception("Error copying system hardware type assoc data: " + GetFormattedExceptionInfo(e), e));
                    }
                    finally
                    {
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }

                }
            }
        }

        /// <summary>
        /// Replaces the local Taxes table with the remote tax rows for the one state passed in.
        /// Rows for other states are not inserted.
        /// </summary>
        public void CopyTaxData(string state)
        {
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

                        SqlCeTransaction transaction = ClearLocalTableInTransaction("Taxes", localConnection);

                        string query = @"SELECT 
                                                tax_id, tax_rate, tax_zip, tax_state, 
                                                tax_county, tax_city 
                                            FROM 
                                                taxes 
                                            WHERE 
                                                tax_state = ?";
                        // The state is bound as an ODBC parameter instead of being placed in the
                        // SQL text. It must equal tax_state for rows to come back, and with no
                        // match the transaction commits with nothing inserted.
                        object[] argArray = { state };
                        OdbcParameter[] parameters = CreateOdbcParameterArray(argArray);

                        // CreateOdbcCommand binds the single state parameter to the ? in the WHERE
                        // clause.
                        OdbcDataReader reader = CreateOdbcCommand(remoteConnection, query, parameters).ExecuteReader();
                        while (reader.Read())
                        {
                            string insertSCCmdString = @"INSERT INTO Taxes 
                                                    (ID, Rate, ZipCode, State, County, City ) 
                                                VALUES 
                                                    (?,?,?,?,?,?)";
                            int ID = reader.GetInt32(0);
                            // tax_rate is read as a single-precision float and widened to double,
                            // which keeps the float's rounding. A rate stored as 0.0725 comes
                            // through as about 0.07249999791 rather than exactly 0.0725.
                            double rate = (double)reader.GetFloat(1);
                            String zip = reader.GetString(2);
                            // stateCode is taken from the row, not from the state argument, so the
                            // stored value is whatever the remote column holds.
                            String stateCode = reader.GetString(3);
                            String county = reader.GetString(4);
                            String city = reader.GetString(5);

                            // The order maps to ID, Rate, ZipCode, State, County and City in the
                            // INSERT's column list.
                            object[] scArgArray = { ID, rate, zip, stateCode, county, city };

                            SqlCeParameter[] scParams = CreateSqlCeParameterArray(scArgArray);
                            CreateSqlCeCommand(localConnection, insertSCCmdString, scParams, transaction).ExecuteNonQuery();
                        }

                        // Commit makes the inserted rows of this state permanent. An exception
                        // before this line skips it.
                        transaction.Commit();
                    }
                    catch (Exception e)
                    {
                        throw (new Exception("Error copying tax data: " + GetFormattedExceptionInfo(e), e));
                    }
                    finally
                    {
                        CloseRemoteConnection(remoteConnection);
                        CloseLocalConnection(localConnection);
                    }

                }
            }
        }
        #endregion
    }
}
