using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

using IxleTec.Models;

namespace IxleTec.Tests
{
    public class MeasureTests : IDisposable
    {
        /// <summary>
        /// Says No to the start's offer to download the online jobs, whenever a signed-in start
        /// before this test asks it.
        /// </summary>
        private readonly Dialogs downloadOffer = new Dialogs(new Dictionary<string, DialogResult> { { "Download Jobs", DialogResult.No } }, true);

        public void Dispose()
        {
            downloadOffer.Dispose();
        }

        /// <summary>
        /// The arm's base sits on the left jamb 30 inches up, its yaw zero turned 2 degrees off
        /// the jamb. The probe's centre stays 0.0985 inside the opening.
        /// </summary>
        private static void MoveArmTo(double x, double y)
        {
            double turn = 2 * Math.PI / 180;
            double dx = x - 0.0985;
            double dy = y - 30;
            Arm.MoveTo(dx * Math.Cos(turn) - dy * Math.Sin(turn), dx * Math.Sin(turn) + dy * Math.Cos(turn), 0);
        }

        private static Job CreateJob(string poNumber, string system)
        {
            Job job = new Job();
            job.PoNumber = poNumber;
            job.IsPrimary = true;
            Door door = new Door(job);
            door.OpeningNumber = "1";
            door.System = system;
            door.Swing = "Right";
            door.HingesPerDoor = 3;
            door.LocksetBoring = "Standard";
            door.Family = "Interior Molded";
            door.FamilyID = 1;
            door.StyleID = 1;
            door.CoreID = 1;
            door.Thickness = 1.375;
            job.Doors.Add(door);
            return job;
        }

        private static SubPageMeasureDoor OpenMeasurePage(Job job)
        {
            Arm.Setup();
            Catalogue.Load();
            MainPage mainPage = MainPage.GetInstance();
            mainPage.Show();
            MainPage.OpenLegacyDeviceDoorMeasurePage(job, (Door)job.Doors[0]);
            SubPageMeasureDoor page = StartTests.Descendants(mainPage).OfType<SubPageMeasureDoor>().Single();
            Arm.UseCoefficients(page);
            // Indexed at rest, then held there while the program settles the cord's length.
            Arm.WaitUntilRead(page);
            Arm.Pump(800);
            return page;
        }

        private static void Press(char button)
        {
            MainPage.GetInstance().OnButtonByte((byte)button);
            Arm.Pump(50);
        }

        /// <summary>
        /// Holds the arm on each point in turn and presses yellow.
        /// </summary>
        private static void Measure(SubPageMeasureDoor page, double[,] points, int from, int to)
        {
            for (int i = from; i < to; i++)
            {
                MoveArmTo(points[i, 0], points[i, 1]);
                Arm.WaitUntilRead(page);
                Press('Y');
            }
        }

        private static string PointLabel(SubPageMeasureDoor page)
        {
            return Reach.Field<Label>(page, "PointLabel").Text;
        }

