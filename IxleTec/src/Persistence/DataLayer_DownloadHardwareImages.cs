namespace IxleTec.Persistence
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlServerCe;
    using IxleTec.Models;

    internal partial class DataLayer
    {
        /// <summary>
        /// Fetches each local hardware item's large and small images by FTP into the hardware
        /// image folders, and stores their file names, URL-encoded, in Hardware.Image and
        /// Hardware.SmallImage, where GetLargeHardwareImagePath and GetSmallHardwareImagePath read
        /// them. Runs after CopyHardwareData has filled the image paths. An image that was neither
        /// fetched nor there already leaves its column NULL.
        /// </summary>
        public void DownloadHardwareImages()
        {
            lock (m_localLockObject)
            {
                SqlCeConnection localConnection = null;

                m_tableCache = new CacheStore();

                try
                {
                    localConnection = OpenNonSharedLocalConnection();

                    // Every row is read before the first download, so the reader has finished with
                    // the table before the updates below write to it.
                    List<long> ids = new List<long>();
                    List<string> largePaths = new List<string>();
                    List<string> smallPaths = new List<string>();

                    string query = @"SELECT 
                                            ID, LargeImagePath, SmallImagePath 
                                        FROM 
                                            Hardware";

                    SqlCeDataReader reader = CreateSqlCeCommand(localConnection, query, CreateSqlCeParameterArray()).ExecuteReader();

                    while (reader.Read())
                    {
                        ids.Add(reader.GetInt64(0));
                        largePaths.Add(reader.IsDBNull(1) ? null : reader.GetString(1));
                        smallPaths.Add(reader.IsDBNull(2) ? null : reader.GetString(2));
                    }

                    for (int i = 0; i < ids.Count; i++)
                    {
                        string image = DownloadImage(largePaths[i], ConfigSettings.HardwareLargeImagesPath);
                        string smallImage = DownloadImage(smallPaths[i], ConfigSettings.HardwareSmallImagesPath);

                        string sqlText = @"UPDATE 
                                                Hardware 
                                            SET 
                                                Image = ?, SmallImage = ? 
                                            WHERE 
                                                ID = ?";

                        object[] parmValues = new object[] { (object)image ?? DBNull.Value, (object)smallImage ?? DBNull.Value, ids[i] };
                        SqlCeParameter[] localParms = CreateSqlCeParameterArray(parmValues);
                        CreateSqlCeCommand(localConnection, sqlText, localParms).ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error downloading hardware images: " + GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    CloseLocalConnection(localConnection);
                }
            }
        }
    }
}
