//http://www.mathworks.com/matlabcentral/fileexchange/
//51997-rotate-the-co-ordinates-to-level-in-3d-space
//http://www.mathworks.com/help/matlab/ref/cross.html
//http://www.microsoft.com/applications/events/imaging2003/presentations/math/
//difference_between_arrays_and_vectors.htm
//http://www.grad.hr/nastava/gs/prg/BasicMatrix.pdf
//http://www-rohan.sdsu.edu/doc/matlab/techdoc/
//matlab_prog/matrices_and_arrays.html
//http://www.eie.polyu.edu.hk/~mwmak/CP478/rotate_matrix.pdf
//http://en.wikipedia.org/wiki/Three-dimensional_space
//http://en.wikipedia.org/wiki/Translation_(geometry)
using System.Collections.Generic;

namespace IxleTec.Models.LeicaDisto {

    /// <summary>
    /// Swing door use the following points:
    /// 1   2       3       4
    ///      +-------+
    ///      |       |
    /// 
    /// 
    ///      |       |      7
    /// 0    |       |6
    ///      +-------+
    ///                   5
    /// </summary>
    public class SingleSwingDoor {
        /// <summary>
        /// Nine points are captured. The seven door points are built from them by pairing an X
        /// index with a Y index, and each index from 0 to 8 is used once.
        /// </summary>
        private const int NUM_POINTS = 9;
        private const int X_POINT1_IDX = 0;
        private const int Y_POINT1_IDX = 0;
        private const int X_POINT2_IDX = 1;
        private const int Y_POINT2_IDX = 1;
        /// <summary>
        /// Point 3 takes X from index 2 and Y from index 3; point 5 takes X from 6 and Y from 5.
        /// </summary>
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
        /// Counts calls to MeasurePoint, including a call that throws for going past NUM_POINTS.
        /// </summary>
        private int currentPointCount;
        // The number of points we will have after measurment.
        // Measured in the order below. THIS ORDER IS CRITICAL!
        //  - 3 - 4 -
        //  |       |
        //  2       5
        //  |       |
        //  1-------6
        //          |
        //          7
        // Beware the list is zero based.

        private bool isComplete;

        /// <summary>
        /// Holds seven X/Y index pairs in output order; UpdateDoorWithMeasurePoints adds door
        /// points in the order of this list.
        /// </summary>
        private List<IntPair> doorIndexes;

        // The arrays of point that get processed.
        private List<Point3D> doorPoints; // Size 9
        /// <summary>
        /// Assigned only when the ninth point arrives; until then it is null.
        /// </summary>
        private IList<Point3D> rotatedPoints; // Size 9
        /// <summary>
        /// Holds the hinge, deadbolt and lockset measures; only UpdateDoorWithMeasurePoints reads
        /// them, and nothing here checks them for null.
        /// </summary>
        private HardwareUserMeasures userMeasures;

        public SingleSwingDoor(HardwareUserMeasures userMeasures) {
            this.userMeasures = userMeasures;
            doorPoints = new List<Point3D>();
            doorIndexes = new List<IntPair>();
            doorIndexes.Add(new IntPair(X_POINT1_IDX, Y_POINT1_IDX));
            doorIndexes.Add(new IntPair(X_POINT2_IDX, Y_POINT2_IDX));
            doorIndexes.Add(new IntPair(X_POINT3_IDX, Y_POINT3_IDX));
            doorIndexes.Add(new IntPair(X_POINT4_IDX, Y_POINT4_IDX));
            doorIndexes.Add(new IntPair(X_POINT5_IDX, Y_POINT5_IDX));
            doorIndexes.Add(new IntPair(X_POINT6_IDX, Y_POINT6_IDX));
            doorIndexes.Add(new IntPair(X_POINT7_IDX, Y_POINT7_IDX));
        }

        /// <summary>
        /// Becomes true when the ninth point is recorded and is never reset.
        /// </summary>
        public bool IsComplete {
            get { return isComplete; }
        }

