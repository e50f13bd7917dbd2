using System;
using System.Linq;
using System.Windows.Forms;

using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec.Tests
{
    /// <summary>
    /// The seed store's jobs as a signed-in measurer downloads them, and answers to the dialogs
    /// the program shows on the way.
    /// </summary>
    internal static class SeedJobs
    {
        /// <summary>
        /// Downloads the online job with the PO number and saves it on the tablet, as the download
        /// page does. Needs the signed-in start.
        /// </summary>
        internal static Job Download(string poNumber)
        {
            Job listed = DataLayer.GetInstance().GetAvailableJobsToDownload(false).Cast<Job>().Single(j => j.PoNumber == poNumber);
            Job job = DataLayer.GetInstance().DownloadJob(listed.Id);
            FileSystem.SaveJobToJambscan(job, false);
            return job;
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
