using System;
using System.Threading;
using System.Windows.Forms;

using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec
{
    /// <summary>
    /// The program's one window. It shows one page at a time: the menu, or the page a menu button
    /// or another page opens. The static members let every page open another.
    /// </summary>
    public partial class MainPage : Form
    {
        private static MainPage instance = null;

        private static int jobsToDownload = 0;
        private static bool askForDownloadSync = false;
        private static readonly object saveLock = new object();

        /// <summary>
        /// The page on show.
        /// </summary>
        private Control currentPage = null;

        private MainPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The one main window, created on first use.
        /// </summary>
        public static MainPage GetInstance()
        {
            if (instance == null)
            {
                instance = new MainPage();
            }
            return instance;
        }

        /// <summary>
        /// Number of the store's online jobs that are not on this tablet yet, counted at start.
        /// </summary>
        public static int JobsToDownload
        {
            get { return jobsToDownload; }
        }

        /// <summary>
        /// True while the start-up offer to download the waiting online jobs is still open.
        /// </summary>
        public static bool AskForDownloadSync
        {
            get { return askForDownloadSync; }
            set { askForDownloadSync = value; }
        }

        public static void OpenMenuPage()
        {
            GetInstance().ShowPage(delegate { return new MenuPage(); });
        }

        public static void OpenDownloadPage()
        {
            GetInstance().ShowPage(delegate { return new SubPageDownload(); });
        }

        /// <summary>
        /// Shows the upload page anew, so that its lists are read again.
        /// </summary>
        public static void OpenUploadPage()
        {
            GetInstance().ShowPage(delegate { return new SubPageUpload(); });
        }

        /// <summary>
        /// Saves the job to its files. Pages may call this from a worker thread; one save runs at
        /// a time.
        /// </summary>
        public static void SaveJob(Job job)
        {
            lock (saveLock)
            {
                FileSystem.SaveJobToJambscan(job, false);
            }
        }

        /// <summary>
        /// Replaces the page on show by the one the factory makes. Pages may ask for this from a
        /// worker thread, so the change is made on the window's thread.
        /// </summary>
        private void ShowPage(Func<Control> createPage)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { ShowPage(createPage); });
                return;
            }

            Control oldPage = currentPage;
            currentPage = createPage();
            currentPage.Location = new System.Drawing.Point(0, 0);
            PagePanel.Controls.Add(currentPage);
            if (oldPage != null)
            {
                PagePanel.Controls.Remove(oldPage);
                oldPage.Dispose();
            }
        }

        private void MainPage_Load(object sender, EventArgs e)
        {
            OpenMenuPage();
            ThreadPool.QueueUserWorkItem(delegate { CheckJobsToDownload(); });
        }

        /// <summary>
        /// Runs at start on a worker thread: reads the store's online jobs for the download page,
        /// counts those not on this tablet yet and, when there are some, offers to download them.
        /// </summary>
        internal void CheckJobsToDownload()
        {
            try
            {
                Repository.RefreshOneCutJobs(false);
                jobsToDownload = DataLayer.GetInstance().NumberOfDownloadJobsToSync;
            }
            catch (Exception)
            {
                // No central database now: there is nothing to offer.
                return;
            }
            if (jobsToDownload > 0)
            {
                askForDownloadSync = true;
                BeginInvoke((MethodInvoker)AskToSyncDownloadJobs);
            }
        }

        /// <summary>
        /// The offer to download the waiting online jobs, unless the download page has already
        /// shown them.
        /// </summary>
        private void AskToSyncDownloadJobs()
        {
            if (!askForDownloadSync)
            {
                return;
            }
            askForDownloadSync = false;
            string message = jobsToDownload + " of your online jobs are not on this tablet yet. Download them now?";
            if (MessageBox.Show(this, message, "Download Jobs", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DataLayer.GetInstance().SyncDownloadJobs();
                jobsToDownload = DataLayer.GetInstance().NumberOfDownloadJobsToSync;
            }
        }
    }
}
