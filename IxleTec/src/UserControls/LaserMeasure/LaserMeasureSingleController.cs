/*
 * Tracks one single swing door of a job while its points are laser-measured. Each point goes into
 * a SingleSwingDoor measure set built from the user hardware measures. Once that set is complete,
 * the door is swapped for the one the set returns, and every later point updates it again while
 * the set stays complete. ResetMeasure discards the collected points by building a new set. The
 * header strings are computed from the current job and door each time they are read.
 */
using System;

using IxleTec.Models;
using IxleTec.Models.LeicaDisto;
using IxleTec.Models.LaserDoorDiagram;

namespace IxleTec.UserControls.LaserMeasure
{
    public class LaserMeasureSingleController
    {
        Job job;
        Door door;
        SingleSwingDoor laserMeasurements;
        HardwareUserMeasures userMeasures;

        public LaserMeasureSingleController(Job job, Door door, HardwareUserMeasures userMeasures)
        {
            this.job = job;
            this.door = door;
            this.userMeasures = userMeasures;
            laserMeasurements = SingleSwingDoorFactory.Create(userMeasures);
        }

        public Job Job { get { return job; } }

        public Door Door { get { return door; } }

        /// <summary>
        /// The hardware offsets the measure set places the hinges and strikes by; the page fills
        /// them in from what the measurer types.
        /// </summary>
        public HardwareUserMeasures UserMeasures { get { return userMeasures; } }

        public string CustomerName { get { return CustomerNameFormatter.Format(job); } }

        public string DoorNumber { get { return DoorNumberFormatter.Format(job, door); } }

        public string Room { get { return RoomFormatter.Format(door); } }

        public string Style
        {
            get
            {
                // A StyleID of zero or less counts as no style and gives an empty string;
                // otherwise the style name is upper-cased, so "panel" shows as "PANEL".
                if (door.StyleID > 0)
                    return door.Style.ToUpper();
                else
                    return "";
            }
        }

        public SingleSwingDiagram GetDoorDiagram()
        {
            // A new diagram on every call, built without the door, unlike the double controller's.
            return new SingleSwingDiagram();
        }

        public void ResetMeasure()
        {
            // The door keeps any values written by an earlier completed set.
            laserMeasurements = SingleSwingDoorFactory.Create(userMeasures);
        }

        public bool IsRelocateNeeded { get { return false; } }

        public void MeasurePoint(Point3D point)
        {
            laserMeasurements.MeasurePoint(point);

            if (laserMeasurements.IsComplete)
            {
                PopulateDoorMeasurements();
            }
        }

        void PopulateDoorMeasurements()
        {
            // Door afterwards gives whatever object the measure set returned.
            door = laserMeasurements.UpdateDoorWithMeasurePoints(door);
        }

        public bool IsMeasureComplete { get { return laserMeasurements.IsComplete; } }

    }
}
