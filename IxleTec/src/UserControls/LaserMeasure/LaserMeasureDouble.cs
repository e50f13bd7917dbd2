/*
 * Builds the Disto measuring page for a double door: one typed offset row for each hinge of each
 * leaf, then the readings the base page drives. Each abstract hook of LaserMeasurePage goes to the
 * controller, which holds the door, its user measures and the test that ends the measure.
 */
using System.Windows.Forms;

using IxleTec.Models;
using IxleTec.Models.LaserDoorDiagram;
using IxleTec.Models.LeicaDisto;

namespace IxleTec.UserControls.LaserMeasure
{
    /// <summary>
    /// Measures a double swing door with the Leica Disto. The hinges of both leaves are typed,
    /// the left jamb's first; a double door has no strikes.
    /// </summary>
    public class LaserMeasureDouble : LaserMeasurePage
    {
        private LaserMeasureDoubleController controller;
        private TextBox[] hingeTextBoxes;

        public LaserMeasureDouble(LaserMeasureDoubleController controller)
            : base(controller.CustomerName, controller.DoorNumber, controller.Room, controller.Style)
        {
            this.controller = controller;

            int hingesPerDoor = controller.Door.HingesPerDoor;
            // There are two leaves, so there are twice the hinges per door. With 3 per door, boxes
            // 0 to 2 belong to the left jamb and boxes 3 to 5 to the right.
            hingeTextBoxes = new TextBox[hingesPerDoor * 2];
            for (int i = 0; i < hingeTextBoxes.Length; i++)
            {
                // Numbering restarts on each leaf, so with 3 per door, index 4 reads "right hinge
                // 2".
                hingeTextBoxes[i] = AddOffsetRow("Top of jamb to top of " + GetJamb(i).ToLower() + " hinge " + (i % hingesPerDoor + 1));
            }

            // Called here rather than in the base constructor because it asks the controller for
            // the diagram, and the controller is only set above.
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
            for (int i = 0; i < hingeTextBoxes.Length; i++)
            {
                // A box that fails to parse throws after the clear, leaving only the hinges read
                // before it. ReadUserMeasures then shows the message.
                userMeasures.AddHingeUserMeasure(new HingeUserMeasure(ReadOffset(hingeTextBoxes[i]), controller.Door.HingeSize, GetJamb(i)));
            }
        }

        /// <summary>
        /// The left leaf's hinges come first, as DoorMeasurements keeps them.
        /// </summary>
        private string GetJamb(int hingeIndex)
        {
            return hingeIndex < controller.Door.HingesPerDoor ? "Left" : "Right";
        }
    }
}
