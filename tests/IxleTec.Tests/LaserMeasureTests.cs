using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxleTec.Models;
using IxleTec.Models.LeicaDisto.Csv;
using IxleTec.UserControls.LaserMeasure;
using Leica.Disto.Api;
using Xunit;

namespace IxleTec.Tests
{
    /// <summary>
    /// Measuring single and double swing doors with the Leica Disto (measure method disto), and
    /// importing its CSV export.
    /// </summary>
    public class LaserMeasureTests : IDisposable
    {
        private static readonly string LeicaFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Leica");

        private readonly Job job;

        /// <summary>
        /// Answers the validation's dialogs with OK, and No to a signed-in start's download offer.
        /// </summary>
        private readonly Dialogs dialogs = new Dialogs(new Dictionary<string, DialogResult> { { "Download Jobs", DialogResult.No } });

        public LaserMeasureTests()
        {
            // Loaded first: signing in saves the settings, which must not keep the disto method.
            Catalogue.Load();
            ConfigSettings.MeasureInputMethod = ConfigSettings.MEASURE_MTHD_DISTO;
            job = new Job();
            job.PoNumber = "10231";
            job.CustomerLastName = "Smith";
            job.CustomerFirstName = "Ann";
            job.IsPrimary = true;
        }

        public void Dispose()
        {
            dialogs.Dispose();
            ConfigSettings.MeasureInputMethod = ConfigSettings.MEASURE_MTHD_CLASSIC;
            ConfigSettings.SaveConfig();
            Environment.SetEnvironmentVariable(Instrument.ReadingsFileVariable, null);
            MainPage.OpenMenuPage();
            MainPage.GetInstance().Hide();
        }

        private Door NewDoor(string system, string swing)
        {
            Door door = new Door(job);
            door.OpeningNumber = "1";
            door.System = system;
            door.Swing = swing;
            door.LocksetBoring = Door.BORING_NONE;
            door.HingesPerDoor = 2;
            door.HingeSize = 3.5;
            door.Family = "Interior Molded";
            door.FamilyID = 1;
            door.StyleID = 1;
            door.CoreID = 1;
            door.Thickness = 1.375;
            job.Doors.Add(door);
            return door;
        }

        /// <summary>
        /// Opens the laser page for the door through MainPage's routing, with the Disto reading
        /// the given file.
        /// </summary>
        private T OpenPage<T>(Door door, string readingsFile) where T : UserControl
        {
            Environment.SetEnvironmentVariable(Instrument.ReadingsFileVariable, Path.Combine(LeicaFolder, readingsFile));
            MainPage mainPage = MainPage.GetInstance();
            mainPage.Show();
            Assert.True(MainPage.OpenLaserMeasurePage(job, door));
            Application.DoEvents();
            return StartTests.Descendants(mainPage).OfType<T>().Single();
        }

        private static void TypeOffsetsAndMeasure(Control page, params string[] offsets)
        {
            TextBox[] textBoxes = StartTests.Descendants(page).OfType<TextBox>().ToArray();
            Assert.Equal(offsets.Length, textBoxes.Length);
            for (int i = 0; i < offsets.Length; i++)
            {
                textBoxes[i].Text = offsets[i];
            }
            for (int i = 0; i < 9; i++)
            {
                Reach.Click(page, "MeasureButton");
            }
        }

        private static void AssertPoints(ArrayList points, params double[] xys)
        {
            Assert.Equal(xys.Length / 2, points.Count);
            for (int i = 0; i < points.Count; i++)
            {
                MeasurePoint point = (MeasurePoint)points[i];
                Assert.Equal(xys[2 * i], point.X, 3);
                Assert.Equal(xys[2 * i + 1], point.Y, 3);
            }
        }

        [Fact]
        public void ARightSwingSingleDoorGetsSevenPointsFromNineReadingsAndHingesFromTheTypedOffsets()
        {
            Door door = NewDoor("Single Swing", "Right");
            // A copy, so that the readings of the remeasure can be appended to it.
            string readings = Path.GetTempFileName();
            File.Copy(Path.Combine(LeicaFolder, "right-single-2-hinges.txt"), readings, true);
            LaserMeasureSingle page = OpenPage<LaserMeasureSingle>(door, readings);

            TypeOffsetsAndMeasure(page, "7", "62");

            AssertPoints(door.Measurements.DoorPoints, 0, 0, 0.05, 40, 0.1, 80.1, 16, 80.2, 31.95, 80.05, 32, 40, 32.05, 0.1);
            // On the left jamb (point 2), down from the top of its corner (point 3), 3.5" each.
            AssertPoints(door.Measurements.HingePoints, 0.05, 73.1, 0.05, 69.6, 0.05, 18.1, 0.05, 14.6);
            Assert.Equal(0, door.Measurements.StrikePointCount);
            Assert.True(door.IsMeasured);
            // 80.1" high less the 5/8" undercut is shorter than the style's 80" door less its
            // tolerance: the validation says so, and the laser page opens again to remeasure.
            Assert.Contains(dialogs.Seen, s => s.StartsWith("Measurement Issues: The longest available door"));
            LaserMeasureSingle again = StartTests.Descendants(MainPage.GetInstance()).OfType<LaserMeasureSingle>().Single();
            Assert.NotSame(page, again);
            Assert.False(SpecifyHelpers.ReadBack(job, 0).IsMeasureValid);

            // The new page takes the readings appended to the file, not its first ones again.
            File.AppendAllText(readings, File.ReadAllText(Path.Combine(LeicaFolder, "right-single-remeasure.txt")));
            TypeOffsetsAndMeasure(again, "7", "62");
            Assert.Contains(dialogs.Seen, s => s.StartsWith("Preview"));
            Assert.Single(StartTests.Descendants(MainPage.GetInstance()).OfType<IxleTec.UserControls.OrderLineItemContainer>());
            Door saved = SpecifyHelpers.ReadBack(job, 0);
            Assert.True(saved.IsMeasureValid);
            Assert.Equal(80.75, saved.Measurements.GetDoorPoint(2).Y, 3);
            File.Delete(readings);
        }

