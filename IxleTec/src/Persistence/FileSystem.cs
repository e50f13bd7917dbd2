/*
 * Stores jobs as XML files on disk under configured folders: a jobs folder for each job's main
 * file, a drafts folder with one subfolder per PO number, a backup folder, a signatures folder,
 * and an uploadtimes folder inside the jobs folder. Loading goes through the two directory
 * readers, which turn every *.xml file in a folder into a Job in an ArrayList; the finished-jobs
 * and drafts lookups build on them. Saving creates any missing folders, may assign or date-stamp
 * the PO number and file name, then writes the serialized job as a draft and, for a primary job,
 * to the backup and jobs folders. Paths are joined with backslashes.
 */
using System;
using System.Collections;

namespace IxleTec.Persistence
{
	internal class FileSystem
	{
		/// <summary>
		/// Deletes only the files directly inside the job's drafts folder; the folder and any
		/// subfolders stay, and a missing folder is a no-op. jobName is the folder name, which
		/// SaveJobToJambscan sets to the PO number.
		/// </summary>
		public static void DeleteDrafts(string jobName) {
			string path = Models.ConfigSettings.DraftsPath + @"\" + jobName;

			if (System.IO.Directory.Exists(path)) {
				System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(path);
				foreach (System.IO.FileInfo file in info.GetFiles()) {
					file.Delete();
				}
			}
		}
		
		public static void DeleteJob(string jobName) {
			// jobName has no extension; ".xml" is appended here.
			string path = Models.ConfigSettings.JobsPath + @"\" + jobName + ".xml";
			if (System.IO.File.Exists(path)) {
				System.IO.File.Delete(path);
			}
		}

		/// <summary>
		/// A missing directory gives an empty list, not an error. Each file is read in the lighter
		/// form, and any exception from the reader propagates and aborts the whole scan.
		/// </summary>
		public static ArrayList GetJobsFromDirectoryLite(string path) {
			ArrayList returnArray = new ArrayList();
			System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(path);
			if (dirInfo.Exists) {
				foreach (System.IO.FileInfo fileinfo in dirInfo.GetFiles("*.xml")) {
					Models.Job newJob = XmlSerialization.JobXmlSerializer.ReadJobFromFileLite(fileinfo.FullName);
					returnArray.Add(newJob);
				}
			}
			return returnArray;
		}
		
		/// <summary>
		/// Same scan as GetJobsFromDirectoryLite, but each file is read in full.
		/// </summary>
		public static ArrayList GetJobsFromDirectory(string path) {
			ArrayList returnArray = new ArrayList();
			System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(path);
			if (dirInfo.Exists) {
				foreach (System.IO.FileInfo fileinfo in dirInfo.GetFiles("*.xml")) {
					Models.Job newJob = XmlSerialization.JobXmlSerializer.ReadJobFromFile(fileinfo.FullName);
					returnArray.Add(newJob);
				}
			}
			return returnArray;
		}

		public static ArrayList GetJobFilesFromJambscan() {
			return GetJobsFromDirectoryLite(Models.ConfigSettings.JobsPath);
		}

