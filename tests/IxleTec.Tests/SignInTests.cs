/*
 * Checks what a start with a saved user name leaves behind: the settings it writes, the catalogue
 * it copies, the job count it offers, and how tablet logs reach the central log table. SignInTests
 * shares one SignedInStart with every class in its collection. Each test therefore sees the same
 * signed-in home and must undo any central or file change it makes. SignInWindowTests starts its
 * own home, without a saved user.
 */
using System;
using System.Collections;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using IxleTec.Models;
using IxleTec.Persistence;
using IxleTec.UserControls;
using Xunit;

namespace IxleTec.Tests
{
    /// <summary>
    /// xUnit builds the collection fixture once for all classes in this collection and does not run
    /// those classes in parallel.
    /// </summary>
    [Collection("Signed-in start")]
    public class SignInTests
    {
        private readonly SignedInStart start;

        public SignInTests(SignedInStart start)
        {
            this.start = start;
        }

        [Fact]
        public void TheSavedUserIsSignedInAndTheStoreSavedToSettings()
        {
            // Reads the file from disk, so the check sees what was written there and not only what
            // ConfigSettings holds in memory.
            XmlDocument settings = new XmlDocument();
            settings.Load(Path.Combine(start.Home.HomePad, "settings.xml"));

            Assert.Equal(SignedInStart.SeedUser, settings.SelectSingleNode("settings/username").InnerText);
            Assert.Equal("1", settings.SelectSingleNode("settings/user_id").InnerText);
            Assert.Equal("1", settings.SelectSingleNode("settings/store_id").InnerText);
            Assert.Equal("1", settings.SelectSingleNode("settings/dealer_id").InnerText);
            Assert.Equal("1450 Harbor Blvd", settings.SelectSingleNode("settings/store_address").InnerText);
            Assert.Equal("Sacramento", settings.SelectSingleNode("settings/store_city").InnerText);
            Assert.Equal("95814", settings.SelectSingleNode("settings/store_zip").InnerText);
            Assert.Equal("CSLB 1045721", settings.SelectSingleNode("settings/contractor_number").InnerText);
            Assert.Equal(1, ConfigSettings.JambScanUser.ID);
            Assert.Equal("0412", ConfigSettings.JambScanUser.Store.Number);
        }

        [Fact]
        public void TheCatalogueIsCopiedWithTheStoresPricesAndImages()
        {
            DataLayer dataLayer = DataLayer.GetInstance();

            KeyValuePriceData[] styles = dataLayer.GetStyles(1).Cast<KeyValuePriceData>().ToArray();
            Assert.Equal(new[] { "2 Panel Square", "6 Panel Colonist" }, styles.Select(s => s.Text));
            // The first style carries the store's price of 89 as its override, the same price the
            // lookup by name returns.
            Assert.Equal(89m, styles[0].PriceOverride);
            Assert.Equal(89m, dataLayer.GetDoorStylePrice("2 Panel Square"));
            Assert.Equal(105m, dataLayer.GetDoorStylePrice("6 Panel Colonist"));
            Assert.Equal(110m, dataLayer.GetDoorSystemPrice("Single Prehung"));
            Assert.Equal(new[] { "Interior Molded", "Interior Solid Wood", "Entry Fiberglass" }, dataLayer.GetFamilies().Cast<KeyValuePriceData>().Select(f => f.Text));
            Assert.Equal(new object[] { 1.375 }, dataLayer.GetDoorThicknesses(1, 1, 84).ToArray());

            // Style 5 is not offered by the store, so neither it nor its image is copied.
            Assert.DoesNotContain(dataLayer.GetStyles(1).Cast<KeyValuePriceData>(), s => s.ID == 5);
            Assert.Null(dataLayer.GetKnockoutStyleImagePath(5));
            // The assertion message names the id whose image file is absent.
            for (long styleId = 1; styleId <= 4; styleId++)
            {
                Assert.True(File.Exists(dataLayer.GetKnockoutStyleImagePath(styleId)), "style " + styleId);
            }
            for (long hardwareId = 1; hardwareId <= 8; hardwareId++)
            {
                Assert.True(File.Exists(dataLayer.GetLargeHardwareImagePath(hardwareId)), "hardware " + hardwareId);
            }
        }

        /// <summary>
        /// A catalogue copy whose central table can't be read fails and leaves the tablet's rows
        /// as they were.
        /// </summary>
        [Fact]
        public void ACopyThatFailsKeepsTheTabletsRows()
        {
            DataLayer dataLayer = DataLayer.GetInstance();
            // Both tables are renamed in one statement so that reading them fails. The finally
            // block renames them back even when an assertion fails, because later tests on the
            // shared start need them. Assert.Throws passes only for exactly Exception, not for a
            // subclass.
            CentralJobRows.Execute("RENAME TABLE opt_door_hardware_function TO function_away, opt_door_hardware_rosette_assoc TO rosette_away");
            try
            {
                Assert.Throws<Exception>(() => dataLayer.CopyHardwareFunctionData());
                Assert.Throws<Exception>(() => dataLayer.CopyHardwareRosetteAssociationData());
            }
            finally
            {
                CentralJobRows.Execute("RENAME TABLE function_away TO opt_door_hardware_function, rosette_away TO opt_door_hardware_rosette_assoc");
            }
            // After both failed copies, the tablet still answers from its own rows.
            Assert.Equal("Passage", dataLayer.GetNameFromId("HardwareFunction", 1));
            Assert.NotEmpty(dataLayer.GetHardwareRosettes(1));
        }

