/*
 * Tracks one double swing door of a job while its points are laser-measured. Each point goes into
 * a DoubleSwingDoor measure set built from the user hardware measures. When the set reports
 * complete, the door is replaced by the one the set returns, so Door shows measured values only
 * from then on. ResetMeasure starts a fresh set. The display strings are formatted from the
 * current job and door each time they are read.
 */
using IxleTec.Models;
using IxleTec.Models.LeicaDisto;
using IxleTec.Models.LaserDoorDiagram;

namespace IxleTec.UserControls.LaserMeasure
{
    public class LaserMeasureDoubleController
    {
        Job job;
        Door door;
        /// <summary>
        /// Replaced by ResetMeasure, so callers must go through this controller rather than hold on
        /// to the set.
        /// </summary>
        DoubleSwingDoor laserMeasurements;
        HardwareUserMeasures userMeasures;

        public LaserMeasureDoubleController(Job job, Door door, HardwareUserMeasures userMeasures)
        {
            this.job = job;
            this.door = door;
            this.userMeasures = userMeasures;
            laserMeasurements = DoubleSwingDoorFactory.Create(userMeasures);
        }

        public Door Door { get { return door; } }

        public Job Job { get { return job; } }

        /// <summary>
        /// The hardware offsets the measure set places the hinges and strikes by; the page fills
        /// them in from what the measurer types.
        /// </summary>
        public HardwareUserMeasures UserMeasures { get { return userMeasures; } }

        public string CustomerName { get { return CustomerNameFormatter.Format(job); } }

        public string DoorNumber { get { return DoorNumberFormatter.Format(job, door); } }

        public string Room { get { return RoomFormatter.Format(door); } }

        public string Style { get { return StyleFormatter.Format(door); } }

        public void SetConnectionMethodUSB()
        {

        }

        public AbstractDoorDiagram GetDoorDiagram()
        {
            return DoubleSwingDiagramFactory.Create(door);
        }

        public void ResetMeasure()
        {
            // Drops every point collected so far; the door is left as it is, so values from an
            // earlier completed set stay on it.
            laserMeasurements = DoubleSwingDoorFactory.Create(userMeasures);
        }

        public void MeasurePoint(Point3D point)
        {
            laserMeasurements.MeasurePoint(point);

            // Checked after every point, so a point that arrives after completion is still passed
            // on and updates the door again if the set stays complete.
            if (laserMeasurements.IsComplete)
            {
                PopulateDoorMeasurements();
            }
        }

        void PopulateDoorMeasurements()
        {
            // Uses the door the set returns, so Door afterwards gives that object.
            door = laserMeasurements.UpdateDoorWithMeasurePoints(door);
        }

        public bool IsMeasureComplete { get { return laserMeasurements.IsComplete; } }

    }
}
