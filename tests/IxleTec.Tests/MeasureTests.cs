using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

using IxleTec.Models;
using IxleTec.XmlSerialization;

namespace IxleTec.Tests
{
    public class MeasureTests
    {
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
            Door door = new Door(job);
            door.OpeningNumber = "1";
            door.System = system;
            door.Swing = "Right";
            door.HingesPerDoor = 3;
            door.LocksetBoring = "Standard";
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
            Arm.Pump(800);
            return StartTests.Descendants(mainPage).OfType<SubPageMeasureDoor>().Single();
        }

        private static void Press(char button)
        {
            MainPage.GetInstance().OnButtonByte((byte)button);
            Arm.Pump(50);
        }

        private static string PointLabel(SubPageMeasureDoor page)
        {
            return StartTests.Descendants(page).OfType<Label>().Single(l => l.Name == "PointLabel").Text;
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
            double[,] points =
            {
                { 0.0985, 0.0985 }, { 0.0985, 40 }, { 0.0985, 79.9015 }, { 15, 79.9015 },
                { 29.9015, 79.9015 }, { 29.9015, 40 }, { 29.9015, 0.0985 },
                { 0.0985, 73 }, { 0.0985, 69.5 }, { 0.0985, 41.75 }, { 0.0985, 38.25 },
                { 0.0985, 14.5 }, { 0.0985, 11 }, { 29.9015, 36 },
            };

            using (Dialogs dialogs = new Dialogs(new Dictionary<string, DialogResult>()))
            {
                for (int i = 0; i < points.GetLength(0); i++)
                {
                    MoveArmTo(points[i, 0], points[i, 1]);
                    Arm.Pump(250);
                    Press('Y');
                    if (i == 2)
                    {
                        Assert.Equal("Door point 4 of 7", PointLabel(page));
                        Press('R');
                        Assert.Equal("Door point 3 of 7", PointLabel(page));
                        Assert.Equal(2, door.Measurements.DoorPointCount);
                        Press('Y');
                    }
                    if (i == 7)
                    {
                        Assert.Equal("Hinge point 2 of 6", PointLabel(page));
                    }
                }
                Assert.Contains(dialogs.Seen, s => s.StartsWith("Preview"));
            }

            Assert.True(page.IsDisposed);
            Assert.True(door.IsMeasured);
            Job saved = JobXmlSerializer.ReadJobFromFile(Path.Combine(ConfigSettings.JobsPath, "90001.xml"));
            DoorMeasurements measured = ((Door)saved.Doors[0]).Measurements;
            double[,] expected = { { 0, 0 }, { 0, 39.9015 }, { 0, 80 }, { 15, 80 }, { 30, 80 }, { 30, 39.9015 }, { 30, 0 } };
            for (int i = 0; i < 7; i++)
            {
                Assert.Equal(expected[i, 0], measured.GetDoorPoint(i).X, 2);
                Assert.Equal(expected[i, 1], measured.GetDoorPoint(i).Y, 2);
            }
            Assert.Equal(6, measured.HingePointCount);
            Assert.Equal(1, measured.StrikePointCount);
        }
    }
}
