/*
 * Static helpers: a ping-based check for a network connection, an MD5 hex digest of a string, and
 * reading a settings text file into a list of lines.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Security.Cryptography;
using System.Net.NetworkInformation; //ping
using System.Data.Common;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for Utilities.
	/// </summary>
	class Utilities
	{
		#region public methods
        /// <summary>
        /// Determins whether there is an internet connection available
        /// </summary>
        /// <returns>True when a connection appears to be available.</returns>
        public static bool isConnectionAvailable()
        {
            bool isConnection = false;
            // Hosts come from the ConnectionCheckHosts app setting as a comma-separated list, with
            // a built-in list when the setting is absent; the entries are not trimmed.
            string[] hosts = (System.Configuration.ConfigurationManager.AppSettings["ConnectionCheckHosts"] ?? "www.google.com,www.microsoft.com,8.8.8.8,8.8.4.4").Split(',');

            Ping ping = new Ping();

            int count = 0;

            try
            {
                for (int i = 0; i < hosts.Length; i++)
                {
                    // Each host gets a 10 ms timeout, and the first success returns true. Example
                    // with four hosts: the first fails (count 1), the second succeeds, so the
                    // result is true and the rest are skipped.
                    if (ping.Send(hosts[i], 10).Status != IPStatus.Success)
                    {
                        count++;
                        if (count < hosts.Length)
                        {
                            continue;
                        }
                    }

                    // When every host has failed, the thrown exception is caught below, so the
                    // method returns false rather than throwing. Any exception from Send also ends
                    // the check with false without trying the later hosts.
                    if (count == hosts.Length)
                    {
                        isConnection = false;
                        throw new Exception("There doest seem to be a network/internet connection.\\r\\n \r\n                            Please contact your system administrator");
                    }

                    isConnection = true;

                    break;

                }
            }
            catch (Exception)
            {
                isConnection = false;
            }
            finally
            {
                ping.Dispose();
            }

            return isConnection;
        }
        public static string  MD5(string Value)
        {
            MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
            // Characters outside ASCII are encoded as '?' before hashing; each of the 16 hash
            // bytes becomes two lowercase hex digits, giving 32 characters.
            byte[] data = System.Text.Encoding.ASCII.GetBytes(Value);
            data = x.ComputeHash(data);
            string ret = "";
            for (int i = 0; i < data.Length; i++)
                ret += data[i].ToString("x2").ToLower();
            return ret;
        }

		/// <summary>
		/// Reads the lines from a text file and returns an ArrayList of the values read.
		/// </summary>
		/// <param name="fileName">The name of the file to read.</param>
		/// <returns>An ArrayList of all the lines in the file.</returns>
		public static ArrayList GetValuesFromTextFile( string fileName )
		{
			// Stays null when the file does not exist; an empty file gives an empty list.
			ArrayList list = null;

			// The file is looked up in the settings folder, with ".txt" added when missing; e.g.
			// "Colors" becomes Colors.txt.
			string buildPath = ConfigSettings.SettingsPath + @"\" + fileName;
			if( ! buildPath.EndsWith(".txt") )
			{
				buildPath += ".txt";
			}

			if( System.IO.File.Exists( buildPath ) )
			{
				list = new ArrayList();

				System.IO.StreamReader streamReader = null;				

				try
				{
					streamReader = new System.IO.StreamReader(buildPath);
					string line = null;
					
					while((line = streamReader.ReadLine()) != null)
					{
						list.Add( line );
					}
				}
				finally
				{
					// The reader is closed in finally so the file is released even when reading
					// throws.
					if( streamReader != null )
					{
						streamReader.Close();
					}
				}
			}

			return list;
		}
		#endregion
	}
}
