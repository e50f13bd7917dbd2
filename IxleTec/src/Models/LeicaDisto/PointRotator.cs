using System;
using System.Collections.Generic;

namespace IxleTec.Models.LeicaDisto {
    /// <summary>
    /// Picks the Y-axis rotation that gives the last point its largest X, then applies that one
    /// rotation to every point. An empty list fails when the last point is read.
    /// </summary>
    public class PointRotator {
        /// <summary>
        /// Rotates points around the Y axis using the rotation angle that moves the last in the points into
        /// the center at the top of the door.
        /// 2 qualifications.  
        /// 1) 22.5 degrees either way.
        /// 2) The rotation range with the highest last X is the one to use.
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        public IList<Point3D> RotatePoints(IList<Point3D> points) {
            // Sweeps pi/8 radians each side in 0.00001 steps, about 78,540 trial rotations of the
            // last point.
            double d = Math.PI / 8;
            Point3D last = points[points.Count - 1];
            double startTheta = -d; // 22.5 degrees to the left
            double endTheta = d; // 22.5 degrees to the right
            double optimumTheta = 0.0; // rotation theta
            double increment = 0.00001; // Enough granularity to be correct to an 8th of an inch.
            // The unrotated X is the baseline, so zero rotation is kept unless an angle strictly
            // beats it. Ties keep the earlier angle.
            double highestValue = last.X; // set the basis from which to optimize.
            double newValue = 0.0;
            double tempTheta;
            tempTheta = startTheta;
            while(tempTheta < endTheta) {
                newValue = CoordinatesHelpers.RotateAroundY(last, tempTheta).X;
                if(newValue > highestValue) {
                    optimumTheta = tempTheta;
                    highestValue = newValue;
                }
                tempTheta = tempTheta + increment;
            }
            return CoordinatesHelpers.RotateAroundY(points, optimumTheta);
        }

        /// <summary>
        /// If startTheta is not below endTheta, no angle is tried and the points are rotated by
        /// zero.
        /// </summary>
        public IList<Point3D> RotatePoints(IList<Point3D> points, double startTheta, double endTheta,
            double increment) {
            Point3D last = points[ points.Count - 1 ];
            double optimumTheta = 0.0; // rotation theta
            double highestValue = last.X; // set the basis from which to optimize.
            double newValue = 0.0;
            for ( double tempTheta = startTheta; tempTheta < endTheta; tempTheta += increment ) {
                newValue = CoordinatesHelpers.RotateAroundY(last, tempTheta).X;
                if ( newValue > highestValue ) {
                    optimumTheta = tempTheta;
                    highestValue = newValue;
                }
            }
            return CoordinatesHelpers.RotateAroundY(points, optimumTheta);
        }
    }
}