        [Fact]
        public void ADoubleSwingDoorGetsItsHingesOnBothJambs()
        {
            Door door = NewDoor("Double Swing", "Left");
            // With a 1/4" undercut each leaf is the style's 30" x 80" door.
            door.Shorten = 0.25;
            LaserMeasureDouble page = OpenPage<LaserMeasureDouble>(door, "double-2-hinges.txt");

            TypeOffsetsAndMeasure(page, "7", "62", "7.5", "62.5");

            AssertPoints(door.Measurements.DoorPoints, 0, 0, 0.05, 40, 0.1, 80.1, 30, 80.2, 59.95, 80.05, 60, 40, 60.05, 0.1);
            // The left leaf's hinges from the left top corner (point 3), the right leaf's from the
            // right one (point 5), as the double swing validation counts them.
            AssertPoints(door.Measurements.HingePoints,
                0.05, 73.1, 0.05, 69.6, 0.05, 18.1, 0.05, 14.6,
                60, 72.55, 60, 69.05, 60, 17.55, 60, 14.05);
            Assert.True(door.IsMeasured);
            // The validation passed the door: its outline was shown, the job page follows and
            // the saved job holds the valid measure.
            Assert.Contains(dialogs.Seen, s => s.StartsWith("Preview"));
            Assert.Single(StartTests.Descendants(MainPage.GetInstance()).OfType<IxleTec.UserControls.OrderLineItemContainer>());
            Assert.True(SpecifyHelpers.ReadBack(job, 0).IsMeasureValid);
        }

        [Fact]
        public void ImportingTheExampleExportGivesItsDoorPointsAndHinges()
        {
            Door door = NewDoor("Single Swing", "Right");
            LaserMeasureSingle page = OpenPage<LaserMeasureSingle>(door, "right-single-2-hinges.txt");

            page.ImportCsv(File.ReadAllText(Path.Combine(LeicaFolder, "a3-example.csv")));

            AssertPoints(door.Measurements.DoorPoints, 0, 0, 0, 40, 0, 80, 18, 80, 36, 80, 36, 40, 36, 0);
            AssertPoints(door.Measurements.HingePoints, 0, 69.5, 0, 66, 0, 10.5, 0, 7);
            Assert.True(door.IsMeasured);
            Assert.True(File.Exists(Path.Combine(ConfigSettings.JobsPath, job.FileName)));
        }

        [Fact]
        public void ARelocationExportTakesTheReferenceAndSecureLocationsAsPoints()
        {
            string csv = File.ReadAllText(Path.Combine(LeicaFolder, "relocation.csv"));
            Assert.IsType<LeicaCsvReloParser>(LeicaCsvParserFactory.Create(csv));
            Door door = NewDoor("Single Swing", "Right");

            LeicaCsvImporter.Import(door, csv);

            AssertPoints(door.Measurements.DoorPoints, 0, 0, 0, 40, 0, 80, 18, 80, 36, 80, 36, 40, 36, 0);
            AssertPoints(door.Measurements.HingePoints, 0, 69.5, 0, 66, 0, 10.5, 0, 7);
        }

        [Fact]
        public void AnImportTheCodeRefusesLeavesTheDoorAsItWasWithAReason()
        {
            string csv = File.ReadAllText(Path.Combine(LeicaFolder, "a3-example.csv"));
            Door door = NewDoor("Single Swing", "Right");
            door.LocksetBoring = "Standard Bore";

            Exception unsupported = Assert.Throws<Exception>(() => LeicaCsvImporter.Import(door, csv));
            Assert.Contains("no Leica CSV layout", unsupported.Message);

            door.LocksetBoring = Door.BORING_NONE;
            Exception errorCell = Assert.Throws<Exception>(() => LeicaCsvImporter.Import(door, csv.Replace("36.000,0.000,40.000", "Error 255,,")));
            Assert.Contains("recorded an error", errorCell.Message);
            Assert.Null(door.Measurements);
            Assert.False(door.IsMeasured);
        }
    }
}