        /// <summary>
        /// Points must arrive in the order drawn in the comment after currentPointCount; the ninth
        /// call also runs the flip and assigns rotatedPoints.
        /// </summary>
        public void MeasurePoint(Point3D point) {
            currentPointCount++;
            // The count goes up before this check, so a tenth call leaves it at 10 and throws
            // without storing the point.
            if(currentPointCount > NUM_POINTS) {
                throw new MeasureCountInvalidException("Too many points were measured.");
            }
            doorPoints.Add(point);
            if(currentPointCount == NUM_POINTS) {
                isComplete = true;
                // The flip must come before RotateMeasurePoints, which copies the doorPoints
                // reference, so that rotatedPoints refers to the list FlipDoorPoints returned.
                FlipPointsIfNeeded();
                RotateMeasurePoints();
            }
        }
        private void FlipPointsIfNeeded() {
            // The list is replaced only when the point at index 6 has a smaller X than the point
            // at index 0.
            if(doorPoints[6].X < doorPoints[0].X) {
                doorPoints = DoorFlipper.FlipDoorPoints(doorPoints);
            }
        }

        public Door UpdateDoorWithMeasurePoints(Door door) {
            // Before nine points rotatedPoints is still null, so this guard must throw first.
            if(currentPointCount < NUM_POINTS) {
                throw new MeasureCountInvalidException("Too few points were measured.");
            }
            // A new DoorMeasurements replaces any earlier one, so a second call does not add
            // duplicate points.
            door.Measurements = new DoorMeasurements();
            foreach(IntPair intPair in doorIndexes) {
                // For the pair (2, 3), x is rotatedPoints[2].X and y is rotatedPoints[3].Y; Z is
                // 0.0 for every point created here.
                double x = rotatedPoints[intPair.First].X;
                double y = rotatedPoints[intPair.Second].Y;
                MeasurePoint newPoint = new MeasurePoint(x, y, 0.0);
                door.Measurements.AddDoorPoint(newPoint);
            }
            // Each hinge adds two points, upper then lower; the getters receive the door after its
            // seven door points have been added.
            foreach(HingeUserMeasure hingeUserMeasure in userMeasures.HingeUserMeasures) {
                double topX = hingeUserMeasure.GetUpperX(door);
                double topY = hingeUserMeasure.GetUpperY(door);
                MeasurePoint topHingePoint = new MeasurePoint(topX, topY, 0.0);
                double bottomX = hingeUserMeasure.GetLowerX(door);
                double bottomY = hingeUserMeasure.GetLowerY(door);
                MeasurePoint bottomHingePoint = new MeasurePoint(bottomX, bottomY, 0.0);
                door.Measurements.AddHingePoint(topHingePoint);
                door.Measurements.AddHingePoint(bottomHingePoint);
            }
            // Deadbolt and lockset are both optional; when both are present, the deadbolt strike
            // point is added first.
            if(userMeasures.DeadboltUserMeasure != null) {
                double x1 = userMeasures.DeadboltUserMeasure.GetX(door);
                double y1 = userMeasures.DeadboltUserMeasure.GetY(door);
                MeasurePoint deadboltPoint = new MeasurePoint(x1, y1, 0.0);
                door.Measurements.AddStrikePoint(deadboltPoint);
            }
            if(userMeasures.LocksetUserMeasure != null) {
                double x2 = userMeasures.LocksetUserMeasure.GetX(door);
                double y2 = userMeasures.LocksetUserMeasure.GetY(door);
                MeasurePoint locksetPoint = new MeasurePoint(x2, y2, 0.0);
                door.Measurements.AddStrikePoint(locksetPoint);
            }
            // Set last so the text includes the door, hinge and strike points; the same door
            // instance that was passed in is returned.
            door.RawMeasures = door.Measurements.ToString();
            return door;
        }

        private void RotateMeasurePoints() {
            // rotatedPoints and doorPoints now refer to the same list, so later reads see the
            // coordinates as measured or as flipped.
            rotatedPoints = doorPoints;
        }
    }
}
