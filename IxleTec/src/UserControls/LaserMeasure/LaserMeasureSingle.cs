/*
 * Builds the Disto measuring page for a single door: a typed offset row for each hinge, and strike
 * rows chosen by the lockset boring, followed by the readings the base page drives. Each abstract
 * hook of LaserMeasurePage goes to the controller. Before every reading, ReadOffsets turns the
 * rows into the controller's user measures.
 */
using System.Windows.Forms;

using IxleTec.Models;
using IxleTec.Models.LaserDoorDiagram;
using IxleTec.Models.LeicaDisto;

namespace IxleTec.UserControls.LaserMeasure
{
    /// <summary>
    /// Measures a single swing door with the Leica Disto: the hinge and strike offsets are typed,
    /// the readings taken as on every LaserMeasurePage.
    /// </summary>
    public class LaserMeasureSingle : LaserMeasurePage
    {
        private LaserMeasureSingleController controller;
        private TextBox[] hingeTextBoxes;
        private TextBox deadboltTextBox;
        private TextBox locksetTextBox;

        public LaserMeasureSingle(LaserMeasureSingleController controller)
            : base(controller.CustomerName, controller.DoorNumber, controller.Room, controller.Style)
        {
            this.controller = controller;

            Door door = controller.Door;
            hingeTextBoxes = new TextBox[door.HingesPerDoor];
            for (int i = 0; i < hingeTextBoxes.Length; i++)
            {
                hingeTextBoxes[i] = AddOffsetRow("Top of jamb to top of hinge " + (i + 1));
            }
            // Only a deadbolt boring gets a deadbolt strike row. It is added before the lockset
            // row so it sits above it, since AddOffsetRow stacks rows in call order.
            if (door.LocksetBoring == Door.BORING_DEADBOLT)
            {
                deadboltTextBox = AddOffsetRow("Top of jamb to center of deadbolt strike");
            }
            // Deadbolt and standard borings both take a lockset strike. Any other boring gets no
            // strike row, which leaves both strike fields null.
            if (door.LocksetBoring == Door.BORING_DEADBOLT || door.LocksetBoring == Door.BORING_STANDARD)
            {
                locksetTextBox = AddOffsetRow("Top of jamb to center of lockset strike");
            }

            // Called last because it reaches the controller through GetDoorDiagram, and the base
            // constructor runs before the controller is set.
            StartReadings();
        }

        protected override Door Door { get { return controller.Door; } }

        protected override bool IsMeasureComplete { get { return controller.IsMeasureComplete; } }

        protected override AbstractDoorDiagram GetDoorDiagram()
        {
            return controller.GetDoorDiagram();
        }

        protected override void MeasurePoint(Point3D point)
        {
            controller.MeasurePoint(point);
        }

        protected override void ResetMeasure()
        {
            controller.ResetMeasure();
        }

        protected override void ReadOffsets()
        {
            HardwareUserMeasures userMeasures = controller.UserMeasures;
            userMeasures.ClearHingeUserMeasures();
            foreach (TextBox textBox in hingeTextBoxes)
            {
                userMeasures.AddHingeUserMeasure(new HingeUserMeasure(ReadOffset(textBox), controller.Door.HingeSize));
            }
            // A missing row sets the measure to null rather than keeping an earlier value, so the
            // user measures match the rows shown.
            userMeasures.DeadboltUserMeasure = deadboltTextBox == null ? null : new StrikeUserMeasure(ReadOffset(deadboltTextBox));
            userMeasures.LocksetUserMeasure = locksetTextBox == null ? null : new StrikeUserMeasure(ReadOffset(locksetTextBox));
        }
    }
}
