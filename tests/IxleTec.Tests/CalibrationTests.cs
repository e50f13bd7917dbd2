using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxleTec.Tests
{
    public class CalibrationTests
    {
        private static void Press(char button)
        {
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
        private static void Capture(int from, int to)
        {
            for (int n = from; n <= to; n++)
            {
                Arm.Write(8192 + n, 10 * n, 100 * n);
                Arm.Pump(120);
                Press('Y');
            }
        }

        private static string[][] ReadRows(string fileName)
        {
            string[] lines = File.ReadAllText(Path.Combine(Arm.HomePadFolder, fileName)).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("Yaw Counts,Pitch Counts,RangeCounts,X,Y,Z", lines[0]);
            return lines.Skip(1).Select(l => l.Split(',')).ToArray();
        }

        private static double Number(string text)
        {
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
                Arm.Pump(600);
                Reach.Click(page, "IndexRangeButton");

                // The left side, with red stepping back from point 4 to point 3, which is then
                // captured again.
                Start(page, "CalibrateLeftSideButton");
                Capture(1, 3);
                Press('R');
                Assert.Equal("Waiting to calibrate point 3 of 81", Reach.Field<Label>(page, "StatusLabel").Text);
                Capture(3, 81);

                string[][] left = ReadRows("leftside.csv");
                Assert.Equal(81, left.Length);
                for (int n = 1; n <= 81; n++)
                {
                    string[] row = left[n - 1];
                    Assert.Equal(new[] { (10 * n).ToString(), (8192 + n).ToString(), (8609 + 100 * n).ToString() }, row.Take(3));
                    double y = n == 1 ? -1.9 : n == 81 ? 77.9 : n - 3;
                    Assert.Equal(y, Number(row[4]));
                    Assert.Equal(n == 1 || n == 81 ? -12.925 : -12.937, Number(row[3]));
                    Assert.Equal(0, Number(row[5]));
                }

                Start(page, "CalibrateTopButton");
                Capture(1, 27);
                string[][] top = ReadRows("top.csv");
                Assert.Equal(27, top.Length);
                for (int n = 1; n <= 27; n++)
                {
                    bool corner = n == 1 || n == 27;
                    Assert.Equal(corner ? (n == 1 ? -12.925 : 12.925) : n - 14, Number(top[n - 1][3]));
                    Assert.Equal(corner ? 77.9 : 77.912, Number(top[n - 1][4]));
                }
            }
            finally
            {
                Reach.Click(Reach.Field<HeaderControl>(page, "headerControl1"), "BackButton");
                Arm.Rest();
            }
            Assert.Single(StartTests.Descendants(mainPage).OfType<MenuPage>());
            Assert.False(MainPage.CalibrationMode);
        }
    }
}
