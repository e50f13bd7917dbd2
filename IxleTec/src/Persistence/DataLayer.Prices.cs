/*
 * Looks up door pricing and configuration values in the local SQL Server Compact database, and
 * moves data between that database and a remote ODBC source. Most lookup methods take
 * m_localLockObject, build a key from their SQL text and arguments, and return a value from
 * m_tableCache when one is stored. On a miss they query through the shared m_localConnection,
 * cache the result, including the default 0 or false when no row matches, and call
 * CloseLocalConnection in a finally block. Lookup failures are rethrown wrapped with
 * GetFormattedExceptionInfo details. PushLogsToHomeSource and CopyCampaignCategoryData use their
 * own non-shared connections, and CopyCampaignCategoryData replaces the cache, so later lookups
 * query the database again.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Data.Odbc;
using System.Windows.Forms;
using IxleTec.Models;

namespace IxleTec.Persistence
{
    partial class DataLayer
    {
        #region Offline Persistence methods

        /// <summary>
        /// Returns the Style price for a style name, with a positive PriceOverride replacing the
        /// base Price. Unlike the other lookups, it opens the local connection before the null
        /// check and the cache check, so the connection is opened even when the answer comes from
        /// the cache. A null name returns 0 and is never cached.
        /// </summary>
        public decimal GetDoorStylePrice(string doorStyle)
        {
            // Stays 0 when the name is null or no Style row matches, and that 0 is what the caller
            // receives.
            decimal price = 0;

            // Holding m_localLockObject for the whole call keeps other threads off the shared
            // m_localConnection and m_tableCache between the open, the read and the close.
            lock (m_localLockObject)
            {

                // The early return for a null name sits inside this try, so the finally still
                // calls CloseLocalConnection after the connection opened just above.
                try
                {
                    // Open local db connection...
                    OpenLocalConnection();

                    // Exit if necessary data is not present...
                    if (doorStyle == null) return price;

                    const string doorStyleSQLString = "SELECT Price, PriceOverride FROM Style WHERE Name=?";
                    // The key is the hash of the SQL text followed directly by the style name,
                    // turned into a string. string.GetHashCode is not guaranteed to be stable
                    // across processes, so these keys only have meaning for the cache of the
                    // running process.
                    var hashKey = (doorStyleSQLString + doorStyle).GetHashCode().ToString();

                    if (m_tableCache.Exists(hashKey))
                    {
                        // The cast has to match the decimal stored on the miss path below; the
                        // cache hands back the object that was added.
                        price = (decimal)m_tableCache.Retrieve(hashKey);
                    }
                    else
                    {

                        // Create and execute sql to retrieve necessary data...
                        var doorStyleParams = CreateSqlCeParameterArray(doorStyle);
                        // The command is bound to the shared m_localConnection, which is why it is
                        // only used while m_localLockObject is held.
                        var doorStyleCmd = CreateSqlCeCommand(m_localConnection, doorStyleSQLString, doorStyleParams);
                        var doorStyleReader = doorStyleCmd.ExecuteReader();

                        // Store door style price data...
                        if (doorStyleReader.Read())
                        {
                            // Column 0 is Price and column 1 is PriceOverride, in the order the
                            // SELECT lists them.
                            price = doorStyleReader.GetDecimal(0);

                            // If a price override exists, use it...
                            var priceOverride = doorStyleReader.GetDecimal(1);
                            // Only a positive override wins. With Price 120 and PriceOverride 150
                            // the result is 150; with PriceOverride 0 the result stays 120.
                            if (priceOverride > 0)
                            {
                                price = priceOverride;
                            }
                        }

                        // A miss is cached even when no row matched, so a 0 for an unknown style
                        // is served from the cache on later calls until m_tableCache is replaced.
                        m_tableCache.Add(hashKey, price);
                    }

                }
                catch (Exception ex)
                {
                    // Any failure, including an invalid cast from the cache, is rethrown as a
                    // plain Exception with the original kept as InnerException.
                    throw new Exception("Error getting style price data: " + GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    // This runs on every path, including cache hits and the null return.
                    CloseLocalConnection();
                }
            }
            // Reached only after the lock is released; a wrapped exception skips this return.
            return price;

        }

        // Retrieve System Records for supplied Description...
        public decimal GetDoorSystemPrice(string doorSystem)
        {
            // Returns the System price for a system name, with a positive PriceOverride taking
            // precedence. A null name skips the try completely and returns 0 without touching the
            // cache or calling CloseLocalConnection.
            decimal price = 0;

            lock (m_localLockObject)
            {

                // Guard against null..
                if (doorSystem != null)
                {
                    try
                    {
                        const string stSQLString = "SELECT Price, PriceOverride FROM System WHERE Name=?";
                        // The key is built the same way as in GetDoorStylePrice, but the SQL text
                        // differs, so a style and a system with the same name get different keys.
                        var hashKey = (stSQLString + doorSystem).GetHashCode().ToString();

                        if (m_tableCache.Exists(hashKey))
                        {
                            price = (decimal)m_tableCache.Retrieve(hashKey);
                        }
                        else
                        {
                            // The connection is opened only on a cache miss; on a hit the finally
                            // still calls CloseLocalConnection.
                            OpenLocalConnection();
                            // Create and execute sql to retrieve necessary data...
                            var stParams = CreateSqlCeParameterArray(doorSystem);
                            var stCmd = CreateSqlCeCommand(m_localConnection, stSQLString, stParams);
                            var stReader = stCmd.ExecuteReader();

                            // Store door style price data...
                            if (stReader.Read())
                            {
                                price = stReader.GetDecimal(0);

                                // If a price override exists, use it...
                                var priceOverride = stReader.GetDecimal(1);
                                // The same rule as for styles: PriceOverride 0 or below leaves the
                                // base Price in place.
                                if (priceOverride > 0)
                                {
                                    price = priceOverride;
                                }
                            }

                            // Caches the final price after the override rule, not the raw columns,
                            // so a hit returns the same value without running the rule again.
                            m_tableCache.Add(hashKey, price);

                        }


                    }
                    catch (Exception ex)
                    {

                        // The message names system price data, which separates this failure from
                        // the style and core lookups that share the same shape.
                        throw new Exception("Error getting system price data: " + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseLocalConnection();
                    }
                }
            }
            // 0 for a null name, an unknown system or a zero price; callers cannot tell these
            // cases apart from the value.
            return price;

        }

        /// <summary>
        /// Reports whether a Hardware row has HasHanding set. A missing row or a NULL column both
        /// give false, and that false is cached like a real answer.
        /// </summary>
        public bool IsHardwareHanded(long hardwareID)
        {
            var handing = false;

            lock (m_localLockObject)
            {

                try
                {

                    const string sqlString = "SELECT HasHanding FROM Hardware WHERE ID=?";
                    // The numeric ID is appended to the SQL text with no separator; the SQL text
                    // ends in "?", so the ID is the only varying part of the key.
                    var hashKey = (sqlString + hardwareID).GetHashCode().ToString();

                    if (m_tableCache.Exists(hashKey))
                    {
                        // The cached object is the bool stored on the miss path, so this cast
                        // matches it.
                        handing = (bool)m_tableCache.Retrieve(hashKey);
                    }
                    else
                    {
                        OpenLocalConnection();
                        var parameters = CreateSqlCeParameterArray(hardwareID);
                        var command = CreateSqlCeCommand(m_localConnection, sqlString, parameters);
                        var reader = command.ExecuteReader();
                        // IsDBNull is checked first because converting a database NULL would fail.
                        // Convert.ToBoolean lets the column come back as a bool or as a numeric
                        // type; for example 1 becomes true and 0 becomes false.
                        if (reader.Read() && (!reader.IsDBNull(0))) handing = Convert.ToBoolean(reader.GetValue(0));

                        // Cached after conversion, so later hits skip both the query and
                        // Convert.ToBoolean.
                        m_tableCache.Add(hashKey, handing);
                    }

                }
                catch (Exception ex)
                {
                    throw new Exception("Error getting handing data: " + GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    CloseLocalConnection();
                }
            }
            return handing;
        }

        /// <summary>
        /// Returns the MinimumHeight for one style and system pair from StyleSystemAssoc. No row,
        /// or a NULL height, gives 0, which is cached.
        /// </summary>
        public double GetStyleMinHeight(long styleID, long systemID)
        {
            double minHeight = 0;

            lock (m_localLockObject)
            {

                try
                {

                    const string sqlString = "SELECT MinimumHeight FROM StyleSystemAssoc WHERE StyleID=? AND SystemID=?";
                    // The two IDs are joined with "|" separators. Without them, style 1 with
                    // system 23 and style 12 with system 3 would both end in "123"; with them the
                    // keys end in "|1|23" and "|12|3".
                    var hashKey = (sqlString + "|" + styleID + "|" + systemID).GetHashCode().ToString();

                    if (m_tableCache.Exists(hashKey))
                    {
                        minHeight = (double)m_tableCache.Retrieve(hashKey);
                    }
                    else
                    {
                        OpenLocalConnection();
                        // The parameter order, styleID then systemID, matches the order of the
                        // placeholders in the SQL.
                        var parameters = CreateSqlCeParameterArray(styleID, systemID);
                        var command = CreateSqlCeCommand(m_localConnection, sqlString, parameters);
                        var reader = command.ExecuteReader();
                        // GetDouble expects a floating-point column. The IsDBNull check keeps a
                        // NULL height at 0 instead of throwing.
                        if (reader.Read() && (!reader.IsDBNull(0))) minHeight = reader.GetDouble(0);

                        // Stored as a double so the cast on a later cache hit matches.
                        m_tableCache.Add(hashKey, minHeight);
                    }

                }
                catch (Exception ex)
                {
                    throw new Exception("Error getting minimum height data: " + GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    CloseLocalConnection();
                }
            }

            return minHeight;
        }

        /// <summary>
        /// Returns the GlassInsert price for an ID. IDs of 0 or below skip the query, the cache and
        /// the connection close, and return 0.
        /// </summary>
        public decimal GetGlassInsertPrice(long glassInsertID)
        {
            decimal price = 0;

            lock (m_localLockObject)
            {

                // Guard against 0s...
                if (glassInsertID > 0)
                {
                    try
                    {
                        const string stSQLString = "SELECT Price FROM GlassInsert WHERE ID=?";
                        // The key is the SQL text followed by the ID, so it only matches other
                        // GlassInsert lookups.
                        var hashKey = (stSQLString + glassInsertID).GetHashCode().ToString();

                        if (m_tableCache.Exists(hashKey))
                        {
                            price = (decimal)m_tableCache.Retrieve(hashKey);
                        }
                        else
                        {


                            // Open local db connection...
                            OpenLocalConnection();

                            // Create and execute sql to retrieve necessary data...
                            var stParams = CreateSqlCeParameterArray(glassInsertID);
                            var stCmd = CreateSqlCeCommand(m_localConnection, stSQLString, stParams);
                            var stReader = stCmd.ExecuteReader();

                            // Store price...
                            if (stReader.Read())
                            {
                                // This table has no PriceOverride column in the query, so the
                                // stored Price is returned as it is.
                                price = stReader.GetDecimal(0);
                            }

                            // Unknown IDs are cached as 0 as well, so a row added to GlassInsert
                            // later is not seen until the cache is replaced.
                            m_tableCache.Add(hashKey, price);
                        }

                    }
                    catch (Exception ex)
                    {

                        throw new Exception("Error getting glass insert price data: " + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseLocalConnection();
                    }
                }
            }
            return price;
        }

        /// <summary>
        /// Returns the Panel price for an ID, with the same guard, cache and no-row behaviour as
        /// GetGlassInsertPrice. IDs of 0 or below return 0 at once.
        /// </summary>
        public decimal GetPanelPrice(long panelID)
        {
            decimal price = 0;

            lock (m_localLockObject)
            {

                // Guard against 0s...
                if (panelID > 0)
                {
                    try
                    {
                        const string stSQLString = "SELECT Price FROM Panel WHERE ID=?";
                        // The SQL text names the Panel table, which keeps these keys apart from
                        // the GlassInsert and Sticking keys for the same numeric ID.
                        var hashKey = (stSQLString + panelID).GetHashCode().ToString();

                        if (m_tableCache.Exists(hashKey))
                        {
                            price = (decimal)m_tableCache.Retrieve(hashKey);
                        }
                        else
                        {


                            // Open local db connection...
                            OpenLocalConnection();

                            // Create and execute sql to retrieve necessary data...
                            var stParams = CreateSqlCeParameterArray(panelID);
                            var stCmd = CreateSqlCeCommand(m_localConnection, stSQLString, stParams);
                            var stReader = stCmd.ExecuteReader();

                            // Store price...
                            if (stReader.Read())
                            {
                                // There is no override here; the result is the Price column or 0
                                // when no row matched.
                                price = stReader.GetDecimal(0);
                            }

                            // Cached on both the found and not-found paths.
                            m_tableCache.Add(hashKey, price);

                        }

                    }
                    catch (Exception ex)
                    {

                        throw new Exception("Error getting panel price data: " + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseLocalConnection();
                    }
                }
            }
            return price;
        }

        /// <summary>
        /// Returns the Sticking price for an ID. It follows the same pattern as GetPanelPrice: IDs
        /// of 0 or below return 0, otherwise the cache is checked and the database is queried on a
        /// miss.
        /// </summary>
        public decimal GetStickingPrice(long stickingID)
        {
            decimal price = 0;

            lock (m_localLockObject)
            {

                // Guard against 0s...
                if (stickingID > 0)
                {
                    try
                    {
                        const string stSQLString = "SELECT Price FROM Sticking WHERE ID=?";
                        // The key combines the Sticking SQL text with the ID; for example ID 7
                        // hashes the SQL text followed by "7".
                        var hashKey = (stSQLString + stickingID).GetHashCode().ToString();

                        if (m_tableCache.Exists(hashKey))
                        {
                            price = (decimal)m_tableCache.Retrieve(hashKey);
                        }
                        else
                        {


                            // Open local db connection...
                            OpenLocalConnection();

                            // Create and execute sql to retrieve necessary data...
                            var stParams = CreateSqlCeParameterArray(stickingID);
                            var stCmd = CreateSqlCeCommand(m_localConnection, stSQLString, stParams);
                            var stReader = stCmd.ExecuteReader();

                            // Store door style price data...
                            if (stReader.Read())
                            {
                                // Only column 0 is read; a missing row leaves price at 0.
                                price = stReader.GetDecimal(0);
                            }

                            // A zero from a missing row is cached together with real prices.
                            m_tableCache.Add(hashKey, price);
                        }

                    }
                    catch (Exception ex)
                    {

                        throw new Exception("Error getting sticking price data: " + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseLocalConnection();
                    }
                }
            }
            return price;
        }

        // Door Size data (Core, Thickness, Height, Style)
        public decimal GetDoorSizePrice(long coreID, double thickness, double height, long styleID)
        {
            // Stays 0 when height or thickness is not positive, or when no Size row matches all
            // four values.
            decimal price = 0;

            lock (m_localLockObject)
            {

                // Both dimensions must be above zero. A zero or negative value returns 0 without
                // querying, caching or closing the connection.
                if (height > 0 && thickness > 0)
                {
                    try
                    {
                        // Size is linked through CoreSizeAssoc to HeightThickness. A row only
                        // counts when the core, the exact height, the exact thickness and the
                        // style all match, so a height that differs by a fraction returns no row.
                        const string dsSQLString = "SELECT Price FROM Size"
                            + " LEFT JOIN CoreSizeAssoc ON CoreSizeAssoc.ID = Size.CoreHeightThicknessID"
                            + " LEFT JOIN HeightThickness on HeightThickness.ID = CoreSizeAssoc.HeightThicknessID "
                            + " WHERE CoreSizeAssoc.CoreID=? AND HeightThickness.Height=?"
                            + " AND HeightThickness.Thickness=? AND Size.StyleID=?";
                        // The key lists thickness before height while the parameters below pass
                        // height before thickness. Both come from the same arguments, so each
                        // combination still gets its own key.
                        var hashKey = (dsSQLString + "|" + coreID + "|" + thickness + "|" + height + "|" + styleID);
                        hashKey = hashKey.GetHashCode().ToString();

                        if (m_tableCache.Exists(hashKey))
                        {
                            price = (decimal)m_tableCache.Retrieve(hashKey);
                        }
                        else
                        {

                            // Open local db connection...
                            OpenLocalConnection();

                            // Create and execute sql to retrieve necessary data...
                            var dsParams = CreateSqlCeParameterArray(coreID, height, thickness, styleID);
                            var dsCmd = CreateSqlCeCommand(m_localConnection, dsSQLString, dsParams);
                            var dsReader = dsCmd.ExecuteReader();

                            // Store door size price data...
                            if (dsReader.Read())
                            {
                                // If the joins produce several rows, only the first one read is
                                // used.
                                price = dsReader.GetDecimal(0);
                            }

                            // Cached even when no size matched, so that combination keeps
                            // returning 0 until the cache is replaced.
                            m_tableCache.Add(hashKey, price);
                        }

                    }
                    catch (Exception ex)
                    {

                        throw new Exception("Error getting door size price data: " + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseLocalConnection();
                    }
                }

            }

            return price;
        }

        /// <summary>
        /// Returns the integer Multiplier column of the System row for a name. A null name returns
        /// 0 without any lookup, and a missing row also gives 0, which is cached.
        /// </summary>
        public int GetDoorSystemMultiplier(string doorSystem)
        {
            // The default 0 reaches callers for null or unknown systems.
            int multiplier = 0;   
           
            lock (m_localLockObject)
            {

                if (doorSystem != null)
                {
                    try
                    {
                        const string stSQLString = "SELECT Multiplier FROM System WHERE Name=?";
                        // This key uses the same SQL text as GetHardwareMultiplier but without a
                        // true/false suffix, so the two methods keep separate cache entries for
                        // the same system.
                        var hashKey = (stSQLString + doorSystem).GetHashCode().ToString();

                        if (m_tableCache.Exists(hashKey))
                        {
                            // The cast expects the int stored below; GetInt32 is used on the miss
                            // path so the types agree.
                            multiplier = (int)m_tableCache.Retrieve(hashKey);
                        }
                        else
                        {

                            OpenLocalConnection();
                            var stParams = CreateSqlCeParameterArray(doorSystem);
                            var stCmd = CreateSqlCeCommand(m_localConnection, stSQLString, stParams);
                            var stReader = stCmd.ExecuteReader();

                            // Store system multiplier data...
                            if (stReader.Read())
                            {
                                // GetInt32 needs the column to be a 32-bit integer type, or the
                                // read fails and the failure is wrapped below.
                                multiplier = stReader.GetInt32(0);
                            }

                            m_tableCache.Add(hashKey, multiplier);

                        }

                    }
                    catch (Exception ex)
                    {

                        throw new Exception("Error getting system multiplier data: " + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseLocalConnection();
                    }
                }
            }

            return multiplier;
        }

        /// <summary>
        /// Returns the System Multiplier for hardware. A "Double Swing" system with tastragal set
        /// returns 1 without reading the database; all other non-null names follow the same lookup
        /// as GetDoorSystemMultiplier.
        /// </summary>
        public int GetHardwareMultiplier(string doorSystem, bool tastragal)
        {

            // Stays 0 for a null system name, which skips both the special case and the query.
            int multiplier = 0;

            lock (m_localLockObject)
            {

                if (doorSystem != null)
                {

                    // The comparison is exact and case-sensitive, so "double swing" does not take
                    // this path and is looked up normally.
                    if ((doorSystem == "Double Swing") && (tastragal))
                    {
                        multiplier = 1;
                        // Returning inside the lock releases m_localLockObject as the method
                        // exits, and it happens before the try, so CloseLocalConnection is not
                        // called on this path.
                        return multiplier;
                    }

                    try
                    {
                        const string stSQLString = "SELECT Multiplier FROM System WHERE Name=?";
                        // The flag is added to the key even though the query does not use it. For
                        // "Double Swing" the key is only reached with tastragal false, since the
                        // true case returned above.
                        var hashKey = stSQLString + doorSystem + (tastragal ? "true" : "false");
                        // The full text is replaced by its hash string before it is used, as in
                        // the other lookups.
                        hashKey = hashKey.GetHashCode().ToString();

                        if (m_tableCache.Exists(hashKey))
                        {
                            multiplier = (int)m_tableCache.Retrieve(hashKey);
                        }
                        else
                        {

                            OpenLocalConnection();
                            var stParams = CreateSqlCeParameterArray(doorSystem);
                            var stCmd = CreateSqlCeCommand(m_localConnection, stSQLString, stParams);
                            var stReader = stCmd.ExecuteReader();

                            // Store system multiplier data...
                            if (stReader.Read())
                            {
                                multiplier = stReader.GetInt32(0);
                            }

                            // Cached under the key that includes the flag, so the same system can
                            // have two entries, one per flag value.
                            m_tableCache.Add(hashKey, multiplier);
                        }

                    }
                    catch (Exception ex)
                    {

                        throw new Exception("Error getting system multiplier data: " + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseLocalConnection();
                    }
                }


            }
            return multiplier;
        }

        /// <summary>
        /// Returns the Core price for a core name, with the same null guard, cache and override
        /// rule as GetDoorSystemPrice.
        /// </summary>
        public decimal GetDoorCorePrice(string doorCore)
        {
            decimal price = 0;

            lock (m_localLockObject)
            {

                // Guard against null..
                if (doorCore != null)
                {
                    try
                    {
                        const string sqlString = "SELECT Price, PriceOverride FROM Core WHERE Name=?";
                        // The Core SQL text keeps these keys apart from the style and system keys
                        // for the same name.
                        var hashKey = (sqlString + doorCore).GetHashCode().ToString();

                        if (m_tableCache.Exists(hashKey))
                        {
                            price = (decimal)m_tableCache.Retrieve(hashKey);
                        }
                        else
                        {
                            OpenLocalConnection();
                            var parameters = CreateSqlCeParameterArray(doorCore);
                            var command = CreateSqlCeCommand(m_localConnection, sqlString, parameters);
                            var reader = command.ExecuteReader();
                            if (reader.Read())
                            {
                                price = reader.GetDecimal(0);

                                // If a price override exists, use it...
                                var priceOverride = reader.GetDecimal(1);
                                // With Price 80 and PriceOverride 95 the result is 95; an override
                                // of 0 or below keeps 80.
                                if (priceOverride > 0)
                                {
                                    price = priceOverride;
                                }
                            }

                            // Stores the price after the override rule has been applied.
                            m_tableCache.Add(hashKey, price);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Error getting core price data: " + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseLocalConnection();
                    }
                }
            }

            return price;

        }

        /// <summary>
        /// Adds the door's PaintPrice to a second-paint upcharge. The upcharge applies only when
        /// SecondPaintID is positive and differs from PaintID. For example, PaintID 3,
        /// SecondPaintID 5, PaintPrice 40 and an upcharge of 12 give 52, while SecondPaintID 3 or 0
        /// gives 40.
        /// </summary>
        public decimal GetDoorFinishPrice(Door door)
        {
            decimal price = 0;

            lock (m_localLockObject)
            {

                // A null door throws when its properties are read, and that failure comes out
                // wrapped as paint price data.
                try
                {

                    decimal paintUpcharge = 0;

                    if (door.SecondPaintID > 0)
                    {
                        if (door.PaintID != door.SecondPaintID)
                        {
                            // GetSecondPaintUpcharge is called while m_localLockObject is already
                            // held; Monitor locks in C# can be re-entered by the thread that holds
                            // them, so this thread does not block if that method takes the same
                            // lock.
                            paintUpcharge = GetSecondPaintUpcharge(door.SecondPaintID);
                        }

                    }

                    // No database access happens directly here; the base price comes from the door
                    // object.
                    price = paintUpcharge + door.PaintPrice;

                }
                catch (Exception ex)
                {

                    throw new Exception("Error getting paint price data: " + GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    // Called even though this method opens no connection itself.
                    CloseLocalConnection();
                }
            }

            return price;
        }

        /// <summary>
        /// Returns the Hardware price for an ID, with a positive PriceOverride winning. Unlike the
        /// neighbouring lookups, this one has no cache, so every call with a nonzero ID queries the
        /// database.
        /// </summary>
        public decimal GetHardwarePrice(long hardwareID)
        {
            decimal price = decimal.Zero;

            lock (m_localLockObject)
            {

                // Guard against 0s...
                if (hardwareID != 0)
                {

                    try
                    {
                        const string sqlString = "SELECT Price, PriceOverride FROM Hardware WHERE ID=?";

                        // Open local db connection...
                        OpenLocalConnection();

                        // Create and execute sql to retrieve necessary data...
                        var parms = this.CreateSqlCeParameterArray(hardwareID);
                        var cmd = CreateSqlCeCommand(m_localConnection, sqlString, parms);
                        var reader = cmd.ExecuteReader();

                        // Store door style price data...
                        if (reader.Read())
                        {
                            price = reader.GetDecimal(0);

                            // If a price override exists, use it...
                            var priceOverride = reader.GetDecimal(1);
                            // The same override rule as the style, system and core prices: only an
                            // override above 0 replaces Price.
                            if (priceOverride > 0)
                            {
                                price = priceOverride;
                            }
                        }

                    }
                    catch (Exception ex)
                    {

                        throw new Exception("Error getting hardware price data: " + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseLocalConnection();
                    }

                    // Returns the same value as the final return; the finally block runs before
                    // the method exits and the lock is then released.
                    return price;
                }
            }

            return price;
        }

        /// <summary>
        /// Returns the HardwareFinish price for an ID, with the override rule and a cache. An ID of
        /// 0 returns 0 without a query; other values, including negative ones, are looked up.
        /// </summary>
        public decimal GetHardwareFinishPrice(long hardwareFinishID)
        {
            decimal price = decimal.Zero;

            lock (m_localLockObject)
            {

                // Guard against 0s...
                if (hardwareFinishID != 0)
                {
                    try
                    {
                        const string stSQLString = "SELECT Price, PriceOverride FROM HardwareFinish WHERE ID=?";
                        var hashKey = (stSQLString + hardwareFinishID).GetHashCode().ToString();

                        if (m_tableCache.Exists(hashKey))
                        {
                            price = (decimal)m_tableCache.Retrieve(hashKey);
                        }
                        else
                        {

                            // Resets price before the query, so a missing row yields 0.
                            price = decimal.Zero;

                            // Open local db connection...
                            OpenLocalConnection();

                            // Create and execute sql to retrieve necessary data...
                            var stParms = CreateSqlCeParameterArray(hardwareFinishID);
                            var stCmd = CreateSqlCeCommand(m_localConnection, stSQLString, stParms);
                            var stReader = stCmd.ExecuteReader();

                            // Store store price data...
                            if (stReader.Read())
                            {
                                price = stReader.GetDecimal(0);

                                // If a price override exists, use it...
                                var priceOverride = stReader.GetDecimal(1);
                                // An override of 0 or below leaves the base Price.
                                if (priceOverride > 0)
                                {
                                    price = priceOverride;
                                }
                            }

                            m_tableCache.Add(hashKey, price);
                        }

                        // Returning from inside the try still runs the finally, so
                        // CloseLocalConnection is called after the value is chosen.
                        return price;
                    }
                    catch (Exception ex)
                    {

                        throw new Exception("Error getting hardware finish price data: " + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseLocalConnection();
                    }

                }
            }

            return price;
        }

        /// <summary>
        /// Returns the price for one hardware and function pair from HardwareFunctionAssoc. There
        /// is no ID guard, so 0 or negative IDs are queried and cached like any other pair.
        /// </summary>
        public decimal GetHardwareFunctionPrice(long hardwareId, long hardwareFunctionId)
        {
            decimal price = decimal.Zero;

            lock (m_localLockObject)
            {

                try
                {
                    const string stSQLString = "SELECT Price FROM HardwareFunctionAssoc WHERE HardwareID=? AND HardwareFunctionID=?";
                    // The "|" separators keep pairs such as 1 and 23 apart from 12 and 3 in the
                    // key.
                    var hashKey = (stSQLString + "|" + hardwareId + "|" + hardwareFunctionId).GetHashCode().ToString();

                    if (m_tableCache.Exists(hashKey))
                    {
                        price = (decimal)m_tableCache.Retrieve(hashKey);
                    }
                    else
                    {

                        // Open local db connection...
                        OpenLocalConnection();

                        // Create and execute sql to retrieve necessary data...
                        var stParams = CreateSqlCeParameterArray(hardwareId, hardwareFunctionId);
                        var stCmd = CreateSqlCeCommand(m_localConnection, stSQLString, stParams);
                        var stReader = stCmd.ExecuteReader();

                        // Store print order price data...
                        if (stReader.Read())
                        {
                            price = stReader.GetDecimal(0);
                        }

                        // A missing pair caches 0, which later calls return without a query.
                        m_tableCache.Add(hashKey, price);
                    }



                }
                catch (Exception ex)
                {

                    throw new Exception("Error getting hardware function price data: " + GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    CloseLocalConnection();
                }
            }

            return price;

        }

        // Traditional Installation checks for Doors and Frames.
        public bool IsTruStileStyle(long styleID)
        {
            // The value is compared with the MillingCenterID column read below.
            const long millingCenterTruStile = 2;   // 2 is the "mysql id" of the TruStile millingCenter.
            // False is returned when the style has no row or its milling center differs.
            bool truStile = false;

            lock (m_localLockObject)
            {

                // The same lock is already held by this thread; Monitor re-entry lets it pass at
                // once, so one thread holds the lock twice and releases it twice on exit.
                lock (m_localLockObject)
                {
                    try
                    {
                        // Check milling center...
                        const string msSQLString = "SELECT MillingCenterID FROM Style WHERE ID=?";
                        // The cache holds the boolean result rather than the MillingCenterID, so a
                        // hit skips the comparison too.
                        var hashKey = (msSQLString + styleID).GetHashCode().ToString();

                        if (m_tableCache.Exists(hashKey))
                        {
                            truStile = (bool)m_tableCache.Retrieve(hashKey);
                        }
                        else
                        {
                            OpenLocalConnection();
                            var stParams = CreateSqlCeParameterArray(styleID);
                            var stCmd = CreateSqlCeCommand(m_localConnection, msSQLString, stParams);
                            var stReader = stCmd.ExecuteReader();
                            if (stReader.Read())
                            {
                                // GetInt64 needs MillingCenterID to be a 64-bit integer column. A
                                // NULL here is not checked, so the read would fail and be wrapped
                                // below.
                                if (stReader.GetInt64(0) == millingCenterTruStile)
                                {
                                    truStile = true;
                                }
                            }

                            // A style with no row is cached as false.
                            m_tableCache.Add(hashKey, truStile);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message mentions installation price data although the query reads
                        // the style's milling center.
                        throw new Exception("Error getting installation price data: " + GetFormattedExceptionInfo(ex), ex);
                    }
                    finally
                    {
                        CloseLocalConnection();
                    }
                }
            }

            return truStile;
        }

        /// <summary>
        /// Finds the HeightThickness ID for an exact height and thickness pair, returning 0 when
        /// none matches. The 0 is cached as well.
        /// </summary>
        public long GetHeightThicknessID(double thickness, double height)
        {
            long heightThicknessID = 0;

            lock (m_localLockObject)
            {

                try
                {
                    const string sql = "SELECT ID FROM HeightThickness WHERE Height=? AND Thickness=?";
                    // The key lists thickness before height and uses the default string form of
                    // each double, so 80 and 80.0 produce the same key.
                    var hashKey = (sql + "|" + thickness + "|" + height).GetHashCode().ToString();

                    if (m_tableCache.Exists(hashKey))
                    {
                        // Convert.ToInt64 accepts the long stored below and would also accept
                        // other numeric types.
                        heightThicknessID = Convert.ToInt64(m_tableCache.Retrieve(hashKey));
                    }
                    else
                    {

                        OpenLocalConnection();

                        // Height comes first to match the SQL, although the method takes thickness
                        // first.
                        var parameters = CreateSqlCeParameterArray(height, thickness);
                        var command = CreateSqlCeCommand(m_localConnection, sql, parameters);
                        var reader = command.ExecuteReader();

                        if (reader.Read())
                        {
                            // Only the first matching row's ID is used.
                            heightThicknessID = reader.GetInt64(0);
                        }

                        m_tableCache.Add(hashKey, heightThicknessID);
                    }


                }
                catch (Exception ex)
                {

                    throw new Exception("Error getting height and thickness info: " + GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    CloseLocalConnection();
                }
            }

            return heightThicknessID;
        }

        /// <summary>
        /// Looks up a style's ID by exact name. It has no cache and no null guard, so each call
        /// queries the database, and any name with no match returns 0.
        /// </summary>
        public long GetStyleIDFromName(string styleName)
        {
            long styleID = 0;

            lock (m_localLockObject)
            {

                try
                {
                    // The connection is opened before the query and closed in the finally, while
                    // the lock is held.
                    OpenLocalConnection();

                    const string styleSQLString = "SELECT ID FROM Style WHERE Name=?";
                    var styleParams = CreateSqlCeParameterArray(styleName);
                    var styleCmd = CreateSqlCeCommand(m_localConnection, styleSQLString, styleParams);
                    var styleReader = styleCmd.ExecuteReader();

                    if (styleReader.Read())
                    {
                        // GetInt64 expects the ID column to be a 64-bit integer.
                        styleID = styleReader.GetInt64(0);
                    }

                }
                catch (Exception ex)
                {

                    throw new Exception("Error getting style ID info: " + GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    CloseLocalConnection();
                }
            }

            return styleID;
        }

        #endregion

        /// <summary>
        /// Copies every row of the local logs table to the remote homepad_logs table, then deletes
        /// the copied rows locally. All exceptions are swallowed, so callers never learn whether
        /// the push worked.
        /// </summary>
        public void PushLogsToHomeSource()
        {
            // Kept outside the try so the finally can close whichever connections were opened
            // before a failure.
            OdbcConnection remoteConn = null;
            SqlCeConnection localConn = null;
            
            GetRemoteConnectionString();
            
            try
            {
                // Collects IDs during the read and deletes them only after the reader loop
                // finishes, so rows are not removed while the reader is still moving through the
                // table.
                var ids_to_remove = new List<int>();

                // Open db connection...
                remoteConn = OpenNonSharedRemoteConnection();
                // A non-shared local connection is used, so the shared m_localConnection is not
                // touched. m_localLockObject is still taken below while the local table is read
                // and changed.
                localConn = OpenNonSharedLocalConnection();

                const string selectSql = "SELECT * FROM logs";

                // The local lock is taken before the remote lock inside the loop, the same order
                // CopyCampaignCategoryData uses, which avoids two threads each holding one lock
                // and waiting on the other.
                lock (m_localLockObject)
                {
                    // Columns are read by position, so the shape of the local logs table must
                    // match the indexes below, from the ID at 0 to the timestamp at 15.
                    var logsReader = new SqlCeCommand(selectSql, localConn).ExecuteReader();
                    while (logsReader.Read())
                    {
                        // Column 0 is the local row ID. It is used only to delete the row later
                        // and is not sent to the remote table.
                        var id = logsReader.GetInt32(0);
                        var storeId = logsReader.GetInt32(1);
                        var userId = logsReader.GetInt32(2);
                        var dealerId = logsReader.GetInt32(3);
                        var measurerName = logsReader.GetString(4);
                        var currentVersion = logsReader.GetString(5);
                        var windowsSerial = logsReader.GetString(6);
                        var jobNumber = logsReader.GetString(7);
                        var doorNumber = logsReader.GetString(8);
                        var callType = logsReader.GetInt32(9);
                        var message = logsReader.GetString(10);
                        var xml = logsReader.GetString(11);
                        var publicIp = logsReader.GetString(12);
                        var longitude = logsReader.GetString(13);
                        var latitude = logsReader.GetString(14);

                        // The fourteen values follow the column order of the INSERT below, with
                        // the timestamp moved into fourth place to match `timestamp`.
                        var parms = new object[]
                        {
                            storeId,
                            userId,
                            dealerId,
                            logsReader.GetValue(15), // timestamp, the local table's last column
                            measurerName,
                            currentVersion,
                            windowsSerial,
                            jobNumber,
                            doorNumber,
                            message,
                            xml,
                            publicIp,
                            longitude,
                            latitude
                        };

                        // Backtick quoting follows MySQL syntax; the fourteen "?" placeholders are
                        // filled in order from parms.
                        const string sql = @"INSERT INTO `homepad_logs` (
                                                `store_id` ,
                                                `user_id` ,
                                                `dealer_id` ,
                                                `timestamp` ,
                                                `measurer_name` ,
                                                `current_version` ,
                                                `windows_serial` ,
                                                `job_number` ,
                                                `door_number` ,
                                                `message` ,
                                                `xml` ,
                                                `public_ip` ,
                                                `longitude` ,
                                                `latitude`
                                            )
                                            VALUES (
                                                ?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                            );";

                        // Each insert runs alone under m_remoteLockObject, so the remote lock is
                        // held one row at a time while the local lock is held for the whole push.
                        lock (m_remoteLockObject)
                        {
                            var remoteParms = CreateOdbcParameterArray(parms);
                            CreateOdbcCommand(remoteConn, sql, remoteParms).ExecuteNonQuery();
                        }

                        // An ID is added only after its insert succeeded. If a later insert
                        // throws, the delete loop is skipped, and the rows already inserted stay
                        // in the local table and are sent again on the next call.
                        ids_to_remove.Add(id);

                    }

                    // Remove each record  we have succesfully pushed:
                    foreach (var rec_id in ids_to_remove)
                    {
                        // Deletes one row per pushed ID on the same local connection.
                        const string deleteSql = "DELETE FROM Logs Where id = ?";
                        var parms = new object[] { rec_id };
                        var localParms = CreateSqlCeParameterArray(parms);
                        CreateSqlCeCommand(localConn, deleteSql, localParms).ExecuteNonQuery();
                    }

                }
            }
            catch (Exception)
            {
                // Ignore exceptions, just move on.
            }
            finally
            {
                // Runs whether the push finished or an exception was swallowed.
                CloseRemoteConnection(remoteConn);
                CloseLocalConnection(localConn);
            }
        }

        /// <summary>
        /// Replaces the local CampaignCategory table with the remote campaign_category rows. The
        /// clear and the inserts share one transaction that is committed only after the last
        /// insert.
        /// </summary>
        public void CopyCampaignCategoryData()
        {
            OdbcConnection homeAdminConn = null;
            OdbcConnection homeConn = null;
            SqlCeConnection mobileAdminConn = null;
            SqlCeConnection mobileConn = null;

            GetRemoteConnectionString();
            // Replacing the cache discards every cached lookup, so the price and ID methods query
            // the database again afterwards.
            m_tableCache = new CacheStore();

            try
            {

                // Open db connection...
                homeAdminConn = OpenNonSharedRemoteConnection();
                homeConn = OpenNonSharedRemoteConnection();
                // Non-shared connections keep this copy separate from the shared m_localConnection
                // used by the lookups.
                mobileAdminConn = OpenNonSharedLocalConnection();
                mobileConn = OpenNonSharedLocalConnection();

                // Clear local table, in a transaction committed after the last insert...
                SqlCeTransaction transaction = this.ClearLocalTableInTransaction("CampaignCategory", mobileAdminConn);

                // categories
                const string cmSql = @"SELECT 
                                    id, name, has_children 
                                FROM 
                                    campaign_category
                                ";
                // The local CampaignCategory table is already cleared here. If the remote read or
                // any insert fails, the transaction is not committed, so the table keeps its old
                // rows, and the wrapped exception reaches the caller. As in every other copy,
                // m_localLockObject is taken before m_remoteLockObject, and both are held for the
                // whole copy.
                lock (m_localLockObject)
                lock (m_remoteLockObject)
                {
                    // The remote read and the local inserts run together under both locks, so no
                    // other lookup or push can use the local database until the copy ends.
                    var cmCmd = new OdbcCommand(cmSql, homeAdminConn);
                    var cmReader = cmCmd.ExecuteReader();
                    while (cmReader.Read())
                    {
                        const string cmInsert = @"INSERT INTO CampaignCategory 
                                                ( id, name, has_children ) 
                                            VALUES 
                                                (?,?,?)";
                        // Columns are read by position: id, name, then has_children as a boolean.
                        var cmId = cmReader.GetInt32(0);
                        var cmName = cmReader.GetString(1);
                        var cmHasChildren = cmReader.GetBoolean(2);

                        var cmParams = new object[] { cmId, cmName, cmHasChildren };
                      
                        // This thread already holds m_localLockObject from the outer lock, so this
                        // re-entry succeeds at once.
                        lock (m_localLockObject)
                        {
                            var localCmParams = CreateSqlCeParameterArray(cmParams);
                            // Passing the transaction makes each insert part of the same unit as
                            // the clear, so nothing becomes visible until Commit.
                            CreateSqlCeCommand(mobileAdminConn, cmInsert, localCmParams, transaction).ExecuteNonQuery();
                        }

                    }
                }
                // Runs after both locks are released. An exception before this point leaves the
                // transaction uncommitted.
                transaction.Commit();
            }
            catch (Exception ex)
            {

                // The message says core data although this method copies campaign categories; the
                // original exception stays as the inner exception.
                throw new Exception("Error copying core data: " + GetFormattedExceptionInfo(ex), ex);
            }
            finally
            {

                // All four connections are closed here, including any that were opened before a
                // failure.
                CloseRemoteConnection(homeAdminConn);
                CloseRemoteConnection(homeConn);
                CloseLocalConnection(mobileAdminConn);
                CloseLocalConnection(mobileConn);
            }
        }
    }
}
