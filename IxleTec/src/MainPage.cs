using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

using IxleTec.Models;
using IxleTec.Persistence;
using IxleTec.UserControls;
using IxleTec.UserControls.LaserMeasure;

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
        private static bool calibrationMode = false;

        /// <summary>
        /// The encoder arm, opened when a measure or calibration page first needs it.
        /// </summary>
        private PhidgetsInterop device = null;

        /// <summary>
        /// The page on show.
        /// </summary>
        private Control currentPage = null;

        /// <summary>
        /// Signs in and updates the catalogue at start, off the window's thread.
        /// </summary>
        private Thread startThread = null;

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

        /// <summary>
        /// True while the calibration page shows; the arm then leaves its range position to the
        /// page's Index Range button.
        /// </summary>
        public static bool CalibrationMode
        {
            get { return calibrationMode; }
        }

        /// <summary>
        /// Raised on the window's thread when the red hardware button is pressed. Only the page
        /// on show gets it: the handlers are dropped whenever the page changes.
        /// </summary>
        public event SerialDataReceivedEventHandler RedButtonClicked;

        /// <summary>
        /// Raised on the window's thread when the yellow hardware button is pressed. Only the
        /// page on show gets it.
        /// </summary>
        public event SerialDataReceivedEventHandler YellowButtonClicked;

        /// <summary>
        /// Raised when the arm has found its index marks. Only the page on show gets it.
        /// </summary>
        public event EventHandler DeviceIndexed;

        /// <summary>
        /// Called by the arm when it has found its index marks.
        /// </summary>
        public void OnDeviceIndexed(EventArgs e)
        {
            EventHandler handler = DeviceIndexed;
            if (handler != null)
            {
                handler(this, e);
            }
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
        /// Shows the page where the door's options are set before measuring: the single-swing page,
        /// the double-swing page, or for every other system SubPageSpecifyDoor with the panel of
        /// that system.
        /// </summary>
        public static void OpenSpecifyDoorPage(Job job, Door door)
        {
            GetInstance().ShowPage(delegate
            {
                if (door.System == "Single Swing")
                {
                    return SpecifySingleSwingPageFactory.Create(job, door);
                }
                if (door.System == "Double Swing")
                {
                    return SpecifyDoubleSwingPageFactory.Create(job, door);
                }
                return new SubPageSpecifyDoor(job, door);
            });
        }

        /// <summary>
        /// Shows the calibration page with the arm.
        /// </summary>
        public static void OpenCalibrationPage()
        {
            GetInstance().ShowPage(delegate { return new SubPageScribeCalibration(GetInstance().Device); });
        }

        public static void OpenPocketDoorMeasurePage(Job job, Door door)
        {
            OpenDeviceMeasurePage(job, door);
        }

        public static void OpenBarnDoorMeasurePage(Job job, Door door)
        {
            OpenDeviceMeasurePage(job, door);
        }

        public static void OpenClosetDoorMeasurePage(Job job, Door door)
        {
            OpenDeviceMeasurePage(job, door);
        }

        public static void OpenPrehungDoorMeasurePage(Job job, Door door)
        {
            OpenDeviceMeasurePage(job, door);
        }

        public static void OpenLegacyDeviceDoorMeasurePage(Job job, Door door)
        {
            OpenDeviceMeasurePage(job, door);
        }

        /// <summary>
        /// Every system is measured with the arm on the same page; the door's template decides
        /// which points it asks for. With the disto measure method, swing doors go to the laser
        /// page instead.
        /// </summary>
        private static void OpenDeviceMeasurePage(Job job, Door door)
        {
            if (OpenLaserMeasurePage(job, door))
            {
                return;
            }
            GetInstance().ShowPage(delegate { return new SubPageMeasureDoor(GetInstance().Device, job, door); });
        }

        /// <summary>
        /// Shows the outline of the door just measured, then goes back to the job page.
        /// </summary>
        public static void OpenDoorResultsPage(Job job, Door door)
        {
            using (DoorPreviewDialog dialog = new DoorPreviewDialog(door.Measurements))
            {
                dialog.ShowDialog(GetInstance());
            }
            OpenJobPage(job);
        }

        /// <summary>
        /// Shows the job page: a line for each of the job's doors.
        /// </summary>
        public static void OpenJobPage(Job job)
        {
            GetInstance().ShowPage(delegate { return new IxleTec.UserControls.OrderLineItemContainer(job); });
        }

        /// <summary>
        /// With the disto measure method in settings, opens the Leica laser page for a single or
        /// double swing door and returns true. Otherwise opens nothing and returns false, and the
        /// caller opens the arm's page.
        /// </summary>
        public static bool OpenLaserMeasurePage(Job job, Door door)
        {
            if (ConfigSettings.MeasureInputMethod != ConfigSettings.MEASURE_MTHD_DISTO)
            {
                return false;
            }
            DoorSystemType type = new DoorSystem(door.System).Type;
            if (type == DoorSystemType.SingleSwing)
            {
                GetInstance().ShowPage(delegate { return LaserMeasureSingleFactory.Create(job, door, new HardwareUserMeasures()); });
            }
            else if (type == DoorSystemType.DoubleSwing)
            {
                GetInstance().ShowPage(delegate { return LaserMeasureDoubleFactory.Create(job, door, new HardwareUserMeasures()); });
            }
            else
            {
                return false;
            }
            return true;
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

            RedButtonClicked = null;
            YellowButtonClicked = null;
            DeviceIndexed = null;
            Control oldPage = currentPage;
            currentPage = createPage();
            calibrationMode = currentPage is SubPageScribeCalibration;
            DeviceTimer.Enabled = calibrationMode || currentPage is SubPageMeasureDoor;
            currentPage.Location = new System.Drawing.Point(0, 0);
            PagePanel.Controls.Add(currentPage);
            if (oldPage != null)
            {
                PagePanel.Controls.Remove(oldPage);
                // The old page may be asking for this from one of its controls' events (a grid's
                // double click), so it is disposed once that event is done.
                if (IsHandleCreated)
                {
                    BeginInvoke((MethodInvoker)oldPage.Dispose);
                }
                else
                {
                    oldPage.Dispose();
                }
            }
        }

        private PhidgetsInterop Device
        {
            get
            {
                if (device == null)
                {
                    device = new PhidgetsInterop();
                }
                return device;
            }
        }

        /// <summary>
        /// Reads the arm while a measure or calibration page shows.
        /// </summary>
        private void DeviceTimer_Tick(object sender, EventArgs e)
        {
            device.UpdateLocation();
        }

        /// <summary>
        /// Starts reading the hardware buttons from the serial port named in the settings. Each
        /// press sends one byte: 'Y' or 'y' for yellow, 'R' or 'r' for red; other bytes are
        /// ignored. Without a port, or when it cannot be opened, the buttons stay off.
        /// </summary>
        private void OpenButtonPort()
        {
            string portName = ConfigSettings.BluetoothPort;
            if (String.IsNullOrEmpty(portName))
            {
                return;
            }

            Stream stream;
            try
            {
                SerialPort port = new SerialPort(portName);
                port.Open();
                stream = port.BaseStream;
            }
            catch (IOException)
            {
                // A pseudo-terminal (such as one made by socat) has no modem lines, so Mono's
                // SerialPort cannot open it; it is read as a plain stream of bytes instead.
                try
                {
                    stream = new FileStream(portName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                }
                catch (IOException)
                {
                    return;
                }
            }

            Thread reader = new Thread(delegate () { ReadButtons(stream); });
            reader.IsBackground = true;
            reader.Start();
        }

        private void ReadButtons(Stream stream)
        {
            try
            {
                int data;
                while ((data = stream.ReadByte()) != -1)
                {
                    byte pressed = (byte)data;
                    BeginInvoke((MethodInvoker)delegate { OnButtonByte(pressed); });
                }
            }
            catch (IOException)
            {
                // The port went away; the buttons stay off.
            }
        }

        /// <summary>
        /// Raises the event of the button that sent this byte.
        /// </summary>
        internal void OnButtonByte(byte data)
        {
            SerialDataReceivedEventHandler handler = null;
            if (data == 'R' || data == 'r')
            {
                handler = RedButtonClicked;
            }
            else if (data == 'Y' || data == 'y')
            {
                handler = YellowButtonClicked;
            }

            // SerialDataReceivedEventArgs has no public constructor; the handlers do not read it.
            if (handler != null)
            {
                handler(this, null);
            }
        }

        private void MainPage_Load(object sender, EventArgs e)
        {
            OpenButtonPort();
            OpenMenuPage();

            // A user name saved in settings.xml signs in at once; without one the sign-in window
            // asks for it, and the start goes on when it has found the user.
            if (string.IsNullOrEmpty(ConfigSettings.UserName))
            {
                OAuthBrowser browser = new OAuthBrowser();
                browser.FormClosed += delegate
                {
                    if (ConfigSettings.JambScanUser != null)
                    {
                        StartInBackground();
                    }
                };
                browser.Show(this);
            }
            else
            {
                StartInBackground();
            }
        }

        private void StartInBackground()
        {
            startThread = new Thread(Start);
            startThread.IsBackground = true;
            startThread.Start();
        }

        /// <summary>
        /// With a connection: signs the saved user in, brings the local catalogue up to date,
        /// sends the saved logs and counts the online jobs not yet on this tablet. Without one the
        /// user saved in settings.xml is used as is.
        /// </summary>
        private void Start()
        {
            DataLayer dataLayer = DataLayer.GetInstance();
            try
            {
                if (!Utilities.isConnectionAvailable())
                {
                    ConfigSettings.JambScanUser = dataLayer.GetUserFromConfigSettings();
                    return;
                }

                if (ConfigSettings.JambScanUser == null)
                {
                    ConfigSettings.JambScanUser = dataLayer.GetUser(ConfigSettings.UserName);
                }
                if (ConfigSettings.JambScanUser == null)
                {
                    return;
                }

                if (!dataLayer.IsLocalDbCurrent(ConfigSettings.CurrentVersion))
                {
                    dataLayer.UpdateLocalDatabase();
                }
                dataLayer.UpdateLocalTables();
                dataLayer.PushLogsToHomeSource();

                // The download page's online list is read now, in the background.
                Repository.RefreshOneCutJobs(false);
                jobsToDownload = dataLayer.NumberOfDownloadJobsToSync;
                askForDownloadSync = jobsToDownload > 0;
                if (askForDownloadSync)
                {
                    BeginInvoke((MethodInvoker)AskToSyncDownloadJobs);
                }
            }
            catch (Exception ex)
            {
                dataLayer.SaveLogItem(new LogItem("Error at start: " + ex.ToString()));
            }
        }

        /// <summary>
        /// The start's offer to download the waiting online jobs, unless the download page has
        /// shown them meanwhile.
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
