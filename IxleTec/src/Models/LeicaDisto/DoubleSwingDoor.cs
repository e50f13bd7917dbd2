/*
 * Collects nine measured points for a double swing door, one per MeasurePoint call. When the ninth
 * point arrives, the door is marked complete, the set is mirrored in X if needed, and the result
 * is stored for later reading. UpdateDoorWithMeasurePoints then turns these nine points into seven
 * flat door points, each taking X from one measured point and Y from another as the doorIndexes
 * table says. It also adds two hinge points for each hinge user measure. Callers must therefore
 * make nine MeasurePoint calls before the update; too many or too few calls throw
 * MeasureCountInvalidException.
 */
using System.Collections.Generic;
using Leica.Disto.Api.GeoMath;

namespace IxleTec.Models.LeicaDisto
{
    public class DoubleSwingDoor
    {
        private const int NUM_POINTS = 9;
        
        /// <summary>
        /// Door point k takes X from measurement X_POINTk_IDX and Y from measurement Y_POINTk_IDX;
        /// e.g. point 3 takes X from index 2 and Y from index 3, and point 5 takes X from index 6
        /// and Y from index 5.
        /// </summary>
        private const int X_POINT1_IDX = 0;
        private const int Y_POINT1_IDX = 0;
        private const int X_POINT2_IDX = 1;
        private const int Y_POINT2_IDX = 1;
        private const int X_POINT3_IDX = 2;
        private const int Y_POINT3_IDX = 3;
        private const int X_POINT4_IDX = 4;
        private const int Y_POINT4_IDX = 4;
        private const int X_POINT5_IDX = 6;
        private const int Y_POINT5_IDX = 5; 
        private const int X_POINT6_IDX = 7;  
        private const int Y_POINT6_IDX = 7;
        private const int X_POINT7_IDX = 8;  
        private const int Y_POINT7_IDX = 8;

        /// <summary>
        /// Number of MeasurePoint calls so far, including a call that threw for going past
        /// NUM_POINTS.
        /// </summary>
        private int currentPointCount;
        
        private bool isComplete;
        private List<IntPair> doorIndexes;
        private List<Point3D> doorPoints;
        private IList<Point3D> rotatedPoints;
        
        private HardwareUserMeasures userMeasures;

        public DoubleSwingDoor(HardwareUserMeasures userMeasures)
        {
            this.userMeasures = userMeasures;

            doorPoints = new List<Point3D>();

            // The order of this list sets the order in which the seven door points are added to
            // DoorMeasurements.
            doorIndexes = new List<IntPair>();
            doorIndexes.Add(new IntPair(X_POINT1_IDX, Y_POINT1_IDX));
            doorIndexes.Add(new IntPair(X_POINT2_IDX, Y_POINT2_IDX));
            doorIndexes.Add(new IntPair(X_POINT3_IDX, Y_POINT3_IDX));
            doorIndexes.Add(new IntPair(X_POINT4_IDX, Y_POINT4_IDX));
            doorIndexes.Add(new IntPair(X_POINT5_IDX, Y_POINT5_IDX));
            doorIndexes.Add(new IntPair(X_POINT6_IDX, Y_POINT6_IDX));
            doorIndexes.Add(new IntPair(X_POINT7_IDX, Y_POINT7_IDX));
        } 

        public bool IsComplete
        {
            get {  return isComplete; }
        }

        public void MeasurePoint(Point3D point)
        {
            // The count rises before the check, so a tenth call throws without storing its point.
            // The counter then stays above NUM_POINTS, so every later call throws too.
            currentPointCount++;
            
            if (currentPointCount > NUM_POINTS)
            {
                throw new MeasureCountInvalidException("Too many points were measured.");
            }
            
            doorPoints.Add(point);
            if (currentPointCount == NUM_POINTS)
            {
                isComplete = true;

                // Flipping happens before rotatedPoints is set, so the stored set is already
                // mirrored.
                FlipPointsIfNeeded();

                RotateMeasurePoints();
            }
        }

        private void FlipPointsIfNeeded()
        {
            // If measurement 6 lies at a smaller X than measurement 0, every X is negated so that
            // measurement 6 ends up on the larger-X side; e.g. X0 = 5 and X6 = 2 become X0 = −5
            // and X6 = −2.
            if (doorPoints[6].X < doorPoints[0].X)
            {
                doorPoints = DoorFlipper.FlipDoorPoints(doorPoints);
            }
        }

        public Door UpdateDoorWithMeasurePoints(Door door)
        {
            if (currentPointCount < NUM_POINTS)
            {
                throw new MeasureCountInvalidException("Too few points were measured.");
            }
            
            // Replaces any earlier measurements on the door; Z is set to 0, so the door points are
            // flat.
            door.Measurements = new DoorMeasurements();
            foreach (IntPair pair in doorIndexes)
            {
                double x = rotatedPoints[pair.First].X;
                double y = rotatedPoints[pair.Second].Y;
                
                MeasurePoint newPoint = new MeasurePoint(x, y, 0);
                
                door.Measurements.AddDoorPoint(newPoint);
            }
            
            // Runs after the door points are added, so door.Measurements already holds them when
            // each hinge measure receives the door; each hinge adds an upper point and then a
            // lower point.
            foreach (HingeUserMeasure hingeMeasure in userMeasures.HingeUserMeasures)
            {
                double upperX = hingeMeasure.GetUpperX(door);
                double upperY = hingeMeasure.GetUpperY(door);
                MeasurePoint upperPoint = new MeasurePoint(upperX, upperY, 0);
                
                double lowerX = hingeMeasure.GetLowerX(door);
                double lowerY = hingeMeasure.GetLowerY(door);
                MeasurePoint lowerPoint = new MeasurePoint(lowerX, lowerY, 0);
                
                door.Measurements.AddHingePoint(upperPoint);
                door.Measurements.AddHingePoint(lowerPoint);
            }

            // RawMeasures is taken last, so its text includes both the door points and the hinge
            // points.
            door.RawMeasures = door.Measurements.ToString();
            return door;
        }

        private void RotateMeasurePoints()
        {
            PointRotator rotator = new PointRotator();
            
            // rotatedPoints refers to the measured list itself, possibly flipped, and the update
            // step indexes into it.
            rotatedPoints = doorPoints;
        }
    }
}