        [Fact]
        public void TheArmWalksADoorAndTheMeasuredDoorIsValidated()
        {
            Job job = CreateJob("90001", "Single Swing");
            Door door = (Door)job.Doors[0];
            SubPageMeasureDoor page = OpenMeasurePage(job);
            Assert.Equal("Door point 1 of 7", PointLabel(page));

            // Door points up the left jamb, across the head and down the right jamb; hinge
            // points top to bottom on the left jamb; the latch on the right.
            // The opening of a 30" x 80" door: 30.1875" wide (3/16" side reveals) and 80.75" high
            // (1/8" at the head, 5/8" at the floor). Door points go up the left jamb, across the
            // head and down the right jamb; hinge points top to bottom on the left jamb, each
            // hinge's upper then lower edge; the latch on the right jamb.
            double[,] points =
            {
                { 0.0985, 0.0985 }, { 0.0985, 40 }, { 0.0985, 80.6515 }, { 15, 80.6515 },
                { 30.089, 80.6515 }, { 30.089, 40 }, { 30.089, 0.0985 },
                { 0.0985, 73.75 }, { 0.0985, 70.25 }, { 0.0985, 42.5 }, { 0.0985, 39 },
                { 0.0985, 15.25 }, { 0.0985, 11.75 }, { 30.089, 36 },
            };

            using (Dialogs dialogs = new Dialogs(new Dictionary<string, DialogResult>()))
            {
                try
                {
                Measure(page, points, 0, 3);
                Assert.Equal("Door point 4 of 7", PointLabel(page));
                Press('R');
                Assert.Equal("Door point 3 of 7", PointLabel(page));
                Assert.Equal(2, door.Measurements.DoorPointCount);
                Measure(page, points, 2, 8);
                Assert.Equal("Hinge point 2 of 6", PointLabel(page));
                Measure(page, points, 8, points.GetLength(0) - 1);
                // At the last point yellow is pressed twice, then red while the outline shows,
                // each byte handed on as the button port's reader does.
                MoveArmTo(points[13, 0], points[13, 1]);
                Arm.WaitUntilRead(page);
                foreach (char button in "YYR")
                {
                    MainPage.GetInstance().BeginInvoke((MethodInvoker)delegate { MainPage.GetInstance().OnButtonByte((byte)button); });
                }
                Arm.Pump(300);
                }
                finally
                {
                    MainPage.OpenMenuPage();
                    Arm.Rest();
                }
                Assert.Contains(dialogs.Seen, s => s.StartsWith("Preview"));
            }

            Assert.True(page.IsDisposed);
            Door saved = SpecifyHelpers.ReadBack(job, 0);
            Assert.True(saved.IsMeasured);
            Assert.True(saved.IsMeasureValid);
            DoorMeasurements measured = saved.Measurements;
            double[,] expected = { { 0, 0 }, { 0, 40 }, { 0, 80.75 }, { 15, 80.75 }, { 30.1875, 80.75 }, { 30.1875, 40 }, { 30.1875, 0 } };
            for (int i = 0; i < 7; i++)
            {
                Assert.Equal(expected[i, 0], measured.GetDoorPoint(i).X, 0.02);
                Assert.Equal(expected[i, 1], measured.GetDoorPoint(i).Y, 0.02);
            }
            Assert.Equal(7, measured.DoorPointCount);
            Assert.Equal(6, measured.HingePointCount);
            Assert.Equal(1, measured.StrikePointCount);
        }

        [Fact]
        public void ATooNarrowBifoldGetsTheCodesErrorAndIsMeasuredAgain()
        {
            Job job = CreateJob("90002", "Sgl Bifold Std");
            Door door = (Door)job.Doors[0];
            door.SlabWidth = 20;
            door.SlabLength = 80;
            door.ClosetDoorHeight = 80;
            SubPageMeasureDoor page = OpenMeasurePage(job);
            double[,] points =
            {
                { 0.0985, 0.0985 }, { 0.0985, 40 }, { 0.0985, 80.6515 }, { 10, 80.6515 },
                { 19.9015, 80.6515 }, { 19.9015, 40 }, { 19.9015, 0.0985 },
            };

            SubPageMeasureDoor again;
            using (Dialogs dialogs = new Dialogs(new Dictionary<string, DialogResult>()))
            {
                try
                {
                    Measure(page, points, 0, points.GetLength(0));
                    again = StartTests.Descendants(MainPage.GetInstance()).OfType<SubPageMeasureDoor>().Single();
                }
                finally
                {
                    MainPage.OpenMenuPage();
                    Arm.Rest();
                }
                Assert.Equal(new[] { "Measurement Issues: The smallest available opening width for a single bi-fold is 23\". The door will need to be changed or remeasured." }, dialogs.Seen);
            }

            Assert.NotSame(page, again);
            Assert.Equal("Door point 1 of 7", PointLabel(again));
            Assert.Equal(0, door.Measurements.DoorPointCount);
            Assert.False(SpecifyHelpers.ReadBack(job, 0).IsMeasureValid);
        }

