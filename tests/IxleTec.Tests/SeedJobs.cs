using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec.Tests
{
    /// <summary>
    /// The seed store's catalogue and jobs, as a signed-in measurer gets them from the central
    /// database stand-in, and ways to reach what the program shows.
    /// </summary>
    internal static class SeedJobs
    {
        private static bool catalogueCopied;

        /// <summary>
        /// Signs in the seed user with the connection string of the shipped config, copies the
        /// catalogue to the local database once, then downloads the job with the PO number and
        /// saves it on the tablet, as the download page does.
        /// </summary>
        internal static Job Download(string poNumber)
        {
            if (!catalogueCopied)
            {
                XmlDocument config = new XmlDocument();
                config.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IxleTec.exe.config"));
                ConfigSettings.ConnectionString = config.SelectSingleNode("//appSettings/add[@key='ConnectionString']/@value").Value;
                ConfigSettings.UserName = "measurer@example.com";
                ConfigSettings.JambScanUser = DataLayer.GetInstance().GetUser(ConfigSettings.UserName);
                // Opens the local database, which the catalogue copy writes through.
                DataLayer.GetInstance().GetFamilies();
                DataLayer.GetInstance().UpdateLocalTables();
                catalogueCopied = true;
            }
            Job listed = DataLayer.GetInstance().GetAvailableJobsToDownload(false).Cast<Job>().Single(j => j.PoNumber == poNumber);
            Job job = DataLayer.GetInstance().DownloadJob(listed.Id);
            FileSystem.SaveJobToJambscan(job, false);
            return job;
        }

        /// <summary>
        /// The control with the designer name below the given one.
        /// </summary>
        internal static T Find<T>(Control root, string name) where T : Control
        {
            return StartTests.Descendants(root).OfType<T>().Single(c => c.Name == name);
        }

        /// <summary>
        /// Runs the action on the dialog of that type as soon as it is open, so that a test can
        /// answer a dialog the program shows modally.
        /// </summary>
        internal static void WhenShown<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    answer(dialog);
                }
            };
            timer.Start();
        }
    }
}
