namespace IxleTec.Persistence
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Web;
    using System.Data.SqlServerCe;
    using IxleTec.Models;

    internal partial class DataLayer
    {
        /// <summary>
        /// Fetches each local style's knockout and beauty images by FTP into the knockout and
        /// beauty image folders, and stores the knockout file name, URL-encoded, in Style.Image,
        /// where GetKnockoutStyleImagePath reads it. Runs after CopyStyleData has filled the image
        /// paths. A style whose knockout file was neither fetched nor there already gets a NULL
        /// Image.
        /// </summary>
        public void DownloadStyleImages()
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
                    List<string> knockoutPaths = new List<string>();
                    List<string> beautyPaths = new List<string>();

                    string query = @"SELECT 
                                            ID, OriginalImagePath, OriginalBeautyImagePath 
                                        FROM 
                                            Style";

                    SqlCeDataReader reader = CreateSqlCeCommand(localConnection, query, CreateSqlCeParameterArray()).ExecuteReader();

                    while (reader.Read())
                    {
                        ids.Add(reader.GetInt64(0));
                        knockoutPaths.Add(reader.IsDBNull(1) ? null : reader.GetString(1));
                        beautyPaths.Add(reader.IsDBNull(2) ? null : reader.GetString(2));
                    }

                    for (int i = 0; i < ids.Count; i++)
                    {
                        string image = DownloadImage(knockoutPaths[i], ConfigSettings.KnockoutImagesPath);
                        // No local column holds the beauty image, so its file is only fetched.
                        DownloadImage(beautyPaths[i], ConfigSettings.BeautyImagesPath);

                        string sqlText = @"UPDATE 
                                                Style 
                                            SET 
                                                Image = ? 
                                            WHERE 
                                                ID = ?";

                        object[] parmValues = new object[] { (object)image ?? DBNull.Value, ids[i] };
                        SqlCeParameter[] localParms = CreateSqlCeParameterArray(parmValues);
                        CreateSqlCeCommand(localConnection, sqlText, localParms).ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error downloading style images: " + GetFormattedExceptionInfo(ex), ex);
                }
                finally
                {
                    CloseLocalConnection(localConnection);
                }
            }
        }

        /// <summary>
        /// Fetches one catalogue image by FTP into the given folder under its own file name and
        /// returns that name URL-encoded, since the image path readers URL-decode it. Returns null
        /// for an empty path, or when the download failed and no earlier copy of the file is
        /// there. A failed download leaves an earlier copy in place.
        /// </summary>
        private string DownloadImage(string remotePath, string folder)
        {
            if (String.IsNullOrEmpty(remotePath))
            {
                return null;
            }

            // Remote paths use forward slashes; the last part is the file name.
            string fileName = remotePath.Substring(remotePath.LastIndexOf('/') + 1);

            if (fileName.Length == 0)
            {
                return null;
            }

            string targetFile = folder + "\\" + fileName;

            Ftp.DownloadFile(remotePath, targetFile);

            if (!File.Exists(targetFile))
            {
                return null;
            }

            return HttpUtility.UrlEncode(fileName);
        }
    }
}
