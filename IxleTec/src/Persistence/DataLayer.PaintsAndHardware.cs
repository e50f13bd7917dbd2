/*
 * Reads paint, glass insert, texture, sticking, panel and hardware options from the local SQL
 * Server Compact database and turns each row into a KeyValuePriceData or an ExtraHardware for the
 * caller. Every public method holds m_localLockObject for its whole run, so among these methods
 * only one thread at a time uses the shared m_localConnection and m_tableCache. Most lookups first
 * hash the SQL text plus the parameter values into a key and return what m_tableCache holds for
 * it. Only on a miss do they open the connection, run the query and store the rows they read. The
 * sticking, panel, glass side and single-hardware lookups skip the cache and query on every call,
 * and each query method closes the local connection in a finally block and rethrows any failure as
 * a new Exception wrapping the original.
 */
using System;
using System.Data.SqlServerCe;
namespace IxleTec.Persistence
{
	internal partial class DataLayer
	{
		#region Local Sql

		#region Paint

		#region GetPaints
		/// <summary>
		/// Returns the paints tied to familyId through FamilyPaintAssoc, ordered by name. Because
		/// the WHERE clause tests Family.ID, rows with no matching family drop out, so the left
		/// joins behave as inner joins and an unknown familyId gives an empty list.
		/// </summary>
		public System.Collections.ArrayList GetPaints(long familyId)
		{
            // Holding the lock across the cache check, the query and the cache store keeps another
            // caller from opening or closing the shared connection between those steps.
            lock(m_localLockObject)
            {

                // Created before the try, so the method returns an empty list rather than null
                // when no rows match.
                System.Collections.ArrayList paints = new System.Collections.ArrayList();
                try
                {
                    string sql = "SELECT Paint.ID, Paint.Name, Paint.Price, Paint.PriceOverride FROM Paint LEFT JOIN FamilyPaintAssoc ON FamilyPaintAssoc.PaintID = Paint.ID LEFT JOIN Family ON FamilyPaintAssoc.FamilyID=Family.ID WHERE Family.ID=? ORDER BY Paint.Name";

                    // The key is the string hash of the SQL text with the ID appended; for example
                    // familyId 12 hashes the query followed by "12". Each method uses different
                    // SQL text, so the same ID gives different keys in different methods.
                    string cacheKey = (sql + familyId).GetHashCode().ToString();

                    if (m_tableCache.Exists(cacheKey))
                    {
                        // On a hit the stored list is returned and the database is not queried.
                        paints = (System.Collections.ArrayList)m_tableCache.Retrieve(cacheKey);
                    }
                    else
                    {

                        //Open a connection to the local db
                        this.OpenLocalConnection();

                        //Create the sql command
                        SqlCeParameter[] parameters = this.CreateSqlCeParameterArray(new object[] { familyId });
                        // The parameter array follows the order of the ? placeholders in the SQL,
                        // and the command runs on m_localConnection, which OpenLocalConnection has
                        // just opened.
                        SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();

                        while (reader.Read())
                        {
                            // Reader indexes follow the SELECT list: 1 is Name, 0 is ID, 2 is
                            // Price and 3 is PriceOverride, so the name goes first to the
                            // constructor, then the ID, the price and the override.
                            UserControls.KeyValuePriceData pd = new IxleTec.UserControls.KeyValuePriceData(reader.GetString(1), reader.GetInt64(0), reader.GetDecimal(2), reader.GetDecimal(3));
                            paints.Add(pd);
                        }

                        // The list is stored only after the reader loop ends, so a query that
                        // throws partway caches nothing and the next call queries again.
                        m_tableCache.Add(cacheKey, paints);

                    }
                }
                catch (Exception ex)
                {
                    // Any failure, such as a typed getter meeting a NULL column or a cast of a
                    // cached value, is rethrown with this message prefix and the formatted
                    // details, keeping the original as the inner exception.
                    throw new Exception("Error retrieving paint data: " + this.GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    // Runs on cache hits as well as misses, so CloseLocalConnection is called even
                    // when the connection was not opened in this call.
                    this.CloseLocalConnection();
                }

                return paints;

            }
		}
		#endregion

		#region GetPaintIdFromName
		/// <summary>
		/// Looks up a paint ID by exact name. Returns 0 when no paint has the name; if several rows
		/// match, the loop keeps the ID of the last row read.
		/// </summary>
		public long GetPaintIdFromName(string paintName)
		{
            lock(m_localLockObject)
            {

                // 0 means no match, since only a returned row overwrites it.
                long returnValue = 0;
                try
                {
                    string sql = "SELECT Paint.ID FROM Paint WHERE Paint.Name=?";

                    string cacheKey = (sql + paintName).GetHashCode().ToString();

                    if (m_tableCache.Exists(cacheKey))
                    {
                        // The cached entry is stored as an object, so Convert.ToInt64 turns it
                        // back into a long.
                        returnValue = System.Convert.ToInt64(m_tableCache.Retrieve(cacheKey));
                    }
                    else
                    {

                        //Open a connection to the local db
                        this.OpenLocalConnection();

                        //Create the sql command
                        SqlCeParameter[] parameters = this.CreateSqlCeParameterArray(new object[] { paintName });
                        SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();

                        while (reader.Read())
                        {
                            returnValue = reader.GetInt64(0);
                        }

                        // The result is cached even when it is 0, so a name with no paint keeps
                        // returning 0 from the cache without another query.
                        m_tableCache.Add(cacheKey, returnValue);

                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error retrieving paint ID: " + this.GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    this.CloseLocalConnection();
                }

                return returnValue;
            }
		}
		#endregion

		#region GetSecondPaints
		/// <summary>
		/// Same shape as GetPaints, but the third column read into the price slot is
		/// SecondPaintPriceUpcharge, and the filter tests FamilyPaintAssoc.FamilyID directly
		/// without joining Family.
		/// </summary>
		public System.Collections.ArrayList GetSecondPaints(long familyId)
		{
            lock(m_localLockObject)
            {

                System.Collections.ArrayList paints = new System.Collections.ArrayList();
                try
                {
                    string sql = "SELECT Paint.ID, Paint.Name, Paint.SecondPaintPriceUpcharge, Paint.PriceOverride FROM Paint LEFT JOIN FamilyPaintAssoc ON FamilyPaintAssoc.PaintID = Paint.ID WHERE FamilyPaintAssoc.FamilyID=? ORDER BY Paint.Name";


                    // The SQL text differs from GetPaints, so the same familyId gives a separate
                    // cache entry here.
                    string cacheKey = (sql + familyId).GetHashCode().ToString();

                    if (m_tableCache.Exists(cacheKey))
                    {
                        paints = (System.Collections.ArrayList)m_tableCache.Retrieve(cacheKey);
                    }
                    else
                    {

                        //Open a connection to the local db
                        this.OpenLocalConnection();

                        //Create the sql command
                        SqlCeParameter[] parameters = this.CreateSqlCeParameterArray(new object[] { familyId });
                        SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();

                        while (reader.Read())
                        {
                            UserControls.KeyValuePriceData pd = new IxleTec.UserControls.KeyValuePriceData(reader.GetString(1), reader.GetInt64(0), reader.GetDecimal(2), reader.GetDecimal(3));
                            paints.Add(pd);
                        }

                        m_tableCache.Add(cacheKey, paints);

                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error retrieving paint data: " + this.GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    this.CloseLocalConnection();
                }

                return paints;
            }
		}
		#endregion

		#endregion

		#region GetGlassInserts
		/// <summary>
		/// Returns the glass inserts linked to styleId through StyleInsertAssoc, ordered by name,
		/// cached by the SQL text plus styleId.
		/// </summary>
		public System.Collections.ArrayList GetGlassInserts(long styleId)
		{
            lock(m_localLockObject)
            {

                System.Collections.ArrayList glassInserts = new System.Collections.ArrayList();
                try
                {

                    lock (m_localLockObject)
                    {
                        string sql = "SELECT GlassInsert.ID, GlassInsert.Name, GlassInsert.Price FROM GlassInsert LEFT JOIN StyleInsertAssoc ON StyleInsertAssoc.InsertID = GlassInsert.ID WHERE StyleInsertAssoc.StyleID=? ORDER BY GlassInsert.Name";


                        string cacheKey = (sql + styleId).GetHashCode().ToString();

                        if (m_tableCache.Exists(cacheKey))
                        {
                            glassInserts = (System.Collections.ArrayList)m_tableCache.Retrieve(cacheKey);
                        }
                        else
                        {

                            //Open a connection to the local db
                            this.OpenLocalConnection();

                            //Create the sql command
                            SqlCeParameter[] parameters = this.CreateSqlCeParameterArray(new object[] { styleId });
                            SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();

                            while (reader.Read())
                            {

                                // Only one price column is selected, so Price fills both decimal
                                // arguments.
                                UserControls.KeyValuePriceData gi = new IxleTec.UserControls.KeyValuePriceData(reader.GetString(1), reader.GetInt64(0), reader.GetDecimal(2), reader.GetDecimal(2));
                                glassInserts.Add(gi);
                            }

                            m_tableCache.Add(cacheKey, glassInserts);

                        }
                    }

                }
                catch (Exception ex)
                {
                    throw new Exception("Error retrieving glass insert data: " + this.GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    this.CloseLocalConnection();
                }

                return glassInserts;

            }
		}
		#endregion

		#region GetTextures
		/// <summary>
		/// Returns textures linked both to styleId through StyleTextureAssoc and to paintId through
		/// PaintTextureAssoc; a texture missing either link is filtered out by the WHERE clause,
		/// which turns both left joins into inner joins.
		/// </summary>
		public System.Collections.ArrayList GetTextures(long styleId, long paintId)
		{
            lock(m_localLockObject)
            {

                System.Collections.ArrayList textures = new System.Collections.ArrayList();
                try
                {
                    string sql = "SELECT " +
                        "Texture.ID, " +
                        "Texture.Name " +
                            "FROM Texture " +
                            "LEFT JOIN StyleTextureAssoc " +
                            "ON StyleTextureAssoc.TextureID = Texture.ID " +
                            "LEFT JOIN PaintTextureAssoc " +
                            "ON PaintTextureAssoc.TextureID = Texture.ID " +
                            "WHERE StyleTextureAssoc.StyleID=? " +
                            "AND PaintTextureAssoc.PaintID=? " +
                            "ORDER BY Texture.Name";


                    // The two IDs are appended in parameter order, styleId first, each after a "|"
                    // as in the other cache keys. For example, styleId 4 and paintId 7 hash the SQL
                    // followed by "|4|7".
                    string cacheKey = (sql + "|" + styleId + "|" + paintId);
                    cacheKey = cacheKey.GetHashCode().ToString();

                    if (m_tableCache.Exists(cacheKey))
                    {
                        textures = (System.Collections.ArrayList)m_tableCache.Retrieve(cacheKey);
                    }
                    else
                    {

                        //Open a connection to the local db
                        this.OpenLocalConnection();

                        //Create the sql command
                        SqlCeParameter[] parameters = this.CreateSqlCeParameterArray(new object[] { styleId, paintId });
                        SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();

                        while (reader.Read())
                        {
                            // Textures carry no price here, so both price arguments are 0.
                            UserControls.KeyValuePriceData texture = new IxleTec.UserControls.KeyValuePriceData(reader.GetString(1), reader.GetInt64(0), 0M, 0M);
                            textures.Add(texture);
                        }

                        m_tableCache.Add(cacheKey, textures);

                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error retrieving texture data: " + this.GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    this.CloseLocalConnection();
                }

                return textures;

            }
		}
		#endregion

		#region GetStickings
		/// <summary>
		/// Returns the stickings linked to styleId through StyleStickingAssoc, ordered by name.
		/// There is no cache check, so the table is queried on every call.
		/// </summary>
		public System.Collections.ArrayList GetStickings(long styleId)
		{
            lock(m_localLockObject)
            {

                System.Collections.ArrayList stickings = new System.Collections.ArrayList();
                try
                {
                    // The connection opens before the SQL is built, since there is no cache hit
                    // that could skip it.
                    this.OpenLocalConnection();

                    string sql = "SELECT Sticking.ID, Sticking.Name, Sticking.Price FROM Sticking LEFT JOIN StyleStickingAssoc ON StyleStickingAssoc.StickingID = Sticking.ID WHERE StyleStickingAssoc.StyleID=? ORDER BY Sticking.Name";
                    SqlCeParameter[] parameters = this.CreateSqlCeParameterArray(new object[] { styleId });
                    SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();

                    while (reader.Read())
                    {
                        // Only one price column is selected, so Price fills both decimal
                        // arguments.
                        UserControls.KeyValuePriceData sticking = new IxleTec.UserControls.KeyValuePriceData(reader.GetString(1), reader.GetInt64(0), reader.GetDecimal(2), reader.GetDecimal(2));
                        stickings.Add(sticking);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error retrieving sticking data: " + this.GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    this.CloseLocalConnection();
                }

                return stickings;

            }
		}
		#endregion

		#region GetPanels
		/// <summary>
		/// Returns the panels linked to styleId through StylePanelAssoc, ordered by name, querying
		/// on every call without the cache and passing Price for both decimal arguments.
		/// </summary>
		public System.Collections.ArrayList GetPanels(long styleId)
		{
            lock(m_localLockObject)
            {

                System.Collections.ArrayList panels = new System.Collections.ArrayList();
                try
                {
                    this.OpenLocalConnection();

                    string sql = "SELECT Panel.ID, Panel.Name, Panel.Price FROM Panel LEFT JOIN StylePanelAssoc ON StylePanelAssoc.PanelID = Panel.ID WHERE StylePanelAssoc.StyleID=? ORDER BY Panel.Name";
                    SqlCeParameter[] parameters = this.CreateSqlCeParameterArray(new object[] { styleId });
                    SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();

                    while (reader.Read())
                    {
                        UserControls.KeyValuePriceData panel = new IxleTec.UserControls.KeyValuePriceData(reader.GetString(1), reader.GetInt64(0), reader.GetDecimal(2), reader.GetDecimal(2));
                        panels.Add(panel);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error retrieving Panel data: " + this.GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    this.CloseLocalConnection();
                }

                return panels;

            }
		}
		#endregion

		#region GlassHasSide
		/// <summary>
		/// Returns false when no GlassInsert row has the ID or its HasSide value is NULL. Otherwise
		/// Convert.ToBoolean turns the stored value into a bool, so a bit value of 1 or any nonzero
		/// number reads as true. Only the first row is read.
		/// </summary>
		public bool GlassHasSide(long glassInsertID)
		{
            lock(m_localLockObject)
            {

                bool hasSide = false;
                try
                {
                    this.OpenLocalConnection();

                    string sql = "SELECT HasSide FROM GlassInsert WHERE ID=?";
                    SqlCeParameter[] parameters = this.CreateSqlCeParameterArray(new object[] { glassInsertID });
                    SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();

                    if (reader.Read())
                    {
                        if (!reader.IsDBNull(0))
                        {
                            hasSide = System.Convert.ToBoolean(reader.GetValue(0));
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error getting glass side data: " + this.GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    this.CloseLocalConnection();
                }

                return hasSide;

            }
		}
		#endregion

		#region Hardware

		#region GetHardwareTypes
		/// <summary>
		/// Returns the hardware types assigned to systemID through SystemHardwareTypeAssoc, ordered
		/// by their Sort column rather than by name, cached by the SQL text plus systemID.
		/// </summary>
		public System.Collections.ArrayList GetHardwareTypes(long systemID)
		{
            lock(m_localLockObject)
            {

                System.Collections.ArrayList hardwareTypes = new System.Collections.ArrayList();
                try
                {
                    string sql = "SELECT HardwareType.ID, HardwareType.Name, HardwareType.Sort FROM HardwareType LEFT JOIN SystemHardwareTypeAssoc ON HardwareType.ID = SystemHardwareTypeAssoc.HardwareTypeID WHERE SystemHardwareTypeAssoc.SystemID=? ORDER BY HardwareType.Sort";

                    string cacheKey = (sql + systemID).GetHashCode().ToString();

                    if (m_tableCache.Exists(cacheKey))
                    {
                        hardwareTypes = (System.Collections.ArrayList)m_tableCache.Retrieve(cacheKey);
                    }
                    else
                    {

                        //Open a connection to the local db
                        this.OpenLocalConnection();

                        //Create the sql command
                        SqlCeParameter[] parameters = this.CreateSqlCeParameterArray(new object[] { systemID });
                        SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();

                        while (reader.Read())
                        {
                            // Types carry no price here, so both price arguments are 0.
                            UserControls.KeyValuePriceData ht = new IxleTec.UserControls.KeyValuePriceData(reader.GetString(1), reader.GetInt64(0), 0M, 0M);
                            hardwareTypes.Add(ht);
                        }

                        m_tableCache.Add(cacheKey, hardwareTypes);

                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error retrieving hardware type data: " + this.GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    this.CloseLocalConnection();
                }

                return hardwareTypes;

            }
		}
		#endregion

		#region GetMainHardware
		/// <summary>
		/// Returns main hardware (HardwareType.IsMainHardware=1) whose type is assigned to
		/// doorSystem, ordered by type Sort and then hardware Sort. When isEntry is true the query
		/// also keeps only rows whose Hardware.TypeID is 9.
		/// </summary>
		public System.Collections.ArrayList GetMainHardware(long doorSystem, bool isEntry)
		{
            lock(m_localLockObject)
            {

                System.Collections.ArrayList hardware = new System.Collections.ArrayList();
                try
                {
                    string sql = null;
                    if (!isEntry)
                    {
                        sql = "SELECT Hardware.ID, Hardware.Name, Hardware.Price, Hardware.PriceOverride FROM Hardware LEFT JOIN HardwareType ON Hardware.TypeID = HardwareType.ID LEFT JOIN SystemHardwareTypeAssoc ON HardwareType.ID = SystemHardwareTypeAssoc.HardwareTypeID WHERE HardwareType.IsMainHardware=1 AND SystemHardwareTypeAssoc.SystemID=? ORDER BY HardwareType.Sort, Hardware.Sort";
                    }
                    else
                    {
                        sql = "SELECT Hardware.ID, Hardware.Name, Hardware.Price, Hardware.PriceOverride FROM Hardware LEFT JOIN HardwareType ON Hardware.TypeID = HardwareType.ID LEFT JOIN SystemHardwareTypeAssoc ON HardwareType.ID = SystemHardwareTypeAssoc.HardwareTypeID WHERE Hardware.TypeID=9 AND HardwareType.IsMainHardware=1 AND SystemHardwareTypeAssoc.SystemID=? ORDER BY HardwareType.Sort, Hardware.Sort";
                    }

                    string entry = (isEntry) ? "true" : "false";

                    // The key appends doorSystem and then "true" or "false"; for example
                    // doorSystem 3 with isEntry true hashes the entry query followed by "3true".
                    // The two branches also differ in SQL text, so their entries stay separate.
                    string cacheKey = (sql + doorSystem + entry);
                    cacheKey = cacheKey.GetHashCode().ToString();

                    if (m_tableCache.Exists(cacheKey))
                    {
                        hardware = (System.Collections.ArrayList)m_tableCache.Retrieve(cacheKey);
                    }
                    else
                    {
                        //Open a connection to the local db
                        this.OpenLocalConnection();

                        //Create the sql command
                        SqlCeParameter[] parameters = this.CreateSqlCeParameterArray(new object[] { doorSystem });
                        // Only doorSystem is bound; the TypeID filter of the entry query is
                        // written into the SQL text itself.
                        SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();

                        while (reader.Read())
                        {
                            UserControls.KeyValuePriceData h = new IxleTec.UserControls.KeyValuePriceData(reader.GetString(1), reader.GetInt64(0), reader.GetDecimal(2), reader.GetDecimal(3));
                            hardware.Add(h);
                        }

                        m_tableCache.Add(cacheKey, hardware);

                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error retrieving hardware data: " + this.GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    this.CloseLocalConnection();
                }

                return hardware;

            }
		}
		#endregion

		#region GetHardware
		/// <summary>
		/// Returns every Hardware row with the given TypeID in Sort order, with no system filter,
		/// cached by the SQL text plus the type value.
		/// </summary>
		public System.Collections.ArrayList GetHardware(int type)
		{
            lock(m_localLockObject)
            {

                System.Collections.ArrayList hardware = new System.Collections.ArrayList();
                try
                {
                    string sql = "SELECT ID, Name, Price, PriceOverride FROM Hardware WHERE TypeID=? ORDER BY Sort";
                    string cacheKey = (sql + type).GetHashCode().ToString();

                    if (m_tableCache.Exists(cacheKey))
                    {
                        hardware = (System.Collections.ArrayList)m_tableCache.Retrieve(cacheKey);
                    }
                    else
                    {
                        //Open a connection to the local db
                        this.OpenLocalConnection();

                        //Create the sql command
                        SqlCeParameter[] parameters = this.CreateSqlCeParameterArray(new object[] { type });
                        SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();

                        while (reader.Read())
                        {
                            UserControls.KeyValuePriceData h = new IxleTec.UserControls.KeyValuePriceData(reader.GetString(1), reader.GetInt64(0), reader.GetDecimal(2), reader.GetDecimal(3));
                            hardware.Add(h);
                        }

                        m_tableCache.Add(cacheKey, hardware);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error retrieving hardware data: " + this.GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    this.CloseLocalConnection();
                }

                return hardware;
            }
		}
		#endregion

		#region GetMatchingHingeHardware
		/// <summary>
		/// Finds the hinge that matches a hardware finish in three queries on one open connection:
		/// it maps finishID to a matching finish ID, reads that finish's name and price, then looks
		/// up a hinge of the right type and size offered in that finish. Returns null when finishID
		/// is 0 or when the final hinge query finds no row.
		/// </summary>
		public IxleTec.Models.ExtraHardware GetMatchingHingeHardware(string system, long finishID, double size)
		{
            lock(m_localLockObject)
            {

                IxleTec.Models.ExtraHardware extraHardware = null;

                // This return comes before the try block, so no connection is opened or closed for
                // a zero finish.
                if (finishID == 0)
                {
                    return null;
                }

                // Type 4 is used unless the system name contains "Prehung", a case-sensitive
                // match, which selects type 30. The same test below picks which matching column to
                // read.
                int typeId = 4;
                if (system.Contains("Prehung"))
                {
                    typeId = 30;
                }

                try
                {
                    this.OpenLocalConnection();

                    string name = null;
                    decimal price = 0;

                    string sql = "";
                    Int64 matchingFinishID = 0;

                    //Get the Matching Hinge Finish ID
                    if (system.Contains("Prehung"))
                    {
                        // Prehung systems map the finish through AdditionalMatchingID, all others
                        // through MatchingID.
                        sql = @"SELECT 
                                    HardwareFinish.AdditionalMatchingID 
                                FROM 
                                    HardwareFinish 
                                WHERE 
                                    HardwareFinish.ID=?";
                    }
                    else
                    {
                        sql = @"SELECT 
                                    HardwareFinish.MatchingID 
                                FROM 
                                    HardwareFinish 
                                WHERE 
                                    HardwareFinish.ID=?";
                    }

                    SqlCeParameter[] parameters = this.CreateSqlCeParameterArray(new object[] { finishID });
                    SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();

                    // If no finish row exists, matchingFinishID stays 0 and the later queries run
                    // with 0. A NULL in the column makes GetInt64 throw, which surfaces as the
                    // wrapped exception.
                    if (reader.Read())
                    {
                        matchingFinishID = reader.GetInt64(0);
                    }


                    //Get Hardware Finish Name
                    sql = @"SELECT 
                                HardwareFinish.Name, 
                                HardwareFinish.Price 
                            FROM 
                                HardwareFinish 
                            WHERE 
                                HardwareFinish.ID=?";

                    // The name and price read here belong to the matching finish, not to the
                    // finishID passed in. They stay null and 0 when no row is found.
                    parameters = this.CreateSqlCeParameterArray(new object[] { matchingFinishID });
                    reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();
                    if (reader.Read())
                    {
                        name = reader.GetString(0);
                        price = reader.GetDecimal(1);
                    }

                    //Get the Hardware from the database

                    sql = @"SELECT 
                                Hardware.Name, 
                                Hardware.ID, 
                                HardwareType.Name, 
                                Hardware.Price, 
                                Hardware.PriceOverride 
                            FROM 
                                Hardware 
                            LEFT JOIN HardwareType ON 
                                HardwareType.ID = Hardware.TypeID 
                            LEFT JOIN HardwareFinishAssoc ON 
                                Hardware.ID=HardwareFinishAssoc.HardwareID 
                            LEFT JOIN HardwareFinish ON 
                                HardwareFinish.ID=HardwareFinishAssoc.HardwareFinishID 
                            WHERE 
                                Hardware.TypeID=? AND 
                                Hardware.Size=? AND 
                                HardwareFinish.ID=?";

                    // Values are bound in placeholder order: hinge type, size, then the matching
                    // finish ID, which must be linked to the hardware through HardwareFinishAssoc.
                    parameters = this.CreateSqlCeParameterArray(new object[] { typeId, size, matchingFinishID });
                    reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();
                    // Only the first matching hinge row is used.
                    if (reader.Read())
                    {
                        string hingeName = reader.GetString(0);
                        long id = reader.GetInt64(1);
                        string hingeType = reader.GetString(2);
                        decimal thePrice = reader.GetDecimal(3);
                        decimal priceOverride = reader.GetDecimal(4);

                        // A positive PriceOverride replaces Price; for example Price 40 with
                        // PriceOverride 35 gives 35, while an override of 0 keeps 40.
                        decimal actualPrice = ActualPrice(thePrice, priceOverride);

                        // The display name joins the hinge name and the matching finish's name, as
                        // in Hinge(Brass). The caller's finishID is stored next to the matching
                        // finish's name and price.
                        extraHardware = new IxleTec.Models.ExtraHardware(HardwareFormattedName(name, hingeName), hingeName, id, hingeType, actualPrice, name, finishID, price, "", 0L, 0M, 0, 0L, "", true);
                    }


                }
                catch (Exception ex)
                {
                    throw new Exception("Error retrieving hardware data: " + this.GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    this.CloseLocalConnection();
                }

                return extraHardware;

            }
		}
		#endregion

		#region GetMatchingDummyHandle
		/// <summary>
		/// Takes the lock like the other lookups and returns null at once, without opening the
		/// connection, when either ID is 0.
		/// </summary>
		public IxleTec.Models.ExtraHardware GetMatchingDummyHandle(long hardwareID, long hardwareFinishID)
		{
            lock(m_localLockObject)
            {

                IxleTec.Models.ExtraHardware extraHardware = null;

                if (hardwareID == 0 || hardwareFinishID == 0)
                {
                    return null;
                }

                try
                {
                    this.OpenLocalConnection();

                    //Get Hardware Finish Name
                    string sql = "SELECT HardwareFinish.Name, HardwareFinish.Price FROM HardwareFinish WHERE HardwareFinish.ID=?";
                    SqlCeParameter[] parameters = this.CreateSqlCeParameterArray(new object[] { hardwareFinishID });
                    SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();
                    if (reader.Read())
                    {
                        string name = reader.GetString(0);
                        decimal finishPrice = reader.GetDecimal(1);
                    }


                    //Get the Hardware from the database
                    int functionId = 4;

                    sql = "SELECT Hardware.Name, Hardware.Price, Hardware.PriceOverride, HardwareFunctionAssoc.Price, HardwareFunctionAssoc.PriceOverride FROM Hardware LEFT JOIN HardwareFunctionAssoc ON Hardware.ID=HardwareFunctionAssoc.HardwareID WHERE HardwareFunctionAssoc.HardwareID=? AND HardwareFunctionAssoc.HardwareFunctionID=?";
                    parameters = this.CreateSqlCeParameterArray(new object[] { hardwareID, functionId });
                    reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();
                    if (reader.Read())
                    {
                        decimal actualPrice = reader.GetDecimal(1);
                        decimal priceOverride = reader.GetDecimal(2);

                        // total price override
                        if (priceOverride != 0.0M)
                        {
                            actualPrice = priceOverride;
                        }
                        // add function price if there is no function price override
                        decimal additionalPrice = reader.GetDecimal(3);
                        decimal functionPriceOverride = reader.GetDecimal(4);
                        if (functionPriceOverride != 0.0M)
                        {
                            actualPrice = actualPrice + functionPriceOverride;
                        }
                        else
                        {
                            actualPrice = actualPrice + additionalPrice;
                        }
                    }

                }
                catch (Exception ex)
                {
                    throw new Exception("Error retrieving hardware data: " + this.GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    this.CloseLocalConnection();
                }

                return extraHardware;

            }
		}
		#endregion

		#region GetStandardHingeHardware
		/// <summary>
		/// Looks up a hinge by type, by a name built from the size and by the size itself, and
		/// pairs it with a fixed finish.
		/// </summary>
		public IxleTec.Models.ExtraHardware GetStandardHingeHardware(string system, long finishID, double size)
		{
            lock(m_localLockObject)
            {

                IxleTec.Models.ExtraHardware extraHardware = null;

                int typeId = 4;
                // The finishID argument is replaced here before any use, so the finish read below
                // and stored on the result is always this fixed ID, whatever the caller passes.
                finishID = 87;
                if (system.Contains("Prehung"))
                {
                    typeId = 30;
                }

                try
                {
                    this.OpenLocalConnection();

                    string name = null;
                    decimal price = 0;

                    //Get Hardware Finish Name
                    string sql = @"SELECT 
                                            HardwareFinish.Name, 
                                            HardwareFinish.Price 
                                            FROM HardwareFinish 
                                        WHERE 
                                            HardwareFinish.ID=?";

                    // Reads the fixed finish's name and price; both stay null and 0 if the row is
                    // missing.
                    SqlCeParameter[] parameters = this.CreateSqlCeParameterArray(new object[] { finishID });
                    SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();
                    if (reader.Read())
                    {
                        name = reader.GetString(0);
                        price = reader.GetDecimal(1);
                    }

                    // The built name must equal Hardware.Name exactly. For example size 3.5 gives
                    // 3.5" Hinge for type 30 and 3.5" Standard Hinge otherwise. size.ToString()
                    // follows the current culture, so the decimal separator in the name comes from
                    // it.
                    string hingeName = "";

                    if (typeId == 30)
                    {
                        hingeName = size.ToString() + "\" Hinge";
                    }
                    else
                    {
                        hingeName = size.ToString() + "\" Standard Hinge";
                    }


                    //Get the Hardware from the database
                    sql = @"SELECT 
                                    Hardware.Name, 
                                    Hardware.ID, 
                                    HardwareType.Name, 
                                    Hardware.Price, 
                                    Hardware.PriceOverride 
                                FROM Hardware 
                                LEFT JOIN HardwareType ON 
                                    HardwareType.ID = Hardware.TypeID 
                                WHERE 
                                    Hardware.TypeID=? AND 
                                    Hardware.Name=? AND 
                                    Hardware.Size=?";
                    // Values are bound in placeholder order: type, built name, then size.
                    parameters = this.CreateSqlCeParameterArray(new object[] { typeId, hingeName, size });
                    reader = this.CreateSqlCeCommand(m_localConnection, sql, parameters).ExecuteReader();
                    if (reader.Read())
                    {
                        string theName = reader.GetString(0);
                        Int64 id = reader.GetInt64(1);
                        string hingeType = reader.GetString(2);
                        decimal thePrice = reader.GetDecimal(3);
                        decimal priceOverride = reader.GetDecimal(4);

                        // A positive PriceOverride replaces Price, as in GetMatchingHingeHardware.
                        decimal actualPrice = ActualPrice(thePrice, priceOverride);

                        // Built with the same trailing arguments as the matching hinge result, but
                        // with the fixed finish's name, ID and price.
                        extraHardware = new IxleTec.Models.ExtraHardware(HardwareFormattedName(name, theName), theName, id, hingeType, actualPrice, name, finishID, price, "", 0L, 0M, 0, 0L, "", true);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error retrieving hardware data: " + this.GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    this.CloseLocalConnection();
                }

                return extraHardware;

            }
		}
		#endregion

		#endregion

		#endregion

		#region Helper Functions

		#region ActualPrice
		/// <summary>
		/// Returns priceOverride when it is above zero, otherwise price. For example (120, 95)
		/// gives 95, while (120, 0) or a negative override gives 120.
		/// </summary>
		private static decimal ActualPrice(decimal price, decimal priceOverride)
		{
			if (priceOverride > 0M)
			{
				price = priceOverride;
			}

			return price;
		}
		#endregion

		#region HardwareFormattedName
		/// <summary>
		/// Appends the finish name in parentheses with no space before them; hardware "Hinge" with
		/// finish "Brass" gives "Hinge(Brass)", and a null finish name gives "Hinge()".
		/// </summary>
		private static string HardwareFormattedName(string finishName, string hardwareName)
		{
			return hardwareName + "(" + finishName + ")";
		}
		#endregion

		#endregion
	}
}
