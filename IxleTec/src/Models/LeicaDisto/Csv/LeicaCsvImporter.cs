/*
 * Fills a Door with measurements taken from a Leica CSV export. Import picks a double-swing or
 * single-swing layout from the door's System text. It then copies the layout's seven door points,
 * its hinge points and its strike points, in that order, into a fresh DoorMeasurements. Only after
 * that does it flag the door as measured.
 */
using System;
using IxleTec.Models.LeicaDisto.CsvSingleSwing;

namespace IxleTec.Models.LeicaDisto.Csv {
    internal class LeicaCsvImporter 
    {
        /// <summary>
        /// Imports the door using the underlying leica csv string.
        /// </summary>
        /// <returns>The door populated with measurement data.</returns>
        public static Door Import(Door door, String csv) 
        {
            LeicaCsvDoor leicaDoor = null;
            
            // The comparison ignores case because System is lowered first; any other value takes
            // the single-swing path.
            if (door.System.ToLower() == "double swing") 
            {
                leicaDoor = CsvDoubleSwingFactory.Create(door, csv);
            }
            else
            {
                leicaDoor = CsvSingleSwingFactory.Create(door, csv);
            }
            // CsvDoubleSwingFactory throws rather than returning null, so this check can only fire
            // on the single-swing path.
            if (leicaDoor == null)
            {
                throw new Exception("There is no Leica CSV layout for this door's swing, lockset boring and hinge count.");
            }

            // Measurements already on the door are replaced, not merged with the imported ones.
            door.Measurements = new DoorMeasurements();
            ImportMeasurePoints(leicaDoor, door);
            ImportHingePoints(leicaDoor, door);
            ImportStrikePoints(leicaDoor, door);

            // Set only after all three copies finish; an exception before this point leaves
            // IsMeasured as it was.
            door.IsMeasured = true;

            // The same Door instance that was passed in is returned, now changed in place.
            return door;
        }

        private static void ImportStrikePoints(LeicaCsvDoor leicaDoor, Door door)
        {
            foreach (MeasurePoint leicaPoint in leicaDoor.StrikePoints)
            {
                door.Measurements.AddStrikePoint(leicaPoint);
            }
        }

        private static void ImportHingePoints(LeicaCsvDoor leicaDoor, Door door)
        {
            foreach (MeasurePoint leicaPoint in leicaDoor.HingePoints)
            {
                door.Measurements.AddHingePoint(leicaPoint);
            }
        }

        private static void ImportMeasurePoints(LeicaCsvDoor leicaDoor, Door door)
        {
            door.Measurements.AddDoorPoint(leicaDoor.Point1);
            door.Measurements.AddDoorPoint(leicaDoor.Point2);
            door.Measurements.AddDoorPoint(leicaDoor.Point3);
            door.Measurements.AddDoorPoint(leicaDoor.Point4);
            door.Measurements.AddDoorPoint(leicaDoor.Point5);
            door.Measurements.AddDoorPoint(leicaDoor.Point6);
            door.Measurements.AddDoorPoint(leicaDoor.Point7);
        }
    }
}
