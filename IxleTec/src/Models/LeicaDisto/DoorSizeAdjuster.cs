/*
 * Produces adjusted copies of a door's measurements. Shrink lowers some of the seven door points
 * in Y by a given amount and moves several of them in X. ShrinkWidth moves only the last three
 * door points toward −X by small fixed offsets. Both methods build a new DoorMeasurements, carry
 * the hinge and strike points over unchanged, and then add door points 0 to 6 in order, so the
 * input must hold at least seven door points. The private helpers return new MeasurePoint objects
 * and do not alter the point they are given.
 */
namespace IxleTec.Models.LeicaDisto
{
    public class DoorSizeAdjuster
    {
        /// <summary>
        /// TOP and MID are 0.0625 / 4 = 0.015625; BTM is 0.0625 / 2 = 0.03125, twice as large.
        /// </summary>
        private const double TOP_WIDTH_ADJUST = 0.0625 / 4.0;
        private const double MID_WIDTH_ADJUST = 0.0625 / 4.0;
        private const double BTM_WIDTH_ADJUST = 0.0625 / 2.0;

        public static DoorMeasurements Shrink(DoorMeasurements measurements, double amount)
        {
            DoorMeasurements result = new DoorMeasurements();
            
            // Only door points are adjusted; hinge and strike points pass through unchanged.
            CopyHingePoints(measurements, result);
            CopyStrikePoints(measurements, result);

            // unmodified
            MeasurePoint newPoint = (MeasurePoint) measurements.DoorPoints[0];
            result.AddDoorPoint(newPoint);

            // unmodified
            newPoint = (MeasurePoint)measurements.DoorPoints[1];
            result.AddDoorPoint(newPoint);

            // Point 2 is lowered by amount and then moved by TOP_WIDTH_ADJUST toward +X, the
            // opposite direction to the ShrinkX moves below; e.g. (10, 80) with amount 0.5 becomes
            // (10.015625, 79.5).
            newPoint = IncreaseX(ShrinkY((MeasurePoint) measurements.DoorPoints[2], amount), TOP_WIDTH_ADJUST);
            result.AddDoorPoint(newPoint);
            
            // Point 3 is only lowered; its X stays as it is.
            newPoint = ShrinkY((MeasurePoint) measurements.DoorPoints[3], amount);
            result.AddDoorPoint(newPoint);
            
            // Point 4 is lowered by amount and moved by BTM_WIDTH_ADJUST (0.03125) toward −X.
            newPoint = ShrinkX(ShrinkY((MeasurePoint) measurements.DoorPoints[4], amount), BTM_WIDTH_ADJUST);
            result.AddDoorPoint(newPoint);

            // Points 5 and 6 keep their Y and are moved in X by the same amount passed in for the
            // height change, not by a fixed offset.
            newPoint = ShrinkX((MeasurePoint) measurements.DoorPoints[5], amount);
            result.AddDoorPoint(newPoint);

            newPoint = ShrinkX((MeasurePoint)measurements.DoorPoints[6], amount);
            result.AddDoorPoint(newPoint);

            return result;
        }

        /// <summary>
        /// Keeps door points 0–3 as they are, moves points 4 and 5 by 0.015625 toward −X and point
        /// 6 by 0.03125 toward −X; Y is never changed here.
        /// </summary>
        public static DoorMeasurements ShrinkWidth(DoorMeasurements measurements)
        {
            DoorMeasurements result = new DoorMeasurements();

            CopyHingePoints(measurements, result);
            CopyStrikePoints(measurements, result);
            
            MeasurePoint newPoint = (MeasurePoint)measurements.DoorPoints[0];
            result.AddDoorPoint(newPoint);

            newPoint = (MeasurePoint)measurements.DoorPoints[1];
            result.AddDoorPoint(newPoint);

            newPoint = (MeasurePoint)measurements.DoorPoints[2];
            result.AddDoorPoint(newPoint);

            newPoint = (MeasurePoint)measurements.DoorPoints[3];
            result.AddDoorPoint(newPoint);

            newPoint = ShrinkX((MeasurePoint)measurements.DoorPoints[4], MID_WIDTH_ADJUST);
            result.AddDoorPoint(newPoint);

            newPoint = ShrinkX((MeasurePoint)measurements.DoorPoints[5], MID_WIDTH_ADJUST);
            result.AddDoorPoint(newPoint);

            newPoint = ShrinkX((MeasurePoint) measurements.DoorPoints[6], BTM_WIDTH_ADJUST);
            result.AddDoorPoint(newPoint);

            return result;
        }

        /// <summary>
        /// Subtracts from Y only; a negative amount raises the point instead.
        /// </summary>
        private static MeasurePoint ShrinkY(MeasurePoint point, double amount) {
            double x = point.X;
            double y = point.Y - amount;

            double z = point.Z;

            return new MeasurePoint(x, y, z);
        }

        private static MeasurePoint IncreaseY(MeasurePoint point, double amount) {
            double x = point.X;
            double y = point.Y + amount;

            double z = point.Z;

            return new MeasurePoint(x, y, z);
        }


        private static MeasurePoint ShrinkX(MeasurePoint point, double amount) {
            double x = point.X - amount;
            double y = point.Y;

            double z = point.Z;

            return new MeasurePoint(x, y, z);
        }

        private static MeasurePoint IncreaseX(MeasurePoint point, double amount) {
            double x = point.X + amount;
            double y = point.Y;

            double z = point.Z;

            return new MeasurePoint(x, y, z);
        }

        /// <summary>
        /// Adds each strike point of the source to the result in enumeration order.
        /// </summary>
        private static void CopyStrikePoints(DoorMeasurements measurements, DoorMeasurements result)
        {
            foreach (MeasurePoint newPoint in measurements.StrikePoints)
            {
                result.AddStrikePoint(newPoint);
            }
        }

        private static void CopyHingePoints(DoorMeasurements measurements, DoorMeasurements result)
        {
            foreach (MeasurePoint newPoint in measurements.HingePoints)
            {
                result.AddHingePoint(newPoint);
            }
        }
    }
}
