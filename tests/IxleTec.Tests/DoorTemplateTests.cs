/*
 * Builds doors that carry only the fields the template reads, lets DoorTemplate select its
 * drawing, and checks the drawing's width and where the door, hinge and latch measure positions
 * fall for each system, swing, hinge count and boring.
 */
using System.Linq;
using IxleTec.Models;
using Xunit;

namespace IxleTec.Tests
{
    public class DoorTemplateTests
    {
        /// <summary>
        /// The empty DoorMeasurements lets the tests compare the hinge position count with its
        /// MaxHingePoints.
        /// </summary>
        private static Door MakeDoor(string system, string swing, int hinges, string boring)
        {
            Door door = new Door(new Job());
            door.System = system;
            door.Swing = swing;
            door.HingesPerDoor = hinges;
            door.LocksetBoring = boring;
            door.Measurements = new DoorMeasurements();
            return door;
        }

        private static DoorTemplate Select(Door door)
        {
            DoorTemplate template = new DoorTemplate(door);
            template.SelectDoorTemplate();
            return template;
        }

        [Fact]
        public void ARightSwingDoorHasItsHingesLeftAndItsLatchRight()
        {
            Door door = MakeDoor("Single Swing", "Right", 3, "Standard");
            DoorTemplate template = Select(door);

            Assert.Equal(160f, template.Width);
            Assert.Equal(7, template.DoorMeasurePositions.Count);
            // There are two positions per hinge: 3 hinges give 6 here, 5 give 10 and 2 give 4
            // below.
            Assert.Equal(6, template.HingeMeasurePositions.Count);
            Assert.Equal(door.Measurements.MaxHingePoints, template.HingeMeasurePositions.Count);
            Assert.All(template.HingeMeasurePositions.Cast<ImagePosition>(), p => Assert.Equal(0f, p.X));
            // On an 80" door drawn 400 high: the top hinge 7" below the head, the bottom one 11"
            // above the floor.
            Assert.Equal(35f, ((ImagePosition)template.HingeMeasurePositions[0]).Y);
            Assert.Equal(345f, ((ImagePosition)template.HingeMeasurePositions[5]).Y);
            ImagePosition latch = (ImagePosition)template.LatchMeasurePositions.Cast<ImagePosition>().Single();
            Assert.Equal(160f, latch.X);
            // 220 / 5 puts the latch 44" below the head.
            Assert.Equal(220f, latch.Y);
        }

        [Fact]
        public void PositionsFollowSwingHingeCountAndBoring()
        {
            DoorTemplate left = Select(MakeDoor("Single Swing", "Left", 5, "Deadbolt"));
            Assert.Equal(10, left.HingeMeasurePositions.Count);
            Assert.All(left.HingeMeasurePositions.Cast<ImagePosition>(), p => Assert.Equal(left.Width, p.X));
            // The deadbolt first, above the lockset, both on the left edge.
            Assert.Equal(new[] { 0f, 0f }, left.LatchMeasurePositions.Cast<ImagePosition>().Select(p => p.X));
            // 192.5 / 5 = 38.5", so the deadbolt sits 5.5" above the lockset's 44".
            Assert.Equal(new[] { 192.5f, 220f }, left.LatchMeasurePositions.Cast<ImagePosition>().Select(p => p.Y));

            DoorTemplate none = Select(MakeDoor("Single Swing", "Left", 2, "None"));
            Assert.Equal(4, none.HingeMeasurePositions.Count);
            Assert.Empty(none.LatchMeasurePositions);

            Door doubleDoor = MakeDoor("Double Swing", "Left", 2, "Standard");
            DoorTemplate both = Select(doubleDoor);
            // Each leaf of the pair gets two positions per hinge on its own jamb: 4 at X 0 and 4
            // at the far edge, 306.
            Assert.Equal(306f, both.Width);
            Assert.Equal(doubleDoor.Measurements.MaxHingePoints, both.HingeMeasurePositions.Count);
            Assert.Equal(4, both.HingeMeasurePositions.Cast<ImagePosition>().Count(p => p.X == 0f));
            Assert.Equal(4, both.HingeMeasurePositions.Cast<ImagePosition>().Count(p => p.X == 306f));
            Assert.Empty(both.LatchMeasurePositions);

            DoorTemplate bypass = Select(MakeDoor("2-Door Bypass", null, 3, "Standard"));
            // A bypass still gets its seven door positions but none for hinges.
            Assert.Equal(7, bypass.DoorMeasurePositions.Count);
            Assert.Empty(bypass.HingeMeasurePositions);
        }
    }
}
