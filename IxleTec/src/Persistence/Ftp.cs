/*
 * Downloads one catalog file over FTP and writes it to a local path. The given uri is appended to
 * the host and catalog folder; host, user and password come from the application settings, with
 * built-in fallbacks. The whole response is held in memory, then written to targetFileName,
 * replacing any existing file. Any failure, from the request through the file write, is caught and
 * returned as null, so callers cannot tell the cause.
 */
using System;
using System.Net;
using System.IO;

namespace IxleTec.Persistence {
	class Ftp {

		public static System.IO.FileInfo DownloadFile(string uri, string targetFileName) {
			uri = "ftp://" + (System.Configuration.ConfigurationManager.AppSettings["FtpHost"] ?? "images.files.example") + "/images.files.example/catalog/" + uri;
			string un = System.Configuration.ConfigurationManager.AppSettings["FtpUser"] ?? "FTP_USERNAME";
			string pw = System.Configuration.ConfigurationManager.AppSettings["FtpPassword"] ?? "FTP_PASSWORD";
			FileInfo result = null;
			byte[] resultBytes = new byte[0];
			try {
				System.Net.FtpWebRequest ftpWebRequest = System.Net.WebRequest.Create(uri) as System.Net.FtpWebRequest;

				ftpWebRequest.Credentials = new System.Net.NetworkCredential(un, pw);
				ftpWebRequest.Method = System.Net.WebRequestMethods.Ftp.DownloadFile;
				// Timeout is in milliseconds, so ten seconds.
				ftpWebRequest.Timeout = 10000;
				ftpWebRequest.UsePassive = true;
				ftpWebRequest.UseBinary = true;

				using (System.Net.FtpWebResponse ftpWebResponse = ftpWebRequest.GetResponse() as System.Net.FtpWebResponse)
				using (System.IO.Stream responseStream = ftpWebResponse.GetResponseStream()) {

					MemoryStream memoryStream = new System.IO.MemoryStream();
					byte[] buffer = new byte[1024];
					// Reads 1 KB at a time until Read returns 0, which marks the end of the
					// stream.
					while (true) {
						int bytesRead = responseStream.Read(buffer, 0, buffer.Length);
						if (bytesRead == 0)
							break;
						else
							memoryStream.Write(buffer, 0, bytesRead);
					}

					resultBytes = memoryStream.ToArray();
					memoryStream.Close();
				}
				// FileMode.Create truncates an existing file before the bytes are written.
				using (BinaryWriter bw = new BinaryWriter(new FileStream(targetFileName, FileMode.Create, FileAccess.ReadWrite))) {
					bw.Write(resultBytes);
				}
				result = new FileInfo(targetFileName);

			}
			catch (Exception) {
				result = null;
			}

			return result;
		}
	}
}