        [Fact]
        public void TheOnlineJobsNotOnTheTabletAreCounted()
        {
            Assert.Equal(4, MainPage.JobsToDownload);
            Assert.Equal("Download Jobs: 4 of your online jobs are not on this tablet yet. Download them now?", start.Home.DownloadOffer);
            Assert.False(MainPage.AskForDownloadSync);
        }

        [Fact]
        public void ALogSavedOnTheTabletReachesTheCentralLogTableColumnByColumn()
        {
            ConfigSettings.MeasurerName = "Pat Reyes";
            // A fresh GUID in the message lets the later select find only the row this test
            // pushed.
            LogItem item = new LogItem("Log test " + Guid.NewGuid().ToString("N"));
            item.JobNumber = "10231";
            item.DoorNumber = 2;
            item.Xml = "<Item />";
            item.PublicIP = "127.0.0.1";
            item.Longitude = "-121.49";
            item.Latitude = "38.58";

            using (OdbcConnection connection = SignedInStart.OpenCentralDatabase())
            {
                // Remembers the highest id before the push so that cleanup can delete everything
                // above it. COALESCE gives 0 on an empty table.
                long lastId = Convert.ToInt64(new OdbcCommand("SELECT COALESCE(MAX(id), 0) FROM homepad_logs", connection).ExecuteScalar());

                DataLayer.GetInstance().SaveLogItem(item);
                DataLayer.GetInstance().PushLogsToHomeSource();

                // ODBC binds the ? marker by position, not by the parameter's name.
                OdbcCommand select = new OdbcCommand("SELECT store_id, user_id, dealer_id, `timestamp`, measurer_name, current_version, windows_serial, job_number, door_number, xml, public_ip, longitude, latitude FROM homepad_logs WHERE message = ?", connection);
                select.Parameters.Add(new OdbcParameter("message", item.LogMessage));
                ArrayList rows = new ArrayList();
                using (OdbcDataReader reader = select.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
                // The rows this test sent go again.
                OdbcCommand delete = new OdbcCommand("DELETE FROM homepad_logs WHERE id > ?", connection);
                delete.Parameters.Add(new OdbcParameter("id", lastId));
                // This runs before the assertions, so a failing check leaves no pushed rows
                // behind.
                delete.ExecuteNonQuery();

                // Assert.Single fails if the row arrived twice or not at all. In the expected row,
                // the three ids of 1 come from the signed-in start and the timestamp is the item's
                // own, parsed back. The serial column is empty, and the door number arrives as the
                // string "2".
                object[] pushed = (object[])Assert.Single(rows);
                Assert.Equal(new object[] { 1, 1, 1, DateTime.Parse(item.TimeStamp), "Pat Reyes", ConfigSettings.CurrentVersion, "", "10231", "2", "<Item />", "127.0.0.1", "-121.49", "38.58" }, pushed);
            }

            // A tablet database without the log table fails the save once, with its reason.
            string database = Path.Combine(start.Home.HomePad, "JambScanData.sdf");
            // An empty file stands where the database was, so the save cannot find its table. The
            // finally block deletes that file first, because File.Move cannot overwrite an
            // existing file.
            File.Move(database, database + ".away");
            File.WriteAllText(database, "");
            try
            {
                Exception failure = Assert.Throws<Exception>(() => DataLayer.GetInstance().SaveLogItem(item));
                Assert.StartsWith("Error storing data", failure.Message);
            }
            finally
            {
                File.Delete(database);
                File.Move(database + ".away", database);
            }
        }
    }

    public class SignInWindowTests
    {
        [Fact]
        public void WithoutASavedUserTheSignInWindowOpensAndClosingItLeavesNoUser()
        {
            using (TestHome home = new TestHome())
            {
                MainPage mainPage = home.StartMainPage();
                // Without a saved user, the start leaves the sign-in browser open as a form owned
                // by the main page.
                OAuthBrowser browser = Assert.Single(mainPage.OwnedForms.OfType<OAuthBrowser>());
                Assert.True(browser.Visible);

                browser.Close();
                // Processes the window messages queued by Close before the checks.
                Application.DoEvents();

                Assert.True(browser.IsDisposed);
                Assert.Null(ConfigSettings.JambScanUser);
                Assert.Equal(0, ConfigSettings.StoreID);
            }
        }
    }
}