		/// <summary>
		/// Returns null, not an empty list, when the job has no PO number or has no drafts folder,
		/// so callers must check for null.
		/// </summary>
		public static ArrayList GetDrafts(IxleTec.Models.Job job) {
			ArrayList returnArray = null;
			if (job.PoNumber != null && System.IO.Directory.Exists(Models.ConfigSettings.DraftsPath + @"\" + job.PoNumber)) {
				returnArray = GetJobsFromDirectory(Models.ConfigSettings.DraftsPath + @"\" + job.PoNumber);
			}
			return returnArray;
		}

		/// <summary>
		/// Reads every job in full, then keeps only those marked complete or quoted.
		/// </summary>
		public static ArrayList GetFinishedJobFilesFromJambscan() {
			ArrayList jobArray = GetJobsFromDirectory(Models.ConfigSettings.JobsPath);
			ArrayList returnArray = new ArrayList();
			foreach (Models.Job job in jobArray) {
				if (job.IsComplete || job.IsQuoted) {
					returnArray.Add(job);
				}
			}
			return returnArray;
		}

		public static bool DraftNameExists(IxleTec.Models.Job job, string draftName) {
			return System.IO.File.Exists(Models.ConfigSettings.DraftsPath + @"\" + job.PoNumber + @"\" + draftName + ".xml");
		}

		/// <summary>
		/// Saving takes these steps in order: create folders, settle the name for a job not yet on
		/// disk, make the drafts subfolder, serialize once, then write the same XML to every
		/// target.
		/// </summary>
		public static void SaveJobToJambscan(IxleTec.Models.Job job, bool showSuccess) {
			if (!System.IO.Directory.Exists(Models.ConfigSettings.JobsPath)) {
				System.IO.Directory.CreateDirectory(Models.ConfigSettings.JobsPath);
			}

			if (!System.IO.Directory.Exists(Models.ConfigSettings.BackupPath)) {
				System.IO.Directory.CreateDirectory(Models.ConfigSettings.BackupPath);
			}

			if (!System.IO.Directory.Exists(Models.ConfigSettings.DraftsPath)) {
				System.IO.Directory.CreateDirectory(Models.ConfigSettings.DraftsPath);
			}
			
			if (System.IO.Directory.Exists(Models.ConfigSettings.JobsPath)) {
				if (!System.IO.File.Exists(Models.ConfigSettings.JobsPath + @"\" + job.FileName)) {
					// Naming runs only while the job's main file does not yet exist, so later
					// saves keep the name already chosen.
					if (job.PoNumber == null) {
						// With no PO number, one is built from the last name and today's date, as
						// in "Smith MM-dd-yyyy"; FileName is left unchanged on this branch.
						job.PoNumber = job.CustomerLastName + " " + DateTime.Now.ToString("MM-dd-yyyy");
					}
					else {
						// A name counts as stamped when it has a hyphen after the first character
						// and a later second hyphen. The "MM-dd-yyyy" stamp supplies both, so
						// "A-1" is stamped but "A-1-2" is not. This keeps a PoNumber from being
						// stamped twice. A job from the central database (Id set) keeps its PO
						// number, so its file is found under that number.
						if (job.Id == 0 && (job.FileName.IndexOf("-") <= 0 || job.FileName.LastIndexOf("-") <= job.FileName.IndexOf("-"))) {
							if (job.PoNumber.IndexOf("-") <= 0 || job.PoNumber.LastIndexOf("-") <= job.PoNumber.IndexOf("-")) {
								job.PoNumber = job.PoNumber + " " + DateTime.Now.ToString("MM-dd-yyyy");
							}
							job.FileName = job.PoNumber + ".xml";
						}
					}
				}

				// The drafts subfolder is named by PoNumber, so the naming above must run first.
				if (!System.IO.Directory.Exists(Models.ConfigSettings.DraftsPath + @"\" + job.PoNumber)) {
					System.IO.Directory.CreateDirectory(Models.ConfigSettings.DraftsPath + @"\" + job.PoNumber);
				}

				XmlSerialization.JobXmlSerializer serializer = new IxleTec.XmlSerialization.JobXmlSerializer();
				String result = serializer.ToXml(job);

				// The draft is always written and overwrites a draft with the same DraftName.
				System.IO.File.WriteAllText(Models.ConfigSettings.DraftsPath + @"\" + job.PoNumber + @"\" + job.DraftName + ".xml", result);
				// Only a primary job reaches the backup and jobs folders; the backup is written
				// first.
				if (job.IsPrimary) {
					if (System.IO.Directory.Exists(Models.ConfigSettings.BackupPath)) {
						System.IO.File.WriteAllText(Models.ConfigSettings.BackupPath + @"\" + job.FileName, result);
					}
					System.IO.File.WriteAllText(Models.ConfigSettings.JobsPath + @"\" + job.FileName, result);
				}
				if (showSuccess) {
					// Shown only when showSuccess is set; the call blocks until the box is closed.
					System.Windows.Forms.MessageBox.Show("Job successfully saved.");
				}
			}
		}

		/// <summary>
		/// The image is always encoded as PNG, whatever extension SignatureFileName has, and
		/// File.Create replaces an existing file.
		/// </summary>
		public static void SaveSignatureToJambscan(IxleTec.Models.Job job, System.Drawing.Image signature) {
			if (!System.IO.Directory.Exists(Models.ConfigSettings.SignaturesPath)) {
				System.IO.Directory.CreateDirectory(Models.ConfigSettings.SignaturesPath);
			}

			if (System.IO.Directory.Exists(Models.ConfigSettings.SignaturesPath)) {
				using (System.IO.Stream stream = System.IO.File.Create(Models.ConfigSettings.SignaturesPath + @"\" + job.SignatureFileName)) {
					signature.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
				}
			}
		}

		public static bool JobExistsLocally(IxleTec.Models.Job job) {
			bool returnVal = false;
			// True only when FileName is set and that file exists in the jobs folder.
			if (System.IO.Directory.Exists(Models.ConfigSettings.JobsPath) && job.FileName != null && System.IO.File.Exists(Models.ConfigSettings.JobsPath + @"\" + job.FileName)) {
				returnVal = true;
			}
			return returnVal;
		}

		/// <summary>
		/// The upload time is kept as the last write time of an empty marker file named FileName
		/// plus ".txt"; calling again moves the time forward.
		/// </summary>
		public static void WriteUploadDateTime(IxleTec.Models.Job job) {
			if (!System.IO.Directory.Exists(Models.ConfigSettings.JobsPath + @"\uploadtimes")) {
				System.IO.Directory.CreateDirectory(Models.ConfigSettings.JobsPath + @"\uploadtimes");
			}
			System.IO.File.WriteAllText(Models.ConfigSettings.JobsPath + @"\uploadtimes\" + job.FileName + ".txt", "");
		}

		public static DateTime GetUploadDateTime(IxleTec.Models.Job job) {
			// new DateTime(0) is DateTime.MinValue, returned when no marker exists. The stored
			// time is local.
			DateTime returnVal = new DateTime(0);
			if (System.IO.File.Exists(Models.ConfigSettings.JobsPath + @"\uploadtimes\" + job.FileName + ".txt")) {
				System.IO.FileInfo info = new System.IO.FileInfo(Models.ConfigSettings.JobsPath + @"\uploadtimes\" + job.FileName + ".txt");
				returnVal = info.LastWriteTime;
			}
			return returnVal;
		}

		/// <summary>
		/// Returns the whole text of username.txt in the token folder, untrimmed, or null if the
		/// folder or file is missing.
		/// </summary>
		public static string GetToken(string username) {
			string returnVal = null;
			if (System.IO.Directory.Exists(Models.ConfigSettings.TokenPath)) {
				if (System.IO.File.Exists(Models.ConfigSettings.TokenPath + @"\" + username + ".txt")) {
					returnVal = System.IO.File.ReadAllText(Models.ConfigSettings.TokenPath + @"\" + username + ".txt");
				}
			}
			return returnVal;
		}
	}
}