        /// <summary>
        /// With the disto measure method a swing door's measure route opens the laser page; a
        /// pocket door still gets the arm's page.
        /// </summary>
        [Fact]
        public void WithTheDistoMethodOnlySwingDoorsGoToTheLaserPage()
        {
            MainPage mainPage = MainPage.GetInstance();
            mainPage.Show();
            ConfigSettings.MeasureInputMethod = ConfigSettings.MEASURE_MTHD_DISTO;
            try
            {
                Job job = CreateJob("90003", "Single Swing");
                MainPage.OpenLegacyDeviceDoorMeasurePage(job, (Door)job.Doors[0]);
                Assert.Single(StartTests.Descendants(mainPage).OfType<IxleTec.UserControls.LaserMeasure.LaserMeasureSingle>());

                job = CreateJob("90004", "Pocket");
                MainPage.OpenPocketDoorMeasurePage(job, (Door)job.Doors[0]);
                Assert.Single(StartTests.Descendants(mainPage).OfType<SubPageMeasureDoor>());
            }
            finally
            {
                ConfigSettings.MeasureInputMethod = ConfigSettings.MEASURE_MTHD_CLASSIC;
                MainPage.OpenMenuPage();
            }
        }

        /// <summary>
        /// An exterior prehung's height rule is read off its slab: 79 inches passes, 80 does not.
        /// </summary>
        [Fact]
        public void AnExteriorPrehungIsHeldToA79InchSlab()
        {
            Door door = new Door(new Job());
            door.System = "Single Ext. Prehung";
            door.SlabWidth = 32;
            door.SlabLength = 79;
            door.LocksetBoring = "None";
            var validator = new IxleTec.Validation.SingleExteriorPrehungMeasureValidator();
            Assert.Equal(IxleTec.Validation.ValidationResultType.Success, validator.Validate(door).Type);

            door.SlabLength = 80;
            Assert.Equal("Exterior prehungs must be 79\" tall.\n\n", validator.Validate(door).ErrorMessage);
        }

        /// <summary>
        /// A bypass opening that needs the taller 84-inch slab gets the slab's warning and still
        /// its per-door width.
        /// </summary>
        [Fact]
        public void ABypassThatNeedsATallerSlabStillGetsItsPerDoorWidth()
        {
            Catalogue.Load();
            Door door = CreateJob("90004", "2-Door Bypass").Doors[0] as Door;
            door.SystemID = 4;
            door.Measurements = new DoorMeasurements();
            door.SlabLength = 80;
            door.ClosetDoorHeight = 83.75;
            door.SlabWidth = 58.5;
            var result = new IxleTec.Validation.BypassDoorMeasureValidator(door).Validate();
            Assert.Equal(IxleTec.Validation.ValidationResultType.Warning, result.Type);
            Assert.Equal(84, door.SlabLength);
            Assert.Equal(30, door.BypassPerDoorWidth);
        }

        /// <summary>
        /// An opening whose right jamb stands 10 inches further out than its left is levelled:
        /// every door point ends in one plane.
        /// </summary>
        [Fact]
        public void ATiltedOpeningIsLevelledIntoOnePlane()
        {
            Catalogue.Load();
            DoorMeasurements measurements = new DoorMeasurements();
            double[,] points = { { 0, 0, 0 }, { 0, 40, 0 }, { 0, 80, 0 }, { 15, 80, 5 }, { 30, 80, 10 }, { 30, 40, 10 }, { 30, 0, 10 } };
            for (int i = 0; i < 7; i++)
            {
                measurements.AddDoorPoint(new MeasurePoint(points[i, 0], points[i, 1], points[i, 2]));
            }
            measurements.CorrectMeasurePoints("80123");
            for (int i = 0; i < 7; i++)
            {
                Assert.Equal(0, measurements.GetDoorPoint(i).Z, 2);
            }
        }
    }
}
