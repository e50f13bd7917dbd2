/*
 * Saves a fully filled job with two measured doors to the tablet's job folder, reads the file back
 * in full and in the lite form, and checks that the values survive. MeasuredDoor fills every door
 * field the comparison covers, while Values, Points and Hardware turn a door into flat object
 * arrays so that one Assert.Equal compares each group and shows the whole array when any item
 * differs. The full read is checked field by field, the lite read only on the header fields and a
 * few door fields.
 */
using System.IO;
using System.Linq;

using IxleTec.Models;
using IxleTec.Persistence;
using IxleTec.XmlSerialization;
using Xunit;

namespace IxleTec.Tests
{
    /// <summary>
    /// Job files; the door names are read back from the local catalogue the signed-in start
    /// copied.
    /// </summary>
    [Collection("Signed-in start")]
    public class JobFileTests
    {
        /// <summary>
        /// Adds the door to the job itself, so callers only pass what differs: system, boring,
        /// hinges, and how many hinge and strike points to record.
        /// </summary>
        private static Door MeasuredDoor(Job job, string openingNumber, long systemId, string boring, int hinges, int hingePoints, int strikePoints)
        {
            Door door = new Door(job);
            job.Doors.Add(door);
            door.OpeningNumber = openingNumber;
            door.RoomLocation = "Master Closet";
            door.FamilyID = 1;
            door.Family = "Interior Molded";
            door.StyleID = 1;
            door.Style = "2 Panel Square";
            door.SystemID = systemId;
            // The name comes from the local catalogue by id, so the saved text matches what the
            // catalogue holds for that system.
            door.System = DataLayer.GetInstance().GetNameFromId("System", systemId);
            door.CoreID = 1;
            door.Core = "Hollow Core";
            door.PaintID = 2;
            door.Paint = "Bright White";
            door.HardwareID = 1;
            door.Hardware = "Tubular Lever";
            door.HardwareFinishID = 87;
            door.HardwareFinish = "Satin Nickel";
            door.HardwareFunctionID = 1;
            door.HardwareHandleFunction = "Passage";
            door.LocksetBoring = boring;
            door.Swing = "Right";
            door.HingesPerDoor = hinges;
            door.HingeSize = 3.5;
            door.HandleBackset = 2.375;
            door.Thickness = 1.375;
            door.SlabWidth = 29.75;
            door.SlabLength = 79.875;
            door.StylePrice = 89m;
            door.PaintPrice = 30m;
            door.SystemPrice = 60.5m;
            door.MainHardwarePrice = 38m;
            door.DoorPrice = 179.5m;
            door.HardwarePrice = 51.5m;
            door.LaborPrice = 85m;
            door.HardwareNotes = "Keep the old strike plate & screws";
            // Written for pairs only.
            door.Tastragal = systemId == 2;
            door.BallCatches = true;
            door.IsMeasured = true;
            door.IsMeasureValid = true;
            door.Measurements = new DoorMeasurements();
            for (int i = 0; i < 7; i++)
            {
                // X steps by 5.125 and Y falls by 0.0625, so point 6 is (30.75, 79.625).
                door.Measurements.AddDoorPoint(new MeasurePoint(i * 5.125, 80 - i * 0.0625, 0));
            }
            for (int i = 0; i < hingePoints; i++)
            {
                // Hinge points run up the jamb 30.5 apart from 7, and strike points 5.5 apart from
                // 36; door 2's eighth hinge point sits at Y 220.5.
                door.Measurements.AddHingePoint(new MeasurePoint(0.125, 7 + i * 30.5, 0));
            }
            for (int i = 0; i < strikePoints; i++)
            {
                door.Measurements.AddStrikePoint(new MeasurePoint(29.5, 36 + i * 5.5, 0));
            }
            // There are two extra hardware lines, the second built through the longer constructor,
            // so both forms are written and read.
            door.ExtraHardware.Add(new ExtraHardware("3.5\" Standard Hinge (Satin Nickel)", "3.5\" Standard Hinge", 4, "Hinge", 4.5m, "Satin Nickel", 87, 0m));
            door.ExtraHardware.Add(new ExtraHardware("Passage Tubular Lever (Oil Rubbed Bronze)", "Tubular Lever", 1, "Lever", 38m, "Oil Rubbed Bronze", 85, 5m, "Passage", 1, 2.5m, 2, 0, "", false));
            return door;
        }

        private static object[] Values(Door door)
        {
            // Boxed values compare with Equals, so each item must come back with the same type as
            // well as the same value.
            return new object[]
            {
                door.OpeningNumber, door.RoomLocation, door.Family, door.Style, door.System, door.Core, door.Paint, door.Hardware,
                door.HardwareFinish, door.HardwareHandleFunction, door.FamilyID, door.StyleID, door.SystemID, door.CoreID, door.PaintID,
                door.HardwareID, door.HardwareFinishID, door.HardwareFunctionID, door.LocksetBoring, door.Swing, door.Backset,
                door.HingeRadius, door.HingesPerDoor, door.HingeSize, door.Shorten, door.Reveal, door.HandleBackset, door.Thickness,
                door.SlabWidth, door.SlabLength, door.StylePrice, door.PaintPrice, door.SystemPrice, door.MainHardwarePrice,
                door.DoorPrice, door.HardwarePrice, door.LaborPrice, door.HardwareNotes, door.Tastragal, door.BallCatches,
                door.IsMeasured, door.IsMeasureValid
            };
        }

