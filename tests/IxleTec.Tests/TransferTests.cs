/*
 * Drives the download and upload pages through the main window as a user would: it clicks named
 * buttons, focuses grid rows and answers message boxes by title. It then checks job files on the
 * tablet, rows in the central database over ODBC, and mail files in a spool folder. Grids are read
 * by row and column past their fixed rows. Some lists fill in the background, so tests wait for
 * rows before reading them. Each TransferTests test gets its own signed-in start, disposed
 * afterwards; DownloadOfferTests builds its own home and answers Yes at start.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

using IxleTec.Models;
using IxleTec.Persistence;
using IxleTec.UserControls;

namespace IxleTec.Tests
{
    /// <summary>
    /// Opening, downloading and uploading the seed store's jobs, each test on a new tablet where
    /// the seed user has just started the program and said No to downloading the online jobs.
    /// </summary>
    public class TransferTests : IDisposable
    {
        /// <summary>
        /// Where the SMTP stand-in (stubs/remote-db/start.sh) puts each mail it receives.
        /// </summary>
        private const string MailFolder = "/var/spool/ixletec-mail/new";

        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own start; field
        /// initializers run in textual order, so the main window below is fetched after this start
        /// is made.
        /// </summary>
        private readonly SignedInStart start = new SignedInStart();
        private readonly MainPage mainPage = MainPage.GetInstance();

        /// <summary>
        /// xUnit calls this after each test, so the start is disposed before the next test's start
        /// is made.
        /// </summary>
        public void Dispose()
        {
            start.Dispose();
        }

        /// <summary>
        /// Pending UI messages run first, so a page switched in by the last click is present;
        /// Single throws when there is no page of the type or more than one, which also makes it a
        /// check.
        /// </summary>
        private T Page<T>() where T : Control
        {
            Application.DoEvents();
            return StartTests.Descendants(mainPage).OfType<T>().Single();
        }

        private SubPageDownload OpenDownloadPage()
        {
            // The menu's button is found by name, so this only works while the menu page is the
            // one shown.
            Reach.Click(Page<MenuPage>(), "OpenJobButton");
            return Page<SubPageDownload>();
        }

        private SubPageUpload OpenUploadPage()
        {
            Reach.Click(Page<MenuPage>(), "UploadButton");
            return Page<SubPageUpload>();
        }

        /// <summary>
        /// The grid row whose cell in the column shows the text.
        /// </summary>
        private static int Row(SourceGrid.Grid grid, int column, string text)
        {
            // Rows from FixedRows up to RowsCount - 1 are searched, so header rows are skipped;
            // with FixedRows 1 and RowsCount 5, rows 1 to 4 are tried, and no match or two matches
            // throws.
            return Enumerable.Range(grid.FixedRows, grid.RowsCount - grid.FixedRows).Single(r => grid[r, column].Value.ToString() == text);
        }

        private static string[] Column(SourceGrid.Grid grid, int column)
        {
            // Values come back in row order, top to bottom, from the same row range as Row.
            return Enumerable.Range(grid.FixedRows, grid.RowsCount - grid.FixedRows).Select(r => grid[r, column].Value.ToString()).ToArray();
        }

        /// <summary>
        /// Clicks the row, as the grid does on a mouse click.
        /// </summary>
        private static void Choose(SourceGrid.Grid grid, int row)
        {
            // Focus is always put on column 1 of the row, whatever column the row was found by.
            grid.Selection.Focus(new SourceGrid.Position(row, 1), true);
        }

        private static void DoubleClick(Control control)
        {
            // OnDoubleClick is protected, so it is called by reflection to raise DoubleClick
            // without a mouse.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static string JobFile(string fileName)
        {
            // JobsPath is read at call time, so it follows the settings of the current start.
            return Path.Combine(ConfigSettings.JobsPath, fileName);
        }

        /// <summary>
        /// Waits while the page's background work fills the grid.
        /// </summary>
        private static void WaitForRows(SourceGrid.Grid grid, int rows)
        {
            // The wait gives up after 20 seconds without throwing, so a grid that never fills
            // fails in the assertion that follows.
            DateTime end = DateTime.Now.AddSeconds(20);
            // Five rows here means the four jobs checked next plus one fixed row.
            while (grid.RowsCount < rows && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void TheOnlineTabListsTheStoresJobsAndTheChosenOneDownloadsWithItsIconOn()
        {
            SubPageDownload page = OpenDownloadPage();
            SourceGrid.Grid online = Reach.Field<SourceGrid.Grid>(page, "OneCutGrid");
            // The list fills in the background from what the start read, before the tab is chosen.
            WaitForRows(online, 5);
            // In the online grid the PO number is column 2; in the tablet grid it is column 1.
            Assert.Equal(new[] { "10198", "10231", "10244", "10260" }, Column(online, 2));
            Reach.Field<TabControl>(page, "TransferTabControl").SelectedIndex = 1;

            // No titles are given, so boxes get the default answer; a box with an empty title is
            // recorded as ": " plus its text.
            using (Dialogs dialogs = new Dialogs(new Dictionary<string, DialogResult>()))
            {
                Choose(online, Row(online, 2, "10244"));
                Reach.Click(page, "OpenButton");
                Assert.Equal(new[] { ": Job downloaded successfully." }, dialogs.Seen);
            }

            // Exactly one job file means the tablet held none before this download.
            Assert.Equal(new[] { "10244.xml" }, Directory.GetFiles(ConfigSettings.JobsPath, "*.xml").Select(Path.GetFileName));
            Job listed = Repository.GetOneCutJobs().Cast<Job>().Single(j => j.PoNumber == "10244");
            Assert.True(FileSystem.JobExistsLocally(listed));
            // The downloaded job's column 1 cell turns into an image cell, which is the icon the
            // test name refers to.
            Assert.IsType<SourceGrid.Cells.Image>(online[Row(online, 2, "10244"), 1]);
            Assert.Equal(new[] { "10244" }, Column(Reach.Field<SourceGrid.Grid>(page, "JambscanGrid"), 1));
        }

        [Fact]
        public void OpenOnTheTabletTabShowsTheChosenJobsPage()
        {
            // The jobs are put on the tablet before the page opens, so its tablet grid lists them.
            SeedJobs.Download("10231");
            SeedJobs.Download("10244");
            SubPageDownload page = OpenDownloadPage();
            SourceGrid.Grid tablet = Reach.Field<SourceGrid.Grid>(page, "JambscanGrid");

            Choose(tablet, Row(tablet, 1, "10231"));
            Reach.Click(page, "OpenButton");

            // Page<OrderLineItemContainer> finds exactly one job page, so Open has moved on from
            // the download page.
            Job job = Page<OrderLineItemContainer>().Job;
            Assert.Equal("10231", job.PoNumber);
            // Room locations come back in door order as the job file holds them.
            Assert.Equal(new[] { "Master", "Bath 2", "Linen" }, job.Doors.Cast<Door>().Select(d => d.RoomLocation));
        }

        [Fact]
        public void ADoubleClickOnAnOnlineJobDownloadsAndOpensIt()
        {
            SubPageDownload page = OpenDownloadPage();
            SourceGrid.Grid online = Reach.Field<SourceGrid.Grid>(page, "OneCutGrid");
            // A double-click uses the selected row, so the online rows must be loaded first.
            WaitForRows(online, 5);

            Choose(online, Row(online, 2, "10260"));
            DoubleClick(online);

            Assert.Equal("10260", Page<OrderLineItemContainer>().Job.PoNumber);
            Assert.True(File.Exists(JobFile("10260.xml")));
        }

        [Fact]
        public void DeleteAsksAndRemovesOnlyTheChosenJob()
        {
            SeedJobs.Download("10231");
            SeedJobs.Download("10244");
            SubPageDownload page = OpenDownloadPage();
            SourceGrid.Grid tablet = Reach.Field<SourceGrid.Grid>(page, "JambscanGrid");

            // Confirm is answered Yes, so the delete goes ahead.
            using (Dialogs dialogs = new Dialogs(new Dictionary<string, DialogResult> { { "Confirm", DialogResult.Yes } }))
            {
                Choose(tablet, Row(tablet, 1, "10244"));
                Reach.Click(page, "DeleteButton");
                Assert.Equal(new[] { "Confirm: Are you sure you want to delete this job?" }, dialogs.Seen);
            }

            Assert.False(File.Exists(JobFile("10244.xml")));
            // Directory.GetFiles throws on a missing folder, so this also requires the job's
            // drafts folder to stay, empty.
            Assert.Empty(Directory.GetFiles(Path.Combine(ConfigSettings.DraftsPath, "10244")));
            Assert.True(File.Exists(JobFile("10231.xml")));
            // The tablet grid is refilled after the delete and lists only the remaining job.
            Assert.Equal(new[] { "10231" }, Column(tablet, 1));
        }

        [Fact]
        public void ACopyOfAJobFileIsListedAndDeletedByItsOwnFile()
        {
            // A copy made beside the job file keeps the job's PO number.
            Job job = SeedJobs.Download("10231");
            // With a new file name, SaveJob writes a second file beside the first, with the same
            // PO number.
            job.FileName = "10231 - Copy.xml";
            job.CustomerLastName = "Ramirez B";
            ((Door)job.Doors[0]).RoomLocation = "Office";
            MainPage.SaveJob(job);

            SubPageUpload uploadPage = OpenUploadPage();
            SourceGrid.Grid jobs = Reach.Field<SourceGrid.Grid>(uploadPage, "OnecutUploadGrid");
            SourceGrid.Grid openings = Reach.Field<SourceGrid.Grid>(uploadPage, "OnecutDoorGrid");
            // Column 1 of the upload grid shows the customer name; Row matches the whole text, so
            // "Ramirez" never picks the "Ramirez B" copy.
            Choose(jobs, Row(jobs, 1, "Ramirez B"));
            // Row 1, column 2 of the openings grid is the first opening's room, read from the
            // chosen file.
            Assert.Equal("Office", openings[1, 2].Value);
            Choose(jobs, Row(jobs, 1, "Ramirez"));
            Assert.Equal("Master", openings[1, 2].Value);

            // OpenDownloadPage clicks on the menu page, so the menu must be shown again first.
            MainPage.OpenMenuPage();
            SubPageDownload downloadPage = OpenDownloadPage();
            SourceGrid.Grid tablet = Reach.Field<SourceGrid.Grid>(downloadPage, "JambscanGrid");
            using (new Dialogs(new Dictionary<string, DialogResult> { { "Confirm", DialogResult.Yes } }))
            {
                // Both files share PO 10231, so picking by PO would match two rows and throw; the
                // customer name in column 2 tells them apart.
                Choose(tablet, Row(tablet, 2, "Ramirez B"));
                Reach.Click(downloadPage, "DeleteButton");
            }

            Assert.False(File.Exists(JobFile("10231 - Copy.xml")));
            Assert.True(File.Exists(JobFile("10231.xml")));
        }

        [Fact]
        public void AFinishedJobUploadsAndItsEstimateIsMailedToTheCustomer()
        {
            // The edits are saved to the job file before upload, so the central checks below can
            // find them.
            Job job = SeedJobs.Download("10231");
            job.Notes = "Gate code 5522";
            ((Door)job.Doors[1]).RoomLocation = "Hall Bath";
            // The job page prices the doors' hardware and totals the job, as the measurer sees it.
            new OrderLineItemContainer(job).Dispose();
            MainPage.SaveJob(job);
            // Mail already in the folder is noted so only the mail from this upload is looked at.
            string[] oldMail = Directory.GetFiles(MailFolder);

            using (new CentralJobRows(job.Id))
            {
                SubPageUpload page = OpenUploadPage();
                SourceGrid.Grid jobs = Reach.Field<SourceGrid.Grid>(page, "OnecutUploadGrid");
                Assert.True(jobs.Visible);
                // The upload grid shows the PO number in column 0.
                Choose(jobs, Row(jobs, 0, "10231"));
                Assert.Equal(new[] { "Master", "Hall Bath", "Linen" }, Column(Reach.Field<SourceGrid.Grid>(page, "OnecutDoorGrid"), 2));

                // No to Complete skips opening the job elsewhere; No to Confirm keeps the job on
                // the tablet, so its row can still be read after the upload.
                Dictionary<string, DialogResult> answers = new Dictionary<string, DialogResult>
                {
                    { "Quote Options", DialogResult.None },
                    { "Complete", DialogResult.No },
                    { "Confirm", DialogResult.No },
                };
                using (Dialogs dialogs = new Dialogs(answers))
                {
                    // The handler is set before the upload click that shows the form, so it picks
                    // the basic quote and presses the form's button.
                    SeedJobs.WhenShown<SendQuoteForm>(form =>
                    {
                        Reach.Field<RadioButton>(form, "SendBasicQuoteRadioButton").Checked = true;
                        Reach.Click(form, "button1");
                    });
                    Reach.Click(page, "UploadButton");
                    // Quote Options boxes are left out of the check; the other two must come in
                    // this order and no other box may show.
                    Assert.Equal(new[] { "Complete: Upload successful. Would you like to open the job in HomeSource?", "Confirm: Do you wish to delete this job from your HomePad?" },
                                 dialogs.Seen.Where(seen => !seen.StartsWith("Quote Options")));
                }

                using (OdbcConnection connection = SignedInStart.OpenCentralDatabase())
                {
                    Assert.Equal("Gate code 5522", Scalar(connection, "SELECT job_customer_notes FROM job WHERE job_id = ?", job.Id));
                    Assert.Equal("Hall Bath", Scalar(connection, "SELECT dor_room FROM door WHERE dor_job_id = ? AND dor_number = '2' AND dor_is_deleted = 0", job.Id));
                    // Every extra hardware item of every door must have one association row in the
                    // central database.
                    Assert.Equal(job.Doors.Cast<Door>().Sum(d => d.ExtraHardware.Count), Convert.ToInt32(Scalar(connection, "SELECT COUNT(*) FROM door_hardware_assoc WHERE hda_door_id IN (SELECT dor_id FROM door WHERE dor_job_id = ?)", job.Id)));
                    // A quoted job gets the 30, 60 and 90 day follow-ups.
                    Assert.Equal(3, Convert.ToInt32(Scalar(connection, "SELECT COUNT(*) FROM `date` WHERE dat_job_id = ? AND dat_dtt_id IN (18, 19, 20)", job.Id)));
                }
            }

            SourceGrid.Grid listed = Reach.Field<SourceGrid.Grid>(Page<SubPageUpload>(), "OnecutUploadGrid");
            // The upload grid's column 2 shows the upload date in the current culture's short
            // format.
            Assert.Equal(DateTime.Now.ToShortDateString(), listed[Row(listed, 0, "10231"), 2].Value);

            // Assert.Single needs exactly one new mail and returns its path; deleting it keeps
            // later tests' counts right.
            string mailFile = Assert.Single(Directory.GetFiles(MailFolder).Except(oldMail));
            string mail = File.ReadAllText(mailFile);
            File.Delete(mailFile);
            Assert.Contains("From: store0412@example.com", mail);
            Assert.Contains("To: ana.ramirez@example.com", mail);
            Assert.Contains("Subject: Your door estimate, job 10231", mail);
            Assert.Contains("Opening 2, Hall Bath: Interior Molded 2 Panel Square, Single Swing", mail);
            // HardwarePrice is formatted as "$0.00", so 42.5 reads "$42.50".
            Assert.Contains("Door $119.00, hardware " + ((Door)job.Doors[1]).HardwarePrice.ToString("$0.00"), mail);
            Assert.Contains("Doors: $423.00", mail);
            Assert.Contains("Installation: $255.00", mail);
            // The total that the job page showed for the job.
            Assert.Contains("Estimate total: " + job.JobTotal.ToString("$#,##0.00", System.Globalization.CultureInfo.InvariantCulture), mail);
        }

        [Fact]
        public void AnUploadToAJobPastCompleteIsRefusedWithTheCodesMessage()
        {
            Job job = SeedJobs.Download("10260");
            string[] oldMail = Directory.GetFiles(MailFolder);

            using (new CentralJobRows(job.Id))
            {
                // The status is set to the value just after Complete in the enum, a status the
                // upload must refuse.
                CentralJobRows.Execute("UPDATE job SET job_status_id = ? WHERE job_id = ?", (int)JobStatusEnum.Complete + 1, job.Id);
                SubPageUpload page = OpenUploadPage();
                SourceGrid.Grid jobs = Reach.Field<SourceGrid.Grid>(page, "OnecutUploadGrid");
                Choose(jobs, Row(jobs, 0, "10260"));

                // Here the Quote Options box is answered Yes, not None, and the refusal comes
                // after it.
                using (Dialogs dialogs = new Dialogs(new Dictionary<string, DialogResult> { { "Quote Options", DialogResult.Yes } }))
                {
                    Reach.Click(page, "UploadButton");
                    // The exact list means no Complete or Confirm box follows the failure.
                    Assert.Equal(new[] { "Quote Options: SendQuoteForm", "Failure: Cannot upload to a job that is not in an upload-ready status." }, dialogs.Seen);
                }

                using (OdbcConnection connection = SignedInStart.OpenCentralDatabase())
                {
                    // The refused upload adds none of the follow-up date rows.
                    Assert.Equal(0, Convert.ToInt32(Scalar(connection, "SELECT COUNT(*) FROM `date` WHERE dat_job_id = ? AND dat_dtt_id IN (18, 19, 20)", job.Id)));
                }
                // The upload date cell stays empty when the upload is refused.
                Assert.Equal("", jobs[Row(jobs, 0, "10260"), 2].Value);
            }
            // No new mail was written by the refused upload.
            Assert.Empty(Directory.GetFiles(MailFolder).Except(oldMail));
        }

        private static object Scalar(OdbcConnection connection, string sql, int jobId)
        {
            // ODBC binds ? placeholders by position, so the one unnamed parameter fills the one ?
            // in each query here.
            OdbcCommand command = new OdbcCommand(sql, connection);
            command.Parameters.Add(new OdbcParameter("", jobId));
            // ExecuteScalar returns the first column of the first row; counts are passed through
            // Convert.ToInt32 by the callers.
            return command.ExecuteScalar();
        }
    }

    /// <summary>
    /// Yes to the start's offer to download the online jobs.
    /// </summary>
    public class DownloadOfferTests
    {
        /// <summary>
        /// This class has no signed-in start; the test builds its own home so it can answer Yes to
        /// the offer.
        /// </summary>
        [Fact]
        public void YesToTheStartsOfferPutsEveryWaitingJobOnTheTablet()
        {
            using (TestHome home = new TestHome())
            {
                // With the seed user saved in the settings, the start counts that user's online
                // jobs.
                home.SaveUserName(SignedInStart.SeedUser);
                home.StartMainPage(DialogResult.Yes);

                // The four in the offer matches the four seed jobs in the online list.
                Assert.Equal("Download Jobs: 4 of your online jobs are not on this tablet yet. Download them now?", home.DownloadOffer);
                // The file names are sorted before comparing, since GetFiles gives no fixed order.
                Assert.Equal(new[] { "10198.xml", "10231.xml", "10244.xml", "10260.xml" }, Directory.GetFiles(ConfigSettings.JobsPath, "*.xml").Select(Path.GetFileName).OrderBy(n => n));
                Assert.Equal(3, IxleTec.XmlSerialization.JobXmlSerializer.ReadJobFromFile(Path.Combine(ConfigSettings.JobsPath, "10231.xml")).Doors.Count);
                // After the download, no online jobs are left waiting for the tablet.
                Assert.Equal(0, MainPage.JobsToDownload);
            }
        }
    }
}
