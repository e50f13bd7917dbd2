/*
 * Drives the scribe calibration page the way a user would and checks the CSV walk files it writes
 * to the HomePad folder. For each point, a test writes arm counts with Arm, waits until the page's
 * arm has read them, then presses yellow or red through MainPage's button handler. Each test calls
 * Arm.Setup before the page opens, then reloads the coefficients, pumps messages, and indexes the
 * range at rest before any walk. The finally blocks leave the page and rest the arm, so the next
 * test starts from the menu with the arm level.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxleTec.Tests
{
    public class CalibrationTests : IDisposable
    {
        /// <summary>
        /// Says No to the start's offer to download the online jobs, whenever a signed-in start
        /// before this test asks it.
        /// </summary>
        private readonly Dialogs downloadOffer = new Dialogs(new Dictionary<string, DialogResult> { { "Download Jobs", DialogResult.No } }, true);

        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards, so the download
        /// answer lasts for one test only.
        /// </summary>
        public void Dispose()
        {
            downloadOffer.Dispose();
        }

        private static void Press(char button)
        {
            // The button's letter goes in as a byte, for example 'Y' as 89. The 20 ms pump lets
            // the window handle whatever the press set off.
            MainPage.GetInstance().OnButtonByte((byte)button);
            Arm.Pump(20);
        }

        /// <summary>
        /// Starts a walk and pauses its countdown, so that yellow does the capturing.
        /// </summary>
        private static void Start(SubPageScribeCalibration page, string startButton)
        {
            Reach.Click(page, startButton);
            Reach.Click(page, startButton);
        }

        /// <summary>
        /// Captures points from..to with yellow, each with its own counts: yaw 10·n,
        /// pitch 8192 + n and 100·n more cord for point n.
        /// </summary>
        private static void Capture(SubPageScribeCalibration page, int from, int to)
        {
            for (int n = from; n <= to; n++)
            {
                // For n = 3 this writes pitch 8195, yaw 30 and range 300. WaitUntilRead then waits
                // for a length of 300 + 8609 = 8909.
                Arm.Write(8192 + n, 10 * n, 100 * n);
                // Waiting here makes the press capture this point's counts rather than the
                // previous point's.
                Arm.WaitUntilRead(page);
                Press('Y');
            }
        }

        private static string[][] ReadRows(string fileName)
        {
            // The files end their lines in CRLF. RemoveEmptyEntries drops the empty piece after
            // the last line.
            string[] lines = File.ReadAllText(Path.Combine(Arm.HomePadFolder, fileName)).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("Yaw Counts,Pitch Counts,RangeCounts,X,Y,Z", lines[0]);
            // Rows are split on commas, so a decimal comma written into a value would show up as
            // extra columns.
            return lines.Skip(1).Select(l => l.Split(',')).ToArray();
        }

        private static double Number(string text)
        {
            // The invariant culture keeps parsing independent of the de-DE culture that the second
            // test sets.
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void CalibratingTheLeftSideAndTheTopWritesTheirWalks()
        {
            Arm.Setup();
            MainPage mainPage = MainPage.GetInstance();
            mainPage.Show();
            MainPage.OpenMenuPage();
            Assert.False(MainPage.CalibrationMode);
            Reach.Click(StartTests.Descendants(mainPage).OfType<MenuPage>().Single(), "CalibrateButton");
            SubPageScribeCalibration page = StartTests.Descendants(mainPage).OfType<SubPageScribeCalibration>().Single();
            Assert.True(MainPage.CalibrationMode);
            try
            {
                Arm.UseCoefficients(page);
                // 600 ms covers several 100 ms polls, so the page holds the rest counts before
                // indexing.
                Arm.Pump(600);
                Reach.Click(page, "IndexRangeButton");
                // After indexing at rest, the wait expects yaw 0 and a length of 8609.
                Arm.WaitUntilRead(page);

                // The left side, with red stepping back from point 4 to point 3, which is then
                // captured again.
                Start(page, "CalibrateLeftSideButton");
                Capture(page, 1, 3);
                Press('R');
                Assert.Equal("Waiting to calibrate point 3 of 81", Reach.Field<Label>(page, "StatusLabel").Text);
                // Point 3 is captured again, replacing the earlier capture, so the file holds 81
                // rows, not 82.
                Capture(page, 3, 81);

                string[][] left = ReadRows("leftside.csv");
                Assert.Equal(81, left.Length);
                for (int n = 1; n <= 81; n++)
                {
                    string[] row = left[n - 1];
                    // The range column includes the indexed count. For n = 5 the expected values
                    // are 50, 8197 and 9109.
                    Assert.Equal(new[] { (10 * n).ToString(), (8192 + n).ToString(), (8609 + 100 * n).ToString() }, row.Take(3));
                    // For example, n = 40 expects Y 37.
                    double y = n == 1 ? -1.9 : n == 81 ? 77.9 : n - 3;
                    Assert.Equal(y, Number(row[4]));
                    Assert.Equal(n == 1 || n == 81 ? -12.925 : -12.937, Number(row[3]));
                    Assert.Equal(0, Number(row[5]));
                }

                Start(page, "CalibrateTopButton");
                Capture(page, 1, 27);
                string[][] top = ReadRows("top.csv");
                Assert.Equal(27, top.Length);
                for (int n = 1; n <= 27; n++)
                {
                    bool corner = n == 1 || n == 27;
                    // The ends are at ±12.925 and the middle runs n − 14, so n = 14 expects X 0.
                    Assert.Equal(corner ? (n == 1 ? -12.925 : 12.925) : n - 14, Number(top[n - 1][3]));
                    Assert.Equal(corner ? 77.9 : 77.912, Number(top[n - 1][4]));
                }

                // With no other walk's file, the whole set is the left side's rows, then the top's.
                foreach (string other in new[] { "rightside.csv", "bottomleftside.csv", "bottomrightside.csv", "top90.csv", "points.csv" })
                {
                    File.Delete(Path.Combine(Arm.HomePadFolder, other));
                }
                // Consolidating reads whichever walk files exist, so deleting the others leaves
                // only left and top.
                Reach.Click(page, "ConsolidateButton");
                Assert.Equal(left.Concat(top).Select(row => string.Join(",", row)), ReadRows("full.csv").Select(row => string.Join(",", row)));
            }
            finally
            {
                // Going back inside finally closes the page even when an assertion failed, which
                // turns calibration mode off again.
                Reach.Click(Reach.Field<HeaderControl>(page, "headerControl1"), "BackButton");
                Arm.Rest();
            }
            Assert.Single(StartTests.Descendants(mainPage).OfType<MenuPage>());
            Assert.False(MainPage.CalibrationMode);
        }

        /// <summary>
        /// Yellow before any walk captures nothing; a walk stopped at its last point writes
        /// nothing; Back Up on a bottom walk steps X back; after a Top 90 walk the others expect
        /// Z 0 again; a decimal-comma culture still writes one column per value.
        /// </summary>
        [Fact]
        public void StopAndBackUpKeepTheBottomWalkRight()
        {
            Arm.Setup();
            string file = Path.Combine(Arm.HomePadFolder, "bottomleftside.csv");
            File.Delete(file);
            MainPage mainPage = MainPage.GetInstance();
            mainPage.Show();
            MainPage.OpenCalibrationPage();
            SubPageScribeCalibration page = StartTests.Descendants(mainPage).OfType<SubPageScribeCalibration>().Single();
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                Arm.UseCoefficients(page);
                Arm.Pump(600);
                Reach.Click(page, "IndexRangeButton");
                Arm.WaitUntilRead(page);
                // No walk has started yet, and the file was deleted above, so any file found later
                // comes from the walks below.
                Press('Y');
                // The culture is changed only after indexing, and finally restores it.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");

                Start(page, "CalibrateTop90Button");
                Capture(page, 1, 1);
                Reach.Click(page, "StopButton");

                Start(page, "CalibrateBottomLeftSideButton");
                Capture(page, 1, 8);
                Reach.Click(page, "StopButton");
                // Eight points with Stop at the last one must not write the file.
                Assert.False(File.Exists(file));

                Start(page, "CalibrateBottomLeftSideButton");
                Capture(page, 1, 3);
                Reach.Click(page, "BackupButton");
                // Backing up after point 3 returns to point 3, so capturing 3 to 9 gives 9 rows.
                Capture(page, 3, 9);
                string[][] rows = ReadRows("bottomleftside.csv");
                Assert.Equal(9, rows.Length);
                for (int n = 1; n <= 9; n++)
                {
                    // X starts at −8.925 and steps by 0.5 per point, so n = 9 expects −12.925. Z
                    // stays 0 after the Top 90 walk.
                    Assert.Equal(-8.925 - 0.5 * (n - 1), Number(rows[n - 1][3]));
                    Assert.Equal(0, Number(rows[n - 1][5]));
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
                MainPage.OpenMenuPage();
                Arm.Rest();
            }
        }
    }
}
