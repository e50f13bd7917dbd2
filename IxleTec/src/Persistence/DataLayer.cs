/*
 * Gives the program one shared object for its data work: a local SQL Server Compact database file
 * and a remote database reached through ODBC with the connection string from ConfigSettings.
 * Callers get the instance from GetInstance, open a connection (shared local, shared sync or
 * background ODBC, or a fresh non-shared one), build parameter arrays and commands with the helper
 * methods, and close the connection in a finally block. Two static lock objects serialise local
 * and remote work. An in-memory CacheStore keeps lookup results under the string of a hash of the
 * query text and its arguments, and some methods replace it with an empty one. Errors are
 * formatted by GetFormattedExceptionInfo, often written to the local Logs table through
 * SaveLogItem, and rethrown wrapped. The sync members count and download jobs by comparing remote
 * job rows with job files under ConfigSettings.JobsPath.
 */
using System;
using System.Windows.Forms;

using System.IO;

using System.Data.Common;

using System.Data;
using System.Data.Odbc;
using System.Data.SqlServerCe;
using System.Data.SqlClient;

using IxleTec.Models;

using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.XPath;

namespace IxleTec.Persistence
{
    /// <summary>
    /// Singleton that handles all data operations
    /// </summary>
	internal partial class DataLayer
	{
        /// <summary>
        /// create instance
        /// </summary>
        private static DataLayer m_instance = null;

        /// <summary>
        /// serialise access to the local and to the remote database
        /// </summary>
        private static readonly object m_localLockObject = new object();
        /// <summary>
        /// Monitor locks are re-entrant on the same thread, so a method already holding
        /// m_remoteLockObject can still call GetStore, CreateOdbcCommand and the open and close
        /// helpers, which take the same lock again.
        /// </summary>
        private static readonly object m_remoteLockObject = new object();

        /// <summary>
        /// odbc connection
        /// </summary>
        private OdbcConnection m_backgroundConnection = new OdbcConnection();
        /// <summary>
        /// Each call to OpenSyncConnection or OpenBackgroundConnection puts a new OdbcConnection
        /// into these fields, so the close helpers only reach the instance opened most recently.
        /// </summary>
        private OdbcConnection m_syncConnection = new OdbcConnection();
        /// <summary>
        /// Shared local connection, created on demand by OpenLocalConnection and reused for as long
        /// as its State is Open.
        /// </summary>
        private SqlCeConnection m_localConnection = null;

        /// <summary>
        /// Lookup cache: GetNameFromId stores strings and GetUser(name, connection) stores User
        /// objects, both under the string form of a hash code.
        /// </summary>
        private CacheStore m_tableCache = null;

        /// <summary>
        /// set while SaveLogItem records its own failure on this thread
        /// </summary>
        [ThreadStatic]
        private static bool m_loggingSaveFailure;