        private static object[] Points(DoorMeasurements measurements)
        {
            // Door, hinge and strike points are joined in that order as "x,y" text, so a point
            // read into the wrong list or out of order shifts the array and fails.
            return Enumerable.Range(0, measurements.DoorPointCount).Select(i => measurements.GetDoorPoint(i))
                .Concat(Enumerable.Range(0, measurements.HingePointCount).Select(i => measurements.GetHingePoint(i)))
                .Concat(Enumerable.Range(0, measurements.StrikePointCount).Select(i => measurements.GetStrikePoint(i)))
                .Select(p => (object)(p.X + "," + p.Y)).ToArray();
        }

        private static object[] Hardware(Door door)
        {
            // Each line becomes one "|"-joined string of its fields, in list order.
            return door.ExtraHardware.Cast<ExtraHardware>().Select(h => (object)string.Join("|", h.Text, h.Name, h.HardwareID, h.Type,
                h.HardwarePrice, h.Finish, h.FinishID, h.FinishPrice, h.Function, h.FunctionID, h.FunctionPrice, h.HandingID, h.AddedAutomatically)).ToArray();
        }

        [Fact]
        public void AJobSavedToTheTabletReadsBackWithTheSameValues()
        {
            Job job = new Job();
            job.PoNumber = "Baker 4471";
            job.CustomerFirstName = "Dana";
            job.CustomerLastName = "Baker";
            job.CustomerAddress = "88 Orchard Ln";
            job.CustomerAddress2 = "Apt 3";
            job.CustomerCity = "Folsom";
            job.CustomerState = "CA";
            job.CustomerZip = "95630";
            job.CustomerPhone = "916-555-0177";
            job.CustomerEmail = "dana.baker@example.com";
            job.Notes = "Dog in the yard, use the side gate";
            job.SalesStatus = "Estimated";
            job.DepositAmount = 150.25m;
            job.DiscountAmount = 20m;
            job.AdditionalItems = "Haul away old doors";
            job.AdditionalItemsTotal = 45m;
            job.CampaignCategoryId = 1;
            job.IsPrimary = true;
            job.DraftName = "Original";
            job.Defaults = new DoorDefaults();
            job.Defaults.HingeSize = 3.5;
            job.Defaults.HingeRadius = "5/8";
            job.Defaults.HingeBackset = "7";
            job.Defaults.FloorReveal = 0.5;
            job.Defaults.HingeQuantity = 3;
            // Door 1 is system 1 with a deadbolt, 3 hinge points and 2 strike points; door 2 is
            // system 2, so it alone writes Tastragal, and it has 8 hinge points and 1 strike
            // point.
            MeasuredDoor(job, "1", 1, "Deadbolt", 3, 3, 2);
            MeasuredDoor(job, "2", 2, "Standard", 4, 8, 1);

            // The save changes job.PoNumber, which is why the checks below read it from the job
            // rather than repeat the typed text.
            FileSystem.SaveJobToJambscan(job, false);
            string path = Path.Combine(ConfigSettings.JobsPath, job.FileName);
            Job read = JobXmlSerializer.ReadJobFromFile(path);
            Job lite = JobXmlSerializer.ReadJobFromFileLite(path);

            // The typed number followed by a space shows that the save appended to it.
            Assert.StartsWith("Baker 4471 ", job.PoNumber);
            Assert.True(File.Exists(Path.Combine(ConfigSettings.BackupPath, job.FileName)));
            // The drafts folder is named by the changed number and the file by DraftName.
            Assert.True(File.Exists(Path.Combine(ConfigSettings.DraftsPath, job.PoNumber, "Original.xml")));
            foreach (Job back in new[] { read, lite })
            {
                // 20m, true and 2 match the decimal, bool and int properties; a literal of another
                // numeric type would not be Equal once boxed.
                Assert.Equal(new object[] { job.PoNumber, "Dana", "Baker", "88 Orchard Ln", "Apt 3", "Folsom", "CA", "95630", "916-555-0177", "dana.baker@example.com", job.Notes, "Estimated", 20m, true, "Original", 2 },
                    new object[] { back.PoNumber, back.CustomerFirstName, back.CustomerLastName, back.CustomerAddress, back.CustomerAddress2, back.CustomerCity, back.CustomerState, back.CustomerZip, back.CustomerPhone, back.CustomerEmail, back.Notes, back.SalesStatus, back.DiscountAmount, back.IsPrimary, back.DraftName, back.Doors.Count });
            }
            // Only the full read is checked for these values, and the campaign id is compared as a
            // long, 1L.
            Assert.Equal(new object[] { 150.25m, "Haul away old doors", 45m, 1L }, new object[] { read.DepositAmount, read.AdditionalItems, read.AdditionalItemsTotal, read.CampaignCategoryId });
            Assert.Equal(new object[] { 3.5, "5/8", "7", 0.5, 3 }, new object[] { read.Defaults.HingeSize, read.Defaults.HingeRadius, read.Defaults.HingeBackset, read.Defaults.FloorReveal, read.Defaults.HingeQuantity });
            // Doors are compared by index, so the file must keep their order.
            for (int i = 0; i < 2; i++)
            {
                Door saved = (Door)job.Doors[i];
                Door back = (Door)read.Doors[i];
                Assert.Equal(Values(saved), Values(back));
                Assert.Equal(Points(saved.Measurements), Points(back.Measurements));
                Assert.Equal(Hardware(saved), Hardware(back));

                Door backLite = (Door)lite.Doors[i];
                // The lite read is held only to these door fields.
                Assert.Equal(new object[] { saved.OpeningNumber, saved.System, saved.Style, saved.Swing, saved.SlabWidth, saved.SlabLength, saved.StyleID, saved.HardwareFinishID },
                    new object[] { backLite.OpeningNumber, backLite.System, backLite.Style, backLite.Swing, backLite.SlabWidth, backLite.SlabLength, backLite.StyleID, backLite.HardwareFinishID });
            }
        }
    }
}
