/*
 * Reads job and option data from a remote ODBC database, refreshes the local tables, and answers
 * lookup queries against a local SQL Server CE database. Remote reads hold m_remoteLockObject and
 * open a background connection that a finally block closes. Local lookups hold m_localLockObject,
 * open the shared m_localConnection and close it in finally. Most lookups hash the query text and
 * arguments into a key and keep the result in m_tableCache. ClearLocalTableInTransaction replaces
 * that cache whenever a table is emptied, so any lookup cached before a refresh is read again
 * afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Data.Odbc;
using System.Drawing;
using System.Web;
using IxleTec.Models;
using IxleTec.UserControls;
using IxleTec.Entities;
using OdbcParameter = System.Data.Odbc.OdbcParameter;


namespace IxleTec.Persistence
{
    partial class DataLayer
    {
        #region Real-time Data Functions


        /// <summary>
        /// Builds one Job per qualifying remote job for the current user's store, with one
        /// placeholder Door per undeleted door row. A missing user yields an empty list. There is
        /// no catch, so any query or read error reaches the caller unwrapped, after the finally
        /// block has closed the background connection.
        /// </summary>
        public ArrayList GetAvailableJobsToDownload(bool syncMode)
        {
            ArrayList resultJobs = new ArrayList();

            // Only one remote read runs at a time, because every remote function here takes this
            // same lock before opening its connection.
            lock (m_remoteLockObject)
            {
                try
                {

                    OdbcConnection backgroundConnection = OpenBackgroundConnection();
                    // The user is looked up on the same background connection, so that lookup also
                    // runs inside the lock and before the finally block closes the connection.
                    User user = this.GetUser(ConfigSettings.UserName, backgroundConnection);

                    // if our user is null then there's nothing else to do here
                    if (user == null)
                        return resultJobs;

                    // The WHERE test on date.dat_start drops any job with no matching date row,
                    // because a NULL start date never compares greater. That makes the second LEFT
                    // JOIN act like an inner join. Jobs also need one of the listed status IDs, a
                    // sales status other than 4, and a start date within the last six months.
                    // COUNT(door.dor_id) ignores the NULLs from the door join, so a job with no
                    // undeleted doors reports 0.
                    string sqlQuery = @"SELECT 
                                    job.job_id, 
                                    job.job_number, 
                                    job.job_customer_first_name, 
                                    job.job_customer_last_name, 
                                    job.job_customer_address, 
                                    job.job_customer_city, 
                                    job.job_customer_state, 
                                    job.job_customer_zip, 
                                    job.job_customer_phone, 
                                    COUNT(door.dor_id) AS doorQuantity,
                                    date.dat_start 
                                FROM job
                                LEFT OUTER JOIN door ON 
                                    job.job_id = door.dor_job_id AND 
                                    door.dor_is_deleted=0
                                LEFT OUTER JOIN date ON
									job.job_id = date.dat_job_id AND
                                    date.dat_dtt_id=1
                                WHERE
                                    job.job_store_id=? AND 
                                    (
                                        job.job_status_id=1 OR
                                        job.job_status_id=2 OR
                                        job.job_status_id=8 OR
                                        job.job_status_id=9 OR
                                        job.job_status_id=10
                                    ) AND 
                                    job.job_sales_status_id != 4 AND
                                    job.job_is_deleted=0 AND
                                    date.dat_start > DATE_SUB(CURDATE(), INTERVAL 6 MONTH)
                                GROUP BY job.job_id;";

                    long storeID = user.StoreID;

                    // The store ID fills the single ? placeholder, which is the job_store_id
                    // filter.
                    OdbcParameter[] queryParams = CreateOdbcParameterArray(new object[] { storeID });

                    OdbcDataReader reader = CreateOdbcCommand(backgroundConnection, sqlQuery, queryParams).ExecuteReader();

                    while (reader.Read())
                    {
                        Job thisJob = new Job();
                        thisJob.Id = reader.GetInt32(0);
                        // GetString throws on a NULL column, so a job whose PO number or any
                        // customer field is NULL stops the whole read.
                        thisJob.PoNumber = reader.GetString(1);
                        thisJob.CustomerFirstName = reader.GetString(2);
                        thisJob.CustomerLastName = reader.GetString(3);
                        thisJob.CustomerAddress = reader.GetString(4);
                        thisJob.CustomerCity = reader.GetString(5);
                        thisJob.CustomerState = reader.GetString(6);
                        thisJob.CustomerZip = reader.GetString(7);
                        thisJob.CustomerPhone = reader.GetString(8);

                        int doorQuantity = reader.GetInt32(9);

                        // The start date is optional on the Job; it is only copied when the column
                        // is not NULL.
                        if (!(reader.IsDBNull(10)))
                            thisJob.DateCreated = reader.GetDateTime(10);

                        // The doors are empty placeholders that only carry the count. For example,
                        // a doorQuantity of 3 adds three new Door(thisJob) objects to
                        // thisJob.Doors, and 0 leaves the list empty.
                        for (int count = 0; count < doorQuantity; count++)
                        {
                            Door thisDoor = new Door(thisJob);
                            thisJob.Doors.Add(thisDoor);
                        }

                        resultJobs.Add(thisJob);
                    }

                    return resultJobs;
                }
                finally
                {
                    this.CloseBackgroundConnection();
                }
            }
        }

        /// <summary>
        /// Returns every coo_value string for one option type at one milling center, in whatever
        /// order the database returns them. The result is not cached, so each call queries the
        /// remote database. If nothing matches, the list is empty.
        /// </summary>
        public ArrayList GetOptionsOfType(PersistenceTypes type, long millingCenterID)
        {
            ArrayList list = new ArrayList();
            lock (m_remoteLockObject)
            {
                try
                {
                    OdbcConnection backgroundConnection = OpenBackgroundConnection();
                    string sqlQuery = "SELECT coo_value FROM config_option WHERE coo_type_id=? AND coo_milling_center_id=?";

                    // The enum's integer value is the type ID, and the parameter order follows the
                    // two ? placeholders.
                    OdbcParameter[] queryParams = CreateOdbcParameterArray(
                        new object[] { (int)type, millingCenterID });

                    OdbcDataReader reader = CreateOdbcCommand(backgroundConnection, sqlQuery, queryParams).ExecuteReader();

                    while (reader.Read())
                        list.Add(reader.GetString(0));

                    return list;
                }
                catch (Exception e)
                {
                    // The original exception is kept as InnerException, and its formatted details
                    // are added to the message.
                    throw new Exception("Error getting option information: " + GetFormattedExceptionInfo(e), e);
                }
                finally
                {
                    this.CloseBackgroundConnection();
                }
            }
        }


        #endregion

        /************************************************************************************

        Data Mgmt functions called at the same time to copy all data in the background
        Remote functions: these functions make connections to the remote MySQL and return
        data from it.  Currently they are implemented with pretty basic locks to keep
        the DB from crashing with multiple connections at once.  When the need arises, we
        might want to come up with a better synch engine if we have two processes that all
        need to run in the background and depend on the the remote DB.
        
        Local functions:  these functions query local SQL Server CE.  They are
        separated out because they are mainly to be called after the remote functions return
        data to the local server and they won't cause a conflict/deadlock when accessing the
        DB at the same time

        ************************************************************************************/
        #region Management Functions

        public void UpdateLocalTables()
        {
            // Each copy runs in sequence on the calling thread, and this method takes no lock of
            // its own. An exception from any step stops every later step, so the tables copied
            // before it keep their new data and the rest keep their old data.
            this.CopyDealerData();
            this.CopyStoreData();
            this.CopyCoreData();
            this.CopyInstallationPriceData();
            this.CopyStyleData();
            this.CopyFamilyData();
            this.CopyPaintData();
            this.CopyStickingData();
            this.CopyPanelData();
            this.CopyHardwareTypeData();
            this.CopyHardwareData();
            this.CopyHardwareFinishData();
            this.CopyHardwareRosetteData();
            this.CopyHardwareFunctionData();
            this.CopySystemData();
            this.CopyJeldWenLocksetRailData();
            this.CopyJeldWenStileWidthData();
            this.CopyMeasureDeviceData();
            this.CopyHeightThicknessData();
            this.CopyTaxRates();
            this.CopyTaxApplications();
            this.CopySizeData();
            this.CopyGlassInsertData();
            this.CopyTextureData();

            #region Color Assoc
            // List Join Table Data
            this.CopySizeWidthData();
            // These copies fill the join tables that link the records copied above. They run after
            // all the base-table copies.
            this.CopyCoreSizeData();
            this.CopyWidthData();
            this.CopyHardwareFinishAssociationData();
            this.CopyHardwareRosetteAssociationData();
            this.CopyHardwareFunctionAssociationData();
            this.CopyFamilyCoreAssociationData();
            this.CopyStyleSystemAssociationData();
            this.CopyStyleStickingAssociationData();
            this.CopyStylePanelAssociationData();
            this.CopyFamilyPaintAssociationData();
            this.CopyStyleFamilyAssociationData();
            this.CopySystemHardwareTypeAssociationData();
            this.CopyStyleGlassInsertAssociationData();
            this.CopyStyleTextureAssociationData();
            this.CopyPaintTextureAssociationData();

            #endregion

            // Campaign categories are copied after the association data. The image downloads run
            // last, after every table copy has finished.
            this.CopyCampaignCategoryData();

            this.DownloadStyleImages();
            this.DownloadHardwareImages();
        }

        /// <summary>
        /// Empties one local table on a copy's own connection, in a transaction that it begins
        /// and returns. The copy inserts its rows in that transaction and commits it after the last
        /// one; when the copy fails first, closing the connection rolls the delete back, so the
        /// table keeps its old rows. It replaces the whole lookup cache, not only the entries for
        /// this table, so every cached lookup is read again after any table is cleared.
        /// </summary>
        private SqlCeTransaction ClearLocalTableInTransaction(string tableName, SqlCeConnection connection)
        {
            // Creating a new CacheStore drops every cached lookup result in one step.
            m_tableCache = new CacheStore();
            SqlCeTransaction transaction = connection.BeginTransaction();
            // Each ] in the name is doubled so the name stays a single bracketed identifier. For
            // example, "Size" becomes DELETE FROM [Size].
            using (SqlCeCommand command = new SqlCeCommand("DELETE FROM [" + tableName.Replace("]", "]]") + "]", connection))
            {
                // Binding the command to the transaction makes the delete part of it, so a
                // rollback restores the rows together with undoing the copy's inserts.
                command.Transaction = transaction;
                command.ExecuteNonQuery();
            }
            // The caller owns the returned transaction and must commit it once its inserts are
            // done.
            return transaction;
        }

        /// <summary>
        /// Upgrades the local database file to the SQL Server CE engine's current format. It holds
        /// the local lock so that no lookup uses the file during the upgrade.
        /// </summary>
        public void UpdateLocalDatabase()
        {
            lock (m_localLockObject)
            {
                try
                {
                    SqlCeEngine localEngine = new SqlCeEngine();

                    // The database path is fixed: a file under the current user's application-data
                    // folder, not read from configuration.
                    string local = "Data Source=" + System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\Fensaren Digital\\HomePad\\JambScanData.sdf;" +
                        "Persist Security Info=False;";

                    localEngine.LocalConnectionString = local;

                    // Any failure, including a missing file, is swallowed by the empty catch
                    // below, so callers get no sign that the upgrade did not happen.
                    localEngine.Upgrade();
                }
                catch (Exception)
                {
                    // don't need to worry about it so just ignore
                }

            }

        }

        #endregion

        #region General lookup functions
        /// <summary>
        /// Returns the widths offered for a style at one core height/thickness, sorted ascending.
        /// The cache key is built from the raw heightThicknessID, while the query uses the
        /// converted ID.
        /// </summary>
        public ArrayList GetDoorWidths(long styleID, long coreID, long heightThicknessID)
        {
            ArrayList widths = new ArrayList();

            lock (m_localLockObject)
            {

                // we may have to convert the heightThicknessID to a real height/thickness ID
                long convertedHeightThicknessID = GetCoreHeightThicknessID(coreID, heightThicknessID);

                try
                {

                    // The WHERE conditions on Size drop the rows the LEFT JOINs would add without
                    // a matching size, so only widths linked to that size are returned. NULL
                    // widths are skipped while reading.
                    string query = "SELECT Width FROM Width " +
                        "LEFT JOIN SizeWidthAssoc ON SizeWidthAssoc.WidthID = Width.ID " +
                        "LEFT JOIN Size on Size.ID = SizeWidthAssoc.SizeID " +
                        "WHERE Size.StyleID =? AND Size.CoreHeightThicknessID=? ORDER BY Width";

                    string key = query + "|" + styleID + "|" + coreID + "|" + heightThicknessID;
                    // The key is the string form of the text's hash code, and the query text is
                    // part of that text. For example, style 5, core 2 and ID 7 hash query|5|2|7.
                    key = key.GetHashCode().ToString();
                    if (m_tableCache.Exists(key))
                    {
                        widths = (ArrayList)m_tableCache.Retrieve(key);
                        // Returning here still runs the finally block, which calls
                        // CloseLocalConnection even though this call opened no connection.
                        return widths;
                    }

                    this.OpenLocalConnection();

                    SqlCeParameter[] queryParams = this.CreateSqlCeParameterArray(
                        new object[] { styleID, convertedHeightThicknessID });

                    // The parameters fill the placeholders in order: the style ID, then the
                    // converted height/thickness ID.
                    SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, query,
                        queryParams).ExecuteReader();

                    while (reader.Read())
                        if (!reader.IsDBNull(0))
                            widths.Add(reader.GetDouble(0));

                    // The result is cached even when the list is empty, so a combination with no
                    // widths is not queried again until a table is cleared.
                    m_tableCache.Add(key, widths);
                }
                catch (Exception e)
                {
                    throw new Exception("Error retrieving door width data: " + this.GetFormattedExceptionInfo(e), e);
                }
                finally
                {
                    this.CloseLocalConnection();
                }
            }
            return widths;

        }

        /// <summary>
        /// Returns the heights available for a core and style at one thickness, sorted ascending.
        /// It gets them by joining the height/thickness rows through the core association to the
        /// sizes of that style.
        /// </summary>
        public ArrayList GetDoorLengths(long coreID, long styleID, double thickness)
        {
            ArrayList lengths = new ArrayList();

            lock (m_localLockObject)
            {
                try
                {

                    string query = @"SELECT 
                                        Height 
                                    FROM 
                                        HeightThickness 
                                    INNER JOIN CoreSizeAssoc 
                                    ON 
                                        HeightThickness.ID = CoreSizeAssoc.HeightThicknessID 
                                    INNER JOIN Size 
                                    ON 
                                        CoreSizeAssoc.ID = Size.CoreHeightThicknessID 
                                    WHERE 
                                        CoreSizeAssoc.CoreID=? AND 
                                        HeightThickness.Thickness=? AND 
                                        Size.StyleID=? 
                                    ORDER BY 
                                        Height";

                    // The thickness is formatted into the key with its default string form, so
                    // 1.75 and 1.750 produce the same key.
                    string key = query + "|" + coreID + "|" + styleID + "|" + thickness;
                    key = key.GetHashCode().ToString();
                    if (m_tableCache.Exists(key))
                    {
                        lengths = (ArrayList)m_tableCache.Retrieve(key);
                        return lengths;
                    }

                    this.OpenLocalConnection();

                    // The argument order here is core, thickness, style. It differs from the
                    // method's parameter order because it must match the ? placeholders in the
                    // query.
                    SqlCeParameter[] queryParams = this.CreateSqlCeParameterArray(
                        new object[] { coreID, thickness, styleID });

                    SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection,
                        query, queryParams).ExecuteReader();

                    while (reader.Read())
                        if (!reader.IsDBNull(0))
                            lengths.Add(reader.GetDouble(0));

                    m_tableCache.Add(key, lengths);
                }
                catch (Exception e)
                {
                    throw new Exception("Error retrieving door queryLength data: " + this.GetFormattedExceptionInfo(e), e);
                }
                finally
                {
                    this.CloseLocalConnection();
                }
            }
            return lengths;
        }

        /// <summary>
        /// Returns the thicknesses available for a core and style at one height. GROUP BY Thickness
        /// makes each thickness appear once. The query has no ORDER BY, so the database decides the
        /// order.
        /// </summary>
        public ArrayList GetDoorThicknesses(long coreID, long styleID, double height)
        {
            ArrayList thicknesses = new ArrayList();

            lock (m_localLockObject)
            {
                try
                {

                    string query = "SELECT Thickness FROM HeightThickness " +
                    "INNER JOIN CoreSizeAssoc ON HeightThickness.ID = CoreSizeAssoc.HeightThicknessID " +
                        "INNER JOIN Size ON CoreSizeAssoc.ID = Size.CoreHeightThicknessID " +
                        "WHERE CoreSizeAssoc.CoreID =? AND HeightThickness.Height=? AND Size.StyleID=? GROUP BY Thickness";

                    string key = query + "|" + coreID + "|" + styleID + "|" + height;
                    key = key.GetHashCode().ToString();
                    if (m_tableCache.Exists(key))
                    {
                        thicknesses = (ArrayList)m_tableCache.Retrieve(key);
                        return thicknesses;
                    }

                    this.OpenLocalConnection();

                    // The height fills the HeightThickness.Height placeholder and must equal a
                    // stored value exactly, because the comparison is between doubles.
                    SqlCeParameter[] queryParams = this.CreateSqlCeParameterArray(
                        new object[] { coreID, height, styleID });

                    SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, query,
                        queryParams).ExecuteReader();

                    while (reader.Read())
                        if (!reader.IsDBNull(0))
                            thicknesses.Add(reader.GetDouble(0));

                    m_tableCache.Add(key, thicknesses);
                }
                catch (Exception e)
                {
                    throw new Exception("Error retrieving door thickness data: " + this.GetFormattedExceptionInfo(e), e);
                }
                finally
                {
                    this.CloseLocalConnection();
                }
            }
            return thicknesses;
        }

        /// <summary>
        /// Returns the styles linked to one family as KeyValuePriceData items, holding the name,
        /// ID, base price and override price, ordered by SortOrder.
        /// </summary>
        public ArrayList GetStyles(long familyId)
        {
            ArrayList styles = new ArrayList();
            lock (m_localLockObject)
            {
                try
                {
                    // Monitor locks are re-entrant, so taking the same lock again on this thread
                    // succeeds at once and adds no further exclusion.
                    lock (m_localLockObject)
                    {
                        // Filtering on StyleFamilyAssoc.FamilyID in the WHERE clause leaves only
                        // styles that have an association row for this family, even though the
                        // join is written as LEFT.
                        string query =
                            "SELECT ID, Name, Price, PriceOverride FROM " +
                             "Style LEFT JOIN StyleFamilyAssoc ON StyleFamilyAssoc.StyleID=Style.ID " +
                            "WHERE StyleFamilyAssoc.FamilyID=? ORDER BY SortOrder";

                        // No separator is placed between the query text and the ID. Unlike the
                        // other lookups, a cache hit does not return early: it falls through to
                        // the shared return, and the finally block still runs.
                        string key = query + familyId;
                        key = key.GetHashCode().ToString();
                        if (m_tableCache.Exists(key))
                        {
                            styles = (ArrayList)m_tableCache.Retrieve(key);
                        }
                        else
                        {
                            this.OpenLocalConnection();

                            SqlCeParameter[] queryParams = this.CreateSqlCeParameterArray(
                                new object[] { familyId });

                            SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection,
                                query, queryParams).ExecuteReader();

                            while (reader.Read())
                            {
                                long styleId = reader.GetInt64(0);
                                string name = reader.GetString(1);
                                // GetDecimal throws if Price or PriceOverride is NULL, so a style
                                // with either price missing fails the whole lookup.
                                decimal baseprice = reader.GetDecimal(2);
                                decimal price = reader.GetDecimal(3);

                                KeyValuePriceData data = new KeyValuePriceData(name, styleId,baseprice,price);
                                styles.Add(data);
                            }
                            m_tableCache.Add(key, styles);
                        }

                    }//Lock

                }
                catch (Exception e)
                {
                    throw new Exception("Error retrieving style data: " +
                        this.GetFormattedExceptionInfo(e), e);
                }
                finally
                {
                    this.CloseLocalConnection();
                }
            }
            return styles;
        }

        /// <summary>
        /// Tells whether the rounded width appears as a whole number in the given width list.
        /// </summary>
        private static bool ListHasWidth(string widthList, double width)
        {
            // The "###" format rounds to a whole number and prints nothing for zero. A width that
            // rounds to 0 gives an empty target, which never matches. For example, 32.4 becomes
            // "32". The lookarounds require that no digit sits on either side of the match, so
            // "30,32,36" matches but "132" and "320" do not.
            string target = width.ToString("###");
            return target.Length > 0 &&
                Regex.IsMatch(widthList, "(?<![0-9])" + Regex.Escape(target) + "(?![0-9])");
        }

        /// <summary>
        /// Determines if the given width for the given style is a danger width
        /// </summary>
        /// <param name="styleID">The style to check</param>
        /// <param name="width">The width to check</param>
        /// <returns>True if this is a danger width, false otherwise</returns>
        public bool IsStyleDanger(long styleID, double width)
        {
            // The result is false when the style has no row, when its DangerWidths is NULL, or
            // when the rounded width is not in the list.
            bool danger = false;
            lock (m_localLockObject)
            {
                try
                {
                    string query = "SELECT DangerWidths FROM Style WHERE Style.ID=?";

                    // The width is part of the key, so each style and width pair is cached on its
                    // own. The answer for 32.4 is stored apart from the answer for 32.0, even
                    // though both round to 32.
                    string key = query + "|" + styleID + "|" + width;
                    key = key.GetHashCode().ToString();
                    if (m_tableCache.Exists(key))
                    {
                        // The cached value is a boxed bool stored by the Add call below, so the
                        // cast always matches what this method stored.
                        danger = (bool)m_tableCache.Retrieve(key);
                        return danger;
                    }

                    this.OpenLocalConnection();

                    SqlCeParameter[] queryParams = this.CreateSqlCeParameterArray(
                        new object[] { styleID });

                    SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection,
                        query, queryParams).ExecuteReader();

                    if (reader.Read() && !reader.IsDBNull(0))
                        if (ListHasWidth(reader.GetString(0), width))
                            danger = true;

                    m_tableCache.Add(key, danger);
                }
                catch (Exception e)
                {
                    throw new Exception("Error retrieving width danger validation data: "
                        + this.GetFormattedExceptionInfo(e), e);
                }
                finally
                {
                    this.CloseLocalConnection();
                }
            }
            return danger;
        }

        /// <summary>
        /// Returns six measurement corrections for a device: top, middle and bottom width, then
        /// left, middle and right height. The result is never cached, so each call reads the table
        /// again.
        /// </summary>
        public double[] GetDeviceAdjustments(string serialNumber)
        {
            double[] adjustments = new double[6];

            lock (m_localLockObject)
            {
                // Default values.
                adjustments[0] = 0.0;
                adjustments[1] = 0.0;
                adjustments[2] = 0.0;
                adjustments[3] = 0.0;
                adjustments[4] = 0.0;
                adjustments[5] = 0.0;

                // A null serial number returns all zeros without taking a connection.
                if (serialNumber == null)
                    return adjustments;

                try
                {
                    this.OpenLocalConnection();

                    string command = @"SELECT 
                                     TopWidthAdjustment, 
                                     MiddleWidthAdjustment, 
                                     BottomWidthAdjustment,
                                     LeftHeightAdjustment,
                                     MiddleHeightAdjustment,
                                     RightHeightAdjustment
                                   FROM 
                                     MeasureDevice 
                                   WHERE 
                                     SerialNumber=?";

                    SqlCeParameter[] queryParams = this.CreateSqlCeParameterArray(new object[] { serialNumber });

                    SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection, command,
                        queryParams).ExecuteReader();

                    // Only the first matching row is used. When no row matches, the zero defaults
                    // are returned. GetDouble throws on a NULL column, and that error is wrapped
                    // by the catch.
                    if (reader.Read())
                    {
                        adjustments[0] = reader.GetDouble(0);
                        adjustments[1] = reader.GetDouble(1);
                        adjustments[2] = reader.GetDouble(2);
                        adjustments[3] = reader.GetDouble(3);
                        adjustments[4] = reader.GetDouble(4);
                        adjustments[5] = reader.GetDouble(5);
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("Error retrieving measure adjustment data: "
                        + this.GetFormattedExceptionInfo(e), e);
                }
                finally
                {
                    this.CloseLocalConnection();
                }
            }
            return adjustments;
        }


        /// <summary>
        /// Determines if the given width for the given style is a warning width
        /// </summary>
        /// <param name="styleID">The style to check</param>
        /// <param name="width">The width to check</param>
        /// <returns>True if this is a warning width, false otherwise</returns>
        public bool IsStyleWarning(long styleID, double width)
        {
            // Works like IsStyleDanger but reads the WarningWidths column. The query text differs,
            // so its cache keys are separate from the danger checks even for the same style and
            // width.
            bool warn = false;
            lock (m_localLockObject)
            {
                try
                {
                    string query = "SELECT WarningWidths FROM Style WHERE Style.ID=?";

                    string key = query + "|" + styleID + "|" + width;
                    key = key.GetHashCode().ToString();
                    if (m_tableCache.Exists(key))
                    {
                        warn = (bool)m_tableCache.Retrieve(key);
                        return warn;
                    }

                    this.OpenLocalConnection();

                    SqlCeParameter[] queryParams = this.CreateSqlCeParameterArray(
                        new object[] { styleID });

                    SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection,
                        query, queryParams).ExecuteReader();

                    // A NULL column or a missing style leaves warn false, and that false is cached
                    // like any other result.
                    if (reader.Read() && !reader.IsDBNull(0))
                        if (ListHasWidth(reader.GetString(0), width))
                            warn = true;

                    m_tableCache.Add(key, warn);
                }
                catch (Exception e)
                {
                    throw new Exception("Error retrieving width warning validation data: " +
                        this.GetFormattedExceptionInfo(e), e);
                }
                finally
                {
                    this.CloseLocalConnection();
                }

            }
            return warn;
        }

        /// <summary>
        /// Retrieves the knockout image associated with the given style
        /// </summary>
        /// <param name="styleID">The style to retrieve for</param>
        /// <returns>The image path or null if it doesn't exist</returns>
        public String GetKnockoutStyleImagePath(long styleID)
        {
            String path = null;
            lock (m_localLockObject)
            {
                // A style ID of 0 skips the lookup entirely and returns null, without a query or a
                // cache entry.
                if (styleID != 0)
                {
                    try
                    {
                        string query = "SELECT Image FROM Style WHERE Style.ID=?";

                        // The key is the query text followed directly by the ID, with no
                        // separator.
                        string key = query + styleID;
                        key = key.GetHashCode().ToString();
                        if (m_tableCache.Exists(key))
                        {
                            path = (string)m_tableCache.Retrieve(key);
                            return path;
                        }

                        this.OpenLocalConnection();

                        SqlCeParameter[] queryParams = this.CreateSqlCeParameterArray(
                            new object[] { styleID });

                        SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection,
                            query, queryParams).ExecuteReader();

                        // The stored image name is URL-decoded and appended to the configured
                        // knockout folder. For example, "door%20a.png" becomes
                        // KnockoutImagesPath\door a.png.
                        if (reader.Read() && !reader.IsDBNull(0))
                            path = ConfigSettings.KnockoutImagesPath + "\\" +
                                HttpUtility.UrlDecode(reader.GetString(0));

                        // The path is cached even when it is null, because no row or a NULL image
                        // gives path = null.
                        m_tableCache.Add(key, path);
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Error retrieving style image data: " +
                            this.GetFormattedExceptionInfo(e), e);
                    }
                    finally
                    {
                        this.CloseLocalConnection();
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// Resolves a hardware ID to its large image file under the configured folder. It has no
        /// cache and no ID check, so every call queries the Hardware table.
        /// </summary>
        public string GetLargeHardwareImagePath(long hardwareID)
        {
            string path = null;
            lock (m_localLockObject)
            {
                try
                {
                    this.OpenLocalConnection();

                    string query = "SELECT Image FROM Hardware WHERE Hardware.ID=?";

                    SqlCeParameter[] queryParams = this.CreateSqlCeParameterArray(
                        new object[] { hardwareID });

                    SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection,
                        query, queryParams).ExecuteReader();

                    if (reader.Read() && !reader.IsDBNull(0))
                        path = ConfigSettings.HardwareLargeImagesPath + "\\" +
                            HttpUtility.UrlDecode(reader.GetString(0));
                }
                catch (Exception e)
                {
                    throw new Exception("Error retrieving hardware image data: " +
                        this.GetFormattedExceptionInfo(e), e);
                }
                finally
                {
                    this.CloseLocalConnection();
                }
            }
            return path;
        }

        /// <summary>
        /// Looks up hardware by name rather than ID and builds the small-image path. A null name
        /// returns null without querying.
        /// </summary>
        public string GetSmallHardwareImagePath(string hardwareName)
        {
            String path = null;
            lock (m_localLockObject)
            {
                if (hardwareName != null)
                {
                    try
                    {
                        string query = "SELECT SmallImage FROM Hardware WHERE Hardware.Name=?";
                        string key = query + hardwareName;
                        key = key.GetHashCode().ToString();
                        if (m_tableCache.Exists(key))
                        {
                            path = (string)m_tableCache.Retrieve(key);
                            return path;
                        }
                        this.OpenLocalConnection();
                        SqlCeParameter[] queryParams = this.CreateSqlCeParameterArray(
                            new object[] { hardwareName });

                        SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection,
                            query, queryParams).ExecuteReader();

                        // If several hardware rows share the name, only the first row read decides
                        // the path.
                        if (reader.Read() && !reader.IsDBNull(0))
                            path = ConfigSettings.HardwareSmallImagesPath + "\\" +
                                HttpUtility.UrlDecode(reader.GetString(0));
                        m_tableCache.Add(key, path);
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Error retrieving hardware image data: " +
                            this.GetFormattedExceptionInfo(e), e);
                    }
                    finally
                    {
                        this.CloseLocalConnection();
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// Returns all families as name and ID pairs ordered by SortOrder. The key depends only on
        /// the query text, so there is a single cache entry for the whole list.
        /// </summary>
        public ArrayList GetFamilies()
        {
            ArrayList families = new ArrayList();
            lock (m_localLockObject)
            {
                try
                {
                    string query = "SELECT Family.ID, Family.Name FROM Family ORDER BY Family.SortOrder";
                    string key = query.GetHashCode().ToString();
                    if (m_tableCache.Exists(key))
                    {
                        families = (ArrayList)m_tableCache.Retrieve(key);
                        return families;
                    }
                    this.OpenLocalConnection();


                    // The query has no placeholders, so an empty parameter array is passed.
                    SqlCeParameter[] queryParams = this.CreateSqlCeParameterArray(new object[] { });

                    SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection,
                        query, queryParams).ExecuteReader();

                    while (reader.Read())
                    {
                        KeyValuePriceData data = new KeyValuePriceData(reader.GetString(1), reader.GetInt64(0));
                        families.Add(data);
                    }
                    m_tableCache.Add(key, families);
                }
                catch (Exception e)
                {
                    throw new Exception("Error retrieving family data: " +
                        this.GetFormattedExceptionInfo(e), e);
                }
                finally
                {
                    this.CloseLocalConnection();
                }
            }
            return families;
        }

        /// <summary>
        /// Returns the cores that belong to a family and have sizes for a style, ordered by
        /// Core.Sort, each with its price and override price.
        /// </summary>
        public ArrayList GetCores(long familyId, long styleId)
        {
            ArrayList cores = new ArrayList();
            lock (m_localLockObject)
            {
                try
                {
                    string query = "SELECT DISTINCT Core.ID, Core.Name, Core.Price, Core.PriceOverride, Core.Sort FROM Core ";
                    query += "LEFT JOIN CoreSizeAssoc ON Core.ID = CoreSizeAssoc.CoreID ";
                    query += "LEFT JOIN HeightThickness ON CoreSizeAssoc.HeightThicknessID = HeightThickness.ID ";
                    query += "LEFT JOIN Size ON CoreSizeAssoc.ID = Size.CoreHeightThicknessID ";
                    query += "LEFT JOIN FamilyCoreAssoc ON Core.ID = FamilyCoreAssoc.CoreID ";
                    query += "LEFT JOIN Family ON Family.ID = FamilyCoreAssoc.FamilyID ";
                    // The WHERE conditions on the joined tables drop rows with no match. They
                    // leave only cores linked to the family that have a size for the style, with a
                    // non-negative height and thickness. Core.Sort is selected so that DISTINCT
                    // can order by it; the loop does not read it.
                    query += "WHERE Family.ID=? AND Size.StyleID=? AND HeightThickness.Height >= 0 AND HeightThickness.Thickness >=0 ORDER BY Core.Sort";
                    string key = query + "|" + familyId + "|" + styleId;
                    key = key.GetHashCode().ToString();
                    if (m_tableCache.Exists(key))
                    {
                        cores = (ArrayList)m_tableCache.Retrieve(key);
                        return cores;
                    }
                    // The connection is opened before the ID check, so it is opened even when no
                    // query follows.
                    this.OpenLocalConnection();

                    // If either ID is zero or negative, no query runs, and the empty list is
                    // cached under that key.
                    if (familyId > 0 && styleId > 0)
                    {
                        SqlCeParameter[] queryParams = this.CreateSqlCeParameterArray(
                            new object[] { familyId, styleId });

                        SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection,
                            query, queryParams).ExecuteReader();
                        while (reader.Read())
                        {
                            KeyValuePriceData data = new KeyValuePriceData
                                (reader.GetString(1), reader.GetInt64(0)
                                            , reader.GetDecimal(2), reader.GetDecimal(3));
                            cores.Add(data);
                        }
                    }
                    m_tableCache.Add(key, cores);
                }
                catch (Exception e)
                {
                    throw new Exception("Error retrieving core data: " +
                        this.GetFormattedExceptionInfo(e), e);
                }
                finally
                {
                    this.CloseLocalConnection();
                }
            }
            return cores;
        }

        /// <summary>
        /// Returns the campaign category with an exact name, or null when none exists. A null
        /// result is cached too.
        /// </summary>
        public CampaignCategory GetCampaignCategoryByName(string name)
        {
            CampaignCategory category = null;
            lock (m_localLockObject)
            {
                try
                {
                    string query = @"SELECT 
                                    CampaignCategory.id, 
                                    CampaignCategory.name,
                                    CampaignCategory.has_children   
                                   FROM 
                                    CampaignCategory
                                   WHERE 
                                    CampaignCategory.name=?";

                    string key = query + name;
                    key = key.GetHashCode().ToString();
                    if (m_tableCache.Exists(key))
                    {
                        category = (CampaignCategory)m_tableCache.Retrieve(key);
                        return category;
                    }
                    this.OpenLocalConnection();
                    SqlCeParameter[] queryParams = this.CreateSqlCeParameterArray(new object[] { name });

                    SqlCeDataReader reader = this.CreateSqlCeCommand(m_localConnection,
                        query, queryParams).ExecuteReader();

                    // If several rows share the name, each one replaces the last, so the last row
                    // read is returned.
                    while (reader.Read())
                    {
                        category = new CampaignCategory();
                        category.Id = reader.GetInt32(0);
                        // Name is taken from the argument instead of column 1, because the WHERE
                        // clause only returns rows whose name equals it.
                        category.Name = name;
                        category.HasChildren = reader.GetBoolean(2);
                    }
                    m_tableCache.Add(key, category);
                }
                catch (Exception e)
                {
                    throw new Exception("Error retrieving campaign category data: " +
                        this.GetFormattedExceptionInfo(e), e);
                }
                finally
                {
                    this.CloseLocalConnection();
                }
            }
            return category;
        }

        #endregion
    }
}