        /// <summary>
        /// app data path
        /// </summary>
        private string AppDataPath
        {
            // Roaming application data folder of the current user; the local database file used by
            // both local open methods sits in a subfolder of it.
            get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); }
        }
        /// <summary>
        /// Private, so instances come only from GetInstance; its one job is to create the empty
        /// cache.
        /// </summary>
        private DataLayer() 
        {
            lock (m_localLockObject)
            {
                m_tableCache= new CacheStore();
            }
        }
        /// <summary>
        /// The first call creates the single instance under the local lock, so two threads calling
        /// at the same moment still get the same object.
        /// </summary>
        public static DataLayer GetInstance() 
        {
            lock (m_localLockObject)
            {
                if (m_instance == null) 
                {
                    //first use
                    m_instance= new DataLayer();
                }
            }
            // m_instance is not reset after it is created, so reading it outside the lock returns
            // the object set above.
            return m_instance;
        }


        /// <summary>
        /// gets the remote connection string from ConfigSettings
        /// </summary>
        /// <returns></returns>
        private static string GetRemoteConnectionString()
        {
            // Returns whatever ConfigSettings holds at the time of the call.
            return ConfigSettings.ConnectionString;
        } 

        /// <summary>
        /// gets the number of jobs that are on the web that aren't on this computer
        /// </summary>
        /// <returns>int</returns>
        public int NumberOfDownloadJobsToSync
        {
            get
            {
                // Counts the remote jobs returned by GetAvailableJobsToDownload(true) that have no
                // file of the same FileName in ConfigSettings.JobsPath. For example, five offered
                // jobs with two files already present gives 3.
                int numberOfJobsNotDownloaded = 0;

                ArrayList dealerJobs = GetAvailableJobsToDownload(true);

                foreach (Job job in dealerJobs)
                {
                    // The path joins JobsPath and FileName with a backslash, which is the same
                    // test SyncDownloadJobs uses to decide whether to ask before overwriting.
                    if (!File.Exists(ConfigSettings.JobsPath + "\\" + job.FileName))
                    {
                        numberOfJobsNotDownloaded++;
                    }
                }
                return numberOfJobsNotDownloaded;
            }
        }

        /// <summary>
        /// gets the number of jobs that have been measured on this computer but not shared to the web yet
        /// </summary>
        /// <returns>int</returns>
        public int NumberOfUploadJobsToSync
        {
            get
            {
                // Counts local finished jobs that still lack the matching remote date row.
                // Partially finished jobs are checked for a date row of type 3, and complete jobs
                // for a date row of type 5.
                int numberOfJobsNotUploaded = 0;

                ArrayList localjobs = FileSystem.GetFinishedJobFilesFromJambscan();
                string whereClause4PartiallyFinishedJobs = "";
                string whereClause4completeJobs = "";
                // Jobs with an Id of 0 or less are left out of both clauses. Each remaining job
                // adds "job_id=N OR " to the clause for its group.
                foreach (Job job in localjobs)
                {
                    if (job.Id > 0)
                    {
                        if (job.IsComplete)
                        {
                            whereClause4completeJobs += "job_id=" + job.Id + " OR ";
                        }
                        else
                        {
                            whereClause4PartiallyFinishedJobs += "job_id=" + job.Id + " OR ";
                        }
                    }
                }
                // Drops the trailing " OR ", which is four characters. For example, "job_id=7 OR
                // job_id=9 OR " becomes "job_id=7 OR job_id=9".
                if (whereClause4completeJobs.Length > 0)
                {
                    whereClause4completeJobs = whereClause4completeJobs.Substring(0, whereClause4completeJobs.Length - 4);
                }
                if (whereClause4PartiallyFinishedJobs.Length > 0)
                {
                    whereClause4PartiallyFinishedJobs = whereClause4PartiallyFinishedJobs.Substring(0, whereClause4PartiallyFinishedJobs.Length - 4);
                }
                // Both query texts are built even when a clause is empty, which gives "WHERE ()".
                // Such a query is not run, because the checks below skip an empty clause, but its
                // text still goes into the error log.
                string selectPartCompleteSyncString = "SELECT COUNT(job_id) AS jobcount FROM job WHERE (" + whereClause4PartiallyFinishedJobs + ")" +
                    " AND NOT EXISTS (SELECT dat_id FROM date WHERE date.dat_job_id=job.job_id AND date.dat_dtt_id=3)";
                string selectCompleteSyncString = "SELECT COUNT(job_id) AS jobcount FROM job WHERE (" + whereClause4completeJobs + ")" +
                    " AND NOT EXISTS (SELECT dat_id FROM date WHERE date.dat_job_id=job.job_id AND date.dat_dtt_id=5)";

                
                try
                {
                    // The remote lock is held across both queries, so no other thread can replace
                    // m_syncConnection between the open and the reads.
                    lock (m_remoteLockObject)
                    {
                        // OpenSyncConnection puts a new connection into m_syncConnection, and the
                        // finally block closes it through CloseSyncConnection.
                        OdbcConnection conn = OpenSyncConnection();
                        OdbcCommand cmd;
                        OdbcDataReader dr;

                        if (whereClause4PartiallyFinishedJobs.Length > 0)
                        {
                            cmd = new OdbcCommand(selectPartCompleteSyncString, conn);
                            // The query returns a single COUNT row, and GetInt32(0) reads its only
                            // column.
                            dr = cmd.ExecuteReader();

                            if (dr.Read())
                            {
                                // The counts of the two groups add up. For example, 2 partial jobs
                                // without a type 3 date and 1 complete job without a type 5 date
                                // give 3.
                                numberOfJobsNotUploaded += dr.GetInt32(0);
                            }
                        }

                        if (whereClause4completeJobs.Length > 0)
                        {
                            cmd = new OdbcCommand(selectCompleteSyncString, conn);

                            dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                numberOfJobsNotUploaded += dr.GetInt32(0);
                            }
                        }
                    }
                    

                }
                catch (Exception ex)
                {
                    // Failures are logged together with both query texts and are not rethrown. The
                    // property then returns the count reached so far, which is 0 if the first
                    // query failed.
                    string errMessage = "Error in NumberOfUploadJobsToSync: " + GetFormattedExceptionInfo(ex);
                    errMessage += "\n\n" + selectPartCompleteSyncString + "\n\n" + selectCompleteSyncString;
                    LogItem logitem = new LogItem(errMessage);
                    GetInstance().SaveLogItem(logitem);
                }
                finally
                {
                    CloseSyncConnection();
                }
                return numberOfJobsNotUploaded;
            }
        }

        /// <summary>
        /// downloads all jobs from the web that aren't in the jobs directory
        /// </summary>
        public void SyncDownloadJobs()
        {
            // The local lock is held for the whole loop, including the modal confirmation boxes,
            // so other local-lock work waits until the user has answered for every existing job.
            lock (m_localLockObject)
            {
                ArrayList dealerJobs = GetAvailableJobsToDownload(true);

                foreach (Job job in dealerJobs)
                {
                    if (File.Exists(ConfigSettings.JobsPath + "\\" + job.FileName))
                    {
                        // Only a job file that is already present brings up the Yes/No prompt.
                        // Answering No leaves that file as it is and moves on to the next job.
                        if (MessageBox.Show("Job " + job.PoNumber + " already exists on this computer.  Do you wish to overwrite?", "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {

                            // The job is fetched in full through DownloadJob and handed to the
                            // FileSystem save method with false, exactly as in the branch for a
                            // new file below.
                            FileSystem.SaveJobToJambscan(DownloadJob(job.Id), false);
                        }
                    }
                    else
                    {
                        FileSystem.SaveJobToJambscan(DownloadJob(job.Id), false);
                    }
                }
            }
            
        }


        /// <summary>
        /// Opens a new sql connection to the MySQL server.  This connection is not shared and should be closed after use.
        /// </summary>
        /// <returns>SqlConnection</returns>
        private OdbcConnection OpenNonSharedRemoteConnection()
        {
            // Each call returns a newly opened OdbcConnection that the caller owns and passes to
            // CloseRemoteConnection. Only creating and opening it run under the remote lock.
            string remoteconnstr = ConfigSettings.ConnectionString;

            OdbcConnection remoteconn = null;


                lock (m_remoteLockObject)
                {
                    remoteconn = new OdbcConnection(remoteconnstr);
                    remoteconn.Open();
                }
            

            return remoteconn;
        }
        
        /// <summary>
        /// closes connection to remote server
        /// </summary>
        /// <param name="conn"></param>
        private void CloseRemoteConnection(OdbcConnection conn)
        {
            // Accepts null, so it can run in a finally block even when the open failed. It closes
            // only a connection whose State is not already Closed.
            lock (m_remoteLockObject)
            {
                if (conn != null)
                {
                    // Also locks on the connection object itself, matching the nested locks the
                    // other open and close helpers take on their shared connections.
                    lock (conn)
                    {
                        if (conn.State != ConnectionState.Closed)
                        {
                            conn.Close();
                        }

                    }
                }
            }
        }

        public OdbcConnection OpenSyncConnection()
        {
            lock (m_remoteLockObject)
            {
                // A newly constructed connection starts Closed, so Open runs on every call. The
                // object returned here is the one CloseSyncConnection closes later.
                m_syncConnection = new OdbcConnection(ConfigSettings.ConnectionString);

                if (m_syncConnection.State == ConnectionState.Closed)
                {
                    lock (m_syncConnection)
                    {
                        m_syncConnection.Open();
                    }
                }
            }
            return m_syncConnection;
        }

        /// <summary>
        /// closes sync connection
        /// </summary>
        public void CloseSyncConnection()
        {
            lock (m_remoteLockObject)
            {
                // Only an Open connection is closed; a null field, or a connection in any other
                // state, is left untouched.
                if ((m_syncConnection != null) && (m_syncConnection.State == ConnectionState.Open))
                {
                    lock (m_syncConnection)
                    {
                        m_syncConnection.Close();
                    }
                }
            }
        }
        /// <summary>
        /// opens a connection for a secondary background process
        /// </summary>
        /// <returns></returns>
        public OdbcConnection OpenBackgroundConnection()
        {
            lock (m_remoteLockObject)
            {
                // Same pattern as OpenSyncConnection but on m_backgroundConnection, which GetStore
                // and GetMeasureCoefficients use inside their own remote lock.
                m_backgroundConnection = new OdbcConnection(ConfigSettings.ConnectionString);

                if (m_backgroundConnection.State == ConnectionState.Closed)
                {
                    lock (m_backgroundConnection)
                    {
                        m_backgroundConnection.Open();
                    }
                }
            }
            return m_backgroundConnection;
        }

        /// <summary>
        /// closes background connection
        /// </summary>
        public void CloseBackgroundConnection()
        {
            lock (m_remoteLockObject)
            {
                if (m_backgroundConnection != null)
                {
                    lock (m_backgroundConnection)
                    {
                        // Any state other than Closed leads to Close. The loop below then checks
                        // every 500 ms and returns only once State reports Closed.
                        if (m_backgroundConnection.State != ConnectionState.Closed)
                        {
                            m_backgroundConnection.Close();

                            //wait for the connection to close before returning
                            while (m_backgroundConnection.State != ConnectionState.Closed)
                            {
                                System.Threading.Thread.Sleep(500);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// create odbc parameter array for passing to remote server
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public OdbcParameter[] CreateOdbcParameterArray(params object[] values)
        {
            
            // Turns null, an int 0, a long 0 and any byte array into DBNull.Value, so a zero id
            // reaches the server as SQL NULL. For example, ("bob", 0, 12L) gives "bob", NULL, 12.
            // The replacements are also written back into the values array the caller passed.
            OdbcParameter[] paramArray = new OdbcParameter[values.Length];

            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] == null)
                {
                    values[i] = DBNull.Value;
                }
                else if (values[i] is int && (int)values[i] == 0)
                {
                    values[i] = DBNull.Value;
                }
                else if (values[i] is long && (long)values[i] == 0)
                {
                    values[i] = DBNull.Value;
                }
                else if(values[i] is byte[])
                {
                    values[i] = DBNull.Value;
                }
                // Parameters are named "0", "1" and so on by position. The queries use ?
                // placeholders, so the order of the array, not the name, ties each value to its
                // place.
                paramArray[i] = new OdbcParameter(i.ToString(), values[i]);

            }
            return paramArray;
        }

        /// <summary>
        /// create odbc parameter array for passing to remote server without converting numeric 0s to nulls
        /// {for use in syncing}
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public OdbcParameter[] CreateOdbcParameterArrayNoNumericNulls(params object[] values)
        {

            // Only null becomes DBNull.Value here. Zeros and byte arrays pass through unchanged,
            // so a real 0 is stored as 0.
            OdbcParameter[] paramArray = new OdbcParameter[values.Length];

            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] == null)
                {
                    values[i] = DBNull.Value;
                }
                paramArray[i] = new OdbcParameter(i.ToString(), values[i]);

            }
            return paramArray;
        }

        /// <summary>
        /// Builds the command under the remote lock and adds the parameters in array order. It
        /// neither opens the connection nor runs the command, and paramArray must not be null
        /// because its Length is read.
        /// </summary>
        public OdbcCommand CreateOdbcCommand(OdbcConnection theConnection, string query, OdbcParameter[] paramArray)
        {
            OdbcCommand cmd = null;
            lock (m_remoteLockObject)
            {
                cmd = new OdbcCommand(query, theConnection);

                for (int i = 0; i < paramArray.Length; i++)
                {
                    cmd.Parameters.Add(paramArray[i]);
                }
            }

            return cmd;
        }

        /// <summary>
        /// Create sql parameter array for passing to local server
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public SqlCeParameter[] CreateSqlCeParameterArray(params object[] values)
        {

            // Unlike the ODBC helpers, values are passed to SqlCeParameter unchanged, including
            // null and 0.
            SqlCeParameter[] paramArray = new SqlCeParameter[values.Length];

            for (int i = 0; i < values.Length; i++)
            {
                paramArray[i] = new SqlCeParameter(i.ToString(), values[i]);

            }
            return paramArray;
        }


        /// <summary>
        /// Same as CreateOdbcCommand but under the local lock. The connection must be open before
        /// the returned command is executed.
        /// </summary>
        public SqlCeCommand CreateSqlCeCommand(SqlCeConnection theConnection, string query, SqlCeParameter[] paramArray)
        {
            SqlCeCommand cmd = null;

            lock (m_localLockObject)
            {
                cmd = new SqlCeCommand(query, theConnection);

                for (int i = 0; i < paramArray.Length; i++)
                {
                    cmd.Parameters.Add(paramArray[i]);
                }
            }

            return cmd;
        }

        /// <summary>
        /// A command as above that runs in the given transaction.
        /// </summary>
        public SqlCeCommand CreateSqlCeCommand(SqlCeConnection theConnection, string query, SqlCeParameter[] paramArray, SqlCeTransaction transaction)
        {
            // Builds the command through the overload above and then sets Transaction, so the
            // command runs inside the caller's transaction.
            SqlCeCommand cmd = CreateSqlCeCommand(theConnection, query, paramArray);
            cmd.Transaction = transaction;
            return cmd;
        }

        /// <summary>
        /// Reuses m_localConnection while it is Open. Otherwise it seeds the user's database file
        /// from the copy beside the executable if needed, then opens a new connection to the user's
        /// file.
        /// </summary>
        public SqlCeConnection OpenLocalConnection()
        {
            lock (m_localLockObject)
            {
                if (m_localConnection == null || m_localConnection.State != ConnectionState.Open)
                {
                    string exePath = Application.StartupPath + @"\JambScanData.sdf";
                    string dbPath = AppDataPath + @"\Fensaren Digital\HomePad\JambScanData.sdf";

                    // The copy runs only when the user's file is absent and the executable's file
                    // exists, so an existing user database is not overwritten.
                    if (!File.Exists(dbPath) && File.Exists(exePath))
                    {
                        File.Copy(exePath, dbPath);
                    }
                    // The connection string is built from the application data folder again and
                    // points at the same file as dbPath.
                    string localconnstr = "Data Source=" + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Fensaren Digital\HomePad\JambScanData.sdf;Persist Security Info=False;";

                    m_localConnection = new SqlCeConnection(localconnstr);
                    if (m_localConnection.State == ConnectionState.Closed)
                    {
                        m_localConnection.Open();
                    }
                }
            }
            return m_localConnection;
        }

        /// <summary>
        /// Returns a new open connection that the caller owns and closes with
        /// CloseLocalConnection(conn). Here the seed copy runs whenever the user's file is missing,
        /// and File.Copy throws if the file beside the executable is missing as well.
        /// </summary>
        private SqlCeConnection OpenNonSharedLocalConnection()
        {
            SqlCeConnection localconn = null;


            string exePath = Application.StartupPath + @"\JambScanData.sdf";
            string dbPath = AppDataPath + @"\Fensaren Digital\HomePad\JambScanData.sdf";

            lock (m_localLockObject)
            {
                if (!File.Exists(dbPath))
                {
                    File.Copy(exePath, dbPath);
                }

                string localconnstr = "Data Source=" + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Fensaren Digital\HomePad\JambScanData.sdf;Persist Security Info=False;";


                localconn = new SqlCeConnection(localconnstr);

                localconn.Open();
            }
            return localconn;
        }

        /// <summary>
        /// closes local connection
        /// </summary>
        public void CloseLocalConnection()
        {
            // Closes the shared connection only when its State is Broken, then checks every 500 ms
            // until it reports Closed. An Open connection stays open so OpenLocalConnection can
            // reuse it.
            lock (m_localLockObject)
            {
                if (m_localConnection != null)
                {
                    lock (m_localConnection)
                    {
                        if (m_localConnection.State == ConnectionState.Broken)
                        {
                            m_localConnection.Close();

                            //wait for the connection to close before returning
                            while (m_localConnection.State != ConnectionState.Closed)
                            {
                                System.Threading.Thread.Sleep(500);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes a connection from OpenNonSharedLocalConnection and skips null. A failure in Close
        /// is logged through SaveLogItem and then rethrown wrapped with the original as its inner
        /// exception.
        /// </summary>
        private void CloseLocalConnection(SqlCeConnection conn)
        {
            lock (m_localLockObject)
            {
                if (conn != null)
                {
                    try
                    {
                        conn.Close();
                    }
                    catch (Exception e)
                    {
                        string errMessage = "Error copying dealer data: " + GetFormattedExceptionInfo(e);
                        LogItem logitem = new LogItem(errMessage);
                        DataLayer.GetInstance().SaveLogItem(logitem);
                        throw new Exception(errMessage, e);
                    }
                }
            }
        }
        /// <summary>
        /// gets name of an object with specified id in the local database from a specified table
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetNameFromId(string tablename, long id)
        {
            // Returns the Name of the row whose ID matches, or "" when no row matches. Both
            // outcomes are cached, so a later call with the same table and id does not query the
            // database.
            string retVal = "";
            lock (m_localLockObject)
            {
                try
                {
                    // The table name goes into the SQL text rather than into a parameter, so it
                    // must look like an identifier: letters, digits and underscores, not starting
                    // with a digit. "Colors" passes, while "my table" and null throw
                    // ArgumentException.
                    if (tablename == null || !Regex.IsMatch(tablename, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        throw new ArgumentException("Invalid table name", "tablename");
                    }

                    string query = "SELECT Name FROM " + tablename + " WHERE ID= @ID";

                    // The key joins the query text, table name and id, and only the string of its
                    // hash code is used as the cache key.
                    string key = query + tablename + id.ToString();
                    string checkKey = key.GetHashCode().ToString();

                    // Nested lock on the same object the method already holds, so it adds no
                    // waiting.
                    lock (m_localLockObject)
                    {

                        if (m_tableCache.Exists(checkKey))
                        {
                            retVal = (string)m_tableCache.Retrieve(checkKey);
                        }
                        else
                        {
                            // Makes sure m_localConnection is open; the command below uses the
                            // field directly, not the return value.
                            OpenLocalConnection();
                            using (SqlCeCommand cmd = new SqlCeCommand(query, m_localConnection))
                            {
                                cmd.Parameters.Add(new SqlCeParameter("ID", id));
                                using (SqlCeDataReader reader = cmd.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        retVal = reader.GetString(0);
                                    }
                                }
                            }
                            m_tableCache.Add(checkKey, retVal);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any failure, including a rejected table name, is logged and then rethrown
                    // wrapped with the original as its inner exception.
                    string errMessage = "Error connecting: " + GetFormattedExceptionInfo(e);
                    LogItem logitem = new LogItem(errMessage);
                    DataLayer.GetInstance().SaveLogItem(logitem);
                    throw new System.Exception(errMessage, e);
                }
                finally
                {
                    // CloseLocalConnection acts only on a Broken connection, so a healthy shared
                    // connection stays open after this call.
                    CloseLocalConnection();
                }
            }
            return retVal;
        }
        

        /// <summary>
        /// Saves log item.
        /// </summary>
        /// <param name="logItem"></param>
        public void SaveLogItem(LogItem logItem)
        {
            // Inserts one row into the local Logs table on its own non-shared connection, which
            // the finally block closes.
            SqlCeConnection conn = null;
            // The lookup cache is replaced by an empty one on every call, so cached names and
            // users are read from the databases again afterwards.
            m_tableCache = new CacheStore();
            
            try
            {
                conn = OpenNonSharedLocalConnection();

                lock (m_localLockObject)
                {

                    // Fourteen columns match the fourteen ? markers and the fourteen values below,
                    // in the same order, which is the order that ties each value to its column.
                    string query = @"INSERT INTO Logs 
                                            ( 
                                                store_id,
                                                user_id,
                                                dealer_id,
                                                timestamp,
                                                measurer_name,
                                                current_version,
                                                windows_serial,
                                                job_number,
                                                door_number,
                                                message,
                                                xml,
                                                public_ip,
                                                longitude,
                                                latitude
                                            ) 
                                        VALUES 
                                            (?,?,?,?,?,?,?,?,?,?,?,?,?,?)";


                    object[] vals = {logItem.StoreId
                                    ,logItem.UserId
                                    ,logItem.DealerId
                                    ,logItem.TimeStamp
                                    ,logItem.MeasurerName
                                    ,logItem.CurrentVersion
                                    ,logItem.WindowsSerial
                                    ,logItem.JobNumber
                                    ,logItem.DoorNumber
                                    ,logItem.LogMessage
                                    ,logItem.Xml
                                    ,logItem.PublicIP
                                    ,logItem.Longitude
                                    ,logItem.Latitude
                                    };
                    

                    lock (m_localLockObject)
                    {
                        SqlCeParameter[] paramArray = CreateSqlCeParameterArray(vals);
                        CreateSqlCeCommand(conn, query, paramArray).ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                string errMessage = "Error storing data: " + GetFormattedExceptionInfo(e);
                LogItem logitem = new LogItem(errMessage);
                // If the insert fails, the method tries once to log its own failure. The
                // thread-static flag stops that nested call from logging again, so a lasting
                // failure recurses only one level, and the original error is rethrown in either
                // case.
                if (!m_loggingSaveFailure)
                {
                    m_loggingSaveFailure = true;
                    try
                    {
                        // Errors from the nested attempt are swallowed, so the first failure is
                        // the one rethrown.
                        DataLayer.GetInstance().SaveLogItem(logitem);
                    }
                    catch (Exception)
                    { }
                    finally
                    {
                        // Reset in finally, so a later, unrelated failure on this thread can be
                        // logged again.
                        m_loggingSaveFailure = false;
                    }
                }
                throw new System.Exception(errMessage, e);
            }
            finally
            {
                // conn is still null if the open failed, and CloseLocalConnection(conn) skips
                // null.
                CloseLocalConnection(conn);  
            }
        }


        /// <summary>
        /// check if value is numeric
        /// </summary>
        /// <param name="Expression"></param>
        /// <returns></returns>
        public bool IsNumeric(object Expression)
        {
            // Variable to collect the Return value of the TryParse method.
            double retNum;

            // Accept any numeric style.
            NumberStyles style;
            // Convert.ToString turns the argument into text, and null becomes "", which fails to
            // parse. NumberStyles.Any with the invariant culture accepts forms such as "1,234.5",
            // "(5)" and "1e3", while "12 3/4" is rejected.
            style = NumberStyles.Any;

            // Define the CultureInfo object to represent the culture of the string representation of Expression. 
            // In this case, the runtime uses the invariant (English) culture.
            IFormatProvider culture = NumberFormatInfo.InvariantInfo;

            // TryParse returns True if Expression is convertible to the numeric type represented by the Double data type. 
            // Parsing is done according to the styles and culture specified by style and culture. 
            // The return value of the method is stored in retNum.
            return Double.TryParse(Convert.ToString(Expression),
                                    style,
                                    culture,
                                    out retNum);
        }
      
        /// <summary>
        /// used to convert fractional strings into doubles
        /// </summary>
        /// <param name="fractionStr"></param>
        /// <returns></returns>
        public double ConvertFractionToDouble(string fractionStr)
        {
            // Cuts the text at the first double-quote character when it is not at position 0. For
            // example, "12 3/4\"" becomes "12 3/4".
            if (fractionStr.IndexOf("\"") > 0)
            {
                fractionStr = fractionStr.Substring(0, fractionStr.IndexOf("\""));
            }
            double whole = 0;
            double fraction=0;
            
            // A space after position 0 splits the whole part from the fraction. For example, "12
            // 3/4" gives whole 12 and leaves " 3/4".
            if (fractionStr.IndexOf(" ") > 0)
            {
                whole = Convert.ToDouble(fractionStr.Substring(0, fractionStr.IndexOf(" ")));
                fractionStr = fractionStr.Substring(fractionStr.IndexOf(" "));
            }
            else if (fractionStr.IndexOf("/") <= 0)
            {
                // Text with no space and no slash after position 0 is read as a plain number in
                // the current culture, so "7.5" gives 7.5. A lone fraction such as "3/4" skips
                // this branch and keeps whole at 0.
                whole = Convert.ToDouble(fractionStr);
            }

            //if it's a fraction then evaluate it
            if (fractionStr.IndexOf("/") > 0)
            {
                // Numerator and denominator go through Convert.ToInt32, which accepts the leading
                // space in " 3". The quotient is rounded to four places, so 3/4 gives 0.75 and 1/3
                // gives 0.3333, and "12 3/4" returns 12.75. A denominator of 0 gives infinity.
                double numerator = Convert.ToInt32(fractionStr.Substring(0, fractionStr.IndexOf("/")));
                double denominator = Convert.ToInt32(fractionStr.Substring(fractionStr.IndexOf("/")+1));
                fraction = Math.Round((numerator / denominator), 4);
            }
            return whole + fraction;
        }


        /// <summary>
        /// gets the xml value from the specified xpath expression
        /// </summary>
        /// <param name="doorNode"></param>
        /// <param name="xpath"></param>
        /// <returns></returns>
        private string GetDoorValueFromDom(XmlNode doorNode, string xpath)
        {
            // Returns the Value of the first node the XPath selects, or "" when nothing matches.
            // Value is null on element nodes, so the path must select an attribute or text node.
            XmlNode retValNode = doorNode.SelectSingleNode(xpath);
            if (retValNode != null)
            {
                return retValNode.Value.ToString();
            }
            return "";
        }

        private double GetDoorNumericValueFromDom(XmlNode doorNode, string xpath)
        {
            XmlNode retValNode = doorNode.SelectSingleNode(xpath);
            if (retValNode != null)
            {
                return Convert.ToDouble(retValNode.Value.ToString());
            }
            return 0;
        }

        /// <summary>
        /// Gets user info from remote server when passed a unique user name
        /// Fills in user info in ConfigSettings
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public User GetUser(string name, OdbcConnection connection)
        {
            // Looks the user up by name on the caller's open connection. A lookup that reaches the
            // database and finds the user also copies the ids and name into ConfigSettings and
            // saves them, while a cache hit returns the stored User without touching
            // ConfigSettings.
            User user = null;
            try
            {
                string selectString = "SELECT usr_id,usr_store_id FROM user WHERE usr_user_name= ?";

                string key = selectString + name;
                string checkKey = key.GetHashCode().ToString();


                // A null name skips the query and returns null. Only a found user is cached, so an
                // unknown name is queried again on every call.
                if (m_tableCache.Exists(checkKey))
                {
                    user = (User)m_tableCache.Retrieve(checkKey);
                }
                else if (name != null)
                {
                    lock (m_remoteLockObject)
                    {
                        // name is not null here, so CreateOdbcParameterArray passes it on
                        // unchanged.
                        OdbcParameter[] paramArray = CreateOdbcParameterArray(new object[] { name });
                        OdbcCommand cmd = CreateOdbcCommand(connection, selectString, paramArray);

                        using (OdbcDataReader reader = cmd.ExecuteReader())
                        if (reader.Read())
                        {

                            user = new User();
                            // Both ids are read with GetInt64 with no NULL check, so a NULL
                            // usr_store_id ends in the wrapped exception below. The one-argument
                            // overload maps NULL to 0 instead.
                            user.ID = reader.GetInt64(0);
                            user.StoreID = reader.GetInt64(1);

                            ConfigSettings.StoreID = user.StoreID;
                            ConfigSettings.UserID = user.ID;
                            ConfigSettings.UserName = name;

                            m_tableCache.Add(checkKey, user);

                            ConfigSettings.SaveConfig();
                            
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Wraps any failure, including one from SaveConfig, with the original as its inner
                // exception.
                throw new Exception("Error getting user information: " + GetFormattedExceptionInfo(e), e);
            }

            return user;
        }


        /// <summary>
        /// gets store and populates it with data from server
        /// </summary>
        /// <param name="id"></param>
        /// <returns>Store</returns>
        public Store GetStore(long id)
        {
            // Reads one store row on the background connection and copies its fields into
            // ConfigSettings. An id of 0 or less returns null without opening a connection,
            // although the finally block still runs CloseBackgroundConnection.
            Store store = null;

            lock (m_remoteLockObject)
            {
                OdbcConnection connection = null;
                try
                {
                    if (id > 0)
                    {
                        connection = OpenBackgroundConnection();

                        string selectString = "SELECT sto_number, sto_address, sto_address2, sto_city, sto_state, sto_zip, sto_email, sto_phone, sto_contractor_number " +
                                              "FROM store " +
                                              "WHERE sto_id=?";

                        OdbcParameter[] param = CreateOdbcParameterArray(new object[] {id });
                        OdbcCommand selectCommand = CreateOdbcCommand(connection, selectString, param);


                        // Exceptions from running the query and reading the row are caught and
                        // ignored here. Such a failure returns null, or a partly filled Store if
                        // reading had already begun; only failures before this point reach the
                        // outer catch.
                        try
                        { 
                            OdbcDataReader reader = selectCommand.ExecuteReader();

                            if (reader.Read())
                            {
                                store = new Store();
                                store.Id = id;
                                // The first six columns are read without a NULL check. Columns 6
                                // to 8 are read only when not NULL, otherwise those properties
                                // stay unset.
                                store.Number = reader.GetString(0); 
                                store.Address = reader.GetString(1);
                                store.Address2 = reader.GetString(2);
                                store.City = reader.GetString(3);
                                store.State = reader.GetString(4);
                                store.Zip = reader.GetString(5);
                                
                                if (!reader.IsDBNull(6))
                                {
                                    store.Email = reader.GetString(6);
                                }

                                if (!reader.IsDBNull(7))
                                {
                                    store.Phone = reader.GetString(7);
                                }

                                if (!reader.IsDBNull(8))
                                {
                                    store.ContractorNumber = reader.GetString(8);
                                }

                                // ConfigSettings receives the id, address, phone, email and
                                // contractor number, and SaveConfig stores them. The store number
                                // is kept only on the returned Store.
                                ConfigSettings.StoreID = store.Id;

                                ConfigSettings.StoreAddress = store.Address;
                                ConfigSettings.StoreAddress2 = store.Address2;
                                ConfigSettings.StoreCity = store.City;
                                ConfigSettings.StoreState = store.State;
                                ConfigSettings.StoreZip = store.Zip;

                                ConfigSettings.StorePhone = store.Phone;
                                ConfigSettings.StoreEmail = store.Email;

                                ConfigSettings.ContractorNumber = store.ContractorNumber;

                                ConfigSettings.SaveConfig();

                            }
                        }
                        catch (Exception)
                        { }

                    }
                }
                catch (Exception e)
                {
                    throw new Exception("Error getting store information: " + GetFormattedExceptionInfo(e), e);
                }
                finally
                {
                    // Closes the connection opened above, and waits in CloseBackgroundConnection
                    // until it reports Closed.
                    CloseBackgroundConnection();
                }
            }

            return store;
        }


        /// <summary>
        /// gets the coefficients of the measuring device with the specified serial number
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public string GetMeasureCoefficients(string serialNumber)
        {
            // Returns mde_coefficients from the first row with the given serial number as stored
            // text, or null when no row matches. A null serial number is sent as DBNull, which
            // equals no row, so null comes back.
            string coefs = null;

            lock (m_remoteLockObject)
            {
                try
                {
                    OdbcConnection connection = OpenBackgroundConnection();

                    string selectString = "SELECT mde_coefficients " +
                                          "FROM measure_device " +
                                          "WHERE mde_serial_number=?";

                    OdbcParameter[] param = CreateOdbcParameterArray(new object[] { serialNumber });

                    OdbcDataReader reader = CreateOdbcCommand(connection, selectString, param).ExecuteReader();

                    if (reader.Read())
                    {
                        coefs = reader.GetString(0);
                    }

                }
                catch (Exception e)
                {
                    throw new Exception("Error getting coefficient info: " + GetFormattedExceptionInfo(e), e);
                }
                finally
                {
                    CloseBackgroundConnection();
                }
            }

            return coefs;
        }

        /// <summary>
        /// Gets user info from remote server when passed a unique user name
        /// Fills in user info in ConfigSettings
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public User GetUser(string name)
        {
            // Opens its own connection and joins user to store and dealership, so all three ids
            // come from one query. It updates and saves ConfigSettings, then loads the store
            // through GetStore, and unlike the two-argument overload it does not use the cache.
            User user = null;

            lock (m_remoteLockObject)
            {
                try
                {
                    if (name != null)
                    {


                        // The using block closes this connection when the block exits, including
                        // when an exception is thrown.
                        using (OdbcConnection connection = new OdbcConnection(ConfigSettings.ConnectionString))
                        {
                            connection.Open();

                            string selectString = "SELECT usr_id,usr_store_id, dlr_id " +
                                                  "FROM user " +
                                                  "LEFT JOIN store ON sto_id=usr_store_id " +
                                                  "LEFT JOIN dealership ON dlr_id=sto_dealership_id " +
                                                  "WHERE usr_user_name=?";

                            OdbcParameter[] paramArray = CreateOdbcParameterArray(new object[] { name });

                            OdbcDataReader reader = CreateOdbcCommand(connection, selectString, paramArray).ExecuteReader();

                            if (reader.Read())
                            {

                                user = new User();
                                user.ID = reader.GetInt64(0);
                                // A NULL store id becomes 0. Convert.ToInt64 accepts whichever
                                // numeric type the driver returns for the column.
                                user.StoreID = reader.IsDBNull(1) ? 0 : Convert.ToInt64(reader.GetValue(1));
                                // Because of the LEFT JOINs, a user without a store or a
                                // dealership gets 0 for the missing id.
                                user.DealerID = reader.IsDBNull(2) ? 0 : Convert.ToInt64(reader.GetValue(2));

                                ConfigSettings.UserID = user.ID;
                                ConfigSettings.StoreID = user.StoreID;
                                ConfigSettings.DealerID = user.DealerID;
                                ConfigSettings.UserName = name;

                                ConfigSettings.SaveConfig();

                            }

                            // GetStore runs while this thread still holds the remote lock, and
                            // re-entry lets it take that lock again and use the separate
                            // background connection. It also overwrites the store fields in
                            // ConfigSettings and saves them a second time.
                            if (user != null && user.StoreID > 0)
                            {
                                user.Store = GetStore(user.StoreID);
                            }


                        }

                    }
                }
                catch (Exception e)
                {
                    // Any failure, including one inside GetStore, is rethrown wrapped with the
                    // original as its inner exception.
                    throw new Exception("Error getting user information: " + GetFormattedExceptionInfo(e), e);
                }
            }
            return user;
        }

        /// <summary>
        /// gets user info from values stored in the ConfigSettings
        /// </summary>
        /// <returns></returns>
        public User GetUserFromConfigSettings()
        {
            // Builds a User from the saved settings without touching either database. It copies
            // the three ids and the store's address, phone and email, while Store.Id stays unset
            // because the id is carried in StoreID on the User.
            User user = null;

            // The local lock only serialises these ConfigSettings reads with other work that holds
            // the same lock.
            lock (m_localLockObject)
            {

                user = new User();
                user.ID = ConfigSettings.UserID;
                user.StoreID = ConfigSettings.StoreID;
                user.DealerID = ConfigSettings.DealerID;

                user.Store = new Store();
                user.Store.Address = ConfigSettings.StoreAddress;
                user.Store.Address2 = ConfigSettings.StoreAddress2;
                user.Store.City = ConfigSettings.StoreCity;
                user.Store.State = ConfigSettings.StoreState;
                user.Store.Zip = ConfigSettings.StoreZip;
                user.Store.Phone = ConfigSettings.StorePhone;
                user.Store.Email = ConfigSettings.StoreEmail;

            }
            return user;
        }

        /// <summary>
        /// A new gateway is created for each call and its Retrieve result is returned;
        /// SyncDownloadJobs passes that Job on to the FileSystem save method.
        /// </summary>
        public Job DownloadJob(int jobId)
        {
            TableGateways.HSJobsGateway gate = new TableGateways.HSJobsGateway();
            return gate.Retrieve(jobId);
        }
    
        /// <summary>
        /// deletes existing reminder and custom dates for all doors in passed in job
        /// </summary>
        /// <param name="job"></param>
        private void DeleteExistingReminderDates(Job job, OdbcConnection connection)
        {
            // Empties the lookup cache, then removes the job's date rows of types 18, 19 and 20 on
            // the caller's connection with a single DELETE.
            lock (m_remoteLockObject)
            {
                m_tableCache = new CacheStore();

                string deleteString = "DELETE FROM date WHERE dat_job_id=? AND (dat_dtt_id=18 OR dat_dtt_id=19 OR dat_dtt_id=20)";

                // A job.Id of 0 would be sent as NULL by CreateOdbcParameterArray, and
                // dat_job_id=NULL matches no row, so nothing would be deleted.
                OdbcParameter[] paramArray = CreateOdbcParameterArray(new object[] { job.Id});
                CreateOdbcCommand(connection, deleteString, paramArray).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The type, message and stack trace of an exception and of each inner exception, as text
        /// for error messages and logs.
        /// </summary>
        private string GetFormattedExceptionInfo(Exception e)
        {
            // Walks from e down the InnerException chain. Each level adds its type's full name and
            // message on one line and its stack trace on the next, with "Inner exception:" before
            // every level after the first, so a wrapper around an OdbcException gives two such
            // blocks.
            System.Text.StringBuilder info = new System.Text.StringBuilder();
            for (Exception current = e; current != null; current = current.InnerException)
            {
                if (current != e)
                {
                    info.AppendLine("Inner exception:");
                }
                info.AppendLine(current.GetType().FullName + ": " + current.Message);
                info.AppendLine(current.StackTrace);
            }
            return info.ToString();
        }

    }
}
