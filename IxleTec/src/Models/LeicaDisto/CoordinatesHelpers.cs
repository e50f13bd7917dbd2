/*
 * Turns sensor readings (distance Dist, vertical angle V, horizontal angle Hz) into Cartesian
 * points, and offers geometry on point sets: averaging, translation and rotation about the
 * coordinate axes. ConvertToRawPoint3D passes Hz through ConvertHzToTheta and then through the
 * three ConvertToRaw* helpers. ConvertToPoint3D subtracts a reference reading so that the
 * reference becomes the origin. The list operations build and return new lists of new points and
 * leave their input as it is. OriginRotateAroundY chains FindCenter, ShiftCenter and RotateAroundY
 * to turn a set about its own centroid. Every angle goes straight into Math.Sin or Math.Cos, so
 * all angles are treated as radians.
 */
using System;
using System.Collections.Generic;

namespace IxleTec.Models.LeicaDisto
{
    public class CoordinatesHelpers
    {
        /// <summary>
        /// Maps a horizontal angle to the planar angle used by ConvertToRawX and ConvertToRawZ as
        /// π/2 − hz, so Hz = 0 gives θ = π/2, and a larger Hz gives a smaller θ.
        /// </summary>
        public static double ConvertHzToTheta(double hz)
        {
            return (((Math.PI / 2.0) - hz));
        }
        
        /// <summary>
        /// Returns current minus reference after both are converted, so the reference reading sits
        /// at the origin; e.g. current (3,1,2) and reference (1,1,1) give (2,0,1), and the same
        /// reading passed twice gives (0,0,0).
        /// </summary>
        public static Point3D ConvertToPoint3D(Leica.Disto.Api.GeoMath.SensorPoint current, Leica.Disto.Api.GeoMath.SensorPoint reference)
        {
            Point3D currentPoint = ConvertToRawPoint3D(current);
            Point3D refPoint = ConvertToRawPoint3D(reference);

            double x = currentPoint.X - refPoint.X;
            double y = currentPoint.Y - refPoint.Y;
            double z = currentPoint.Z - refPoint.Z;

            return new Point3D(x, y, z);
        }
        
        /// <summary>
        /// Spherical-to-Cartesian conversion with Y as the vertical axis: V is measured from +Y, so
        /// cos V gives the height, and θ sweeps in the X–Z plane. Example: Dist 2, V π/2 and Hz 0
        /// give θ = π/2, so X ≈ 0, Y ≈ 0 and Z = 2.
        /// </summary>
        public static Point3D ConvertToRawPoint3D(Leica.Disto.Api.GeoMath.SensorPoint point)
        {
            double dist = point.Dist;
            double v = point.V;
            double theta = ConvertHzToTheta(point.Hz);

            double x = ConvertToRawX(dist, v, theta);
            double y = ConvertToRawY(dist, v);
            double z = ConvertToRawZ(dist, v, theta);

            return new Point3D(x, y, z);
        }
        
        /// <summary>
        /// The horizontal reach dist·sin v, projected onto X by cos θ.
        /// </summary>
        public static double ConvertToRawX(double dist, double v, double theta)
        {
            return dist * Math.Sin(v) * Math.Cos(theta);
        }
        
        /// <summary>
        /// v = 0 puts the whole distance on +Y; v = π/2 gives a height of about 0.
        /// </summary>
        public static double ConvertToRawY(double dist, double v)
        {
            return dist * Math.Cos(v);
        }
        
        public static double ConvertToRawZ(double dist, double v, double theta)
        {
            return dist * Math.Sin(v) * Math.Sin(theta);
        }
        
        /// <summary>
        /// Arithmetic mean of each coordinate. An empty list leaves every sum at 0 with Count 0, so
        /// the double division yields NaN components rather than throwing; a null list throws when
        /// the loop enumerates it.
        /// </summary>
        public static Point3D FindCenter(IList<Point3D> points)
        {
            double accX = 0;
            double accY = 0;
            double accZ = 0;
            
            foreach (Point3D point in points)
            {
                accX += point.X;
                accY += point.Y;
                accZ += point.Z;
            }
            
            double avgX = accX / points.Count;
            double avgY = accY / points.Count;
            double avgZ = accZ / points.Count;
            
            return new Point3D(avgX, avgY, avgZ);
        }
        
        /// <summary>
        /// Same mean for a plain array; an empty array gives 0/0 = NaN.
        /// </summary>
        public static double Average(double[] values)
        {
            double sum = 0;
            for (int i = 0; i < values.Length; i++)
            {
                sum += values[i];
            }
            return sum / values.Length;
        }
        
        /// <summary>
        /// Translates the whole set so its centroid lands on newCenter, keeping the layout of the
        /// points relative to each other. Example: (0,0,0) and (2,0,0) have centroid (1,0,0); with
        /// newCenter (0,0,0) the offset is (−1,0,0), which gives (−1,0,0) and (1,0,0).
        /// </summary>
        public static IList<Point3D> ShiftCenter(IList<Point3D> points, Point3D newCenter)
        {
            Point3D current = FindCenter(points);
            
            double adjustX = newCenter.X - current.X;
            double adjustY = newCenter.Y - current.Y;
            double adjustZ = newCenter.Z - current.Z;
            
            IList<Point3D> result = new List<Point3D>();
            foreach (Point3D point in points)
            {
                double x = point.X + adjustX;
                double y = point.Y + adjustY;
                double z = point.Z + adjustZ;
                Point3D newPoint = new Point3D(x, y, z);
                result.Add(newPoint);
            }
            return result;
        }
        
        /// <summary>
        /// Applies one fixed offset to every point, whatever the centroid is.
        /// </summary>
        public static IList<Point3D> ShiftCenter(IList<Point3D> points, double shiftX, double shiftY, double shiftZ)
        {
            IList<Point3D> result = new List<Point3D>();
            foreach (Point3D point in points)
            {
                double x = point.X + shiftX;
                double y = point.Y + shiftY;
                double z = point.Z + shiftZ;
                Point3D newPoint = new Point3D(x, y, z);
                result.Add(newPoint);
            }
            return result;
        }
        
        /*============================================================
        * A rotation about x is calculated via:
        * y' = y cos(theta) - z sin(theta)
        * z' = z cos(theta) + y sin(theta)
        * x' = x (same)
        *
        * Basically a typical 2-dimensional rotation about origin
        */
        
        public static Point3D RotateAroundX(Point3D point, double theta)
        {
            double x = point.X;
            double y = point.Y;
            double z = point.Z;
            
            // Example: (x,1,0) turned by π/2 gives y' ≈ 0 and z' = 1, so +Y moves toward +Z.
            double yy = y * Math.Cos(theta) - z * Math.Sin(theta);
            double zz = z * Math.Cos(theta) + y * Math.Sin(theta);
            
            return new Point3D(x, yy, zz);
        }
        
        /// <summary>
        /// Rotates each point about the X axis through the origin, not about the centroid of the
        /// set; the result keeps the input order.
        /// </summary>
        public static IList<Point3D> RotateAroundX(IList<Point3D> points, double theta)
        {
            IList<Point3D> result = new List<Point3D>();
            foreach (Point3D point in points)
            {
                Point3D newPoint = RotateAroundX(point, theta);
                result.Add(newPoint);
            }
            return result;
        }
        
        /*============================================================
        * A rotation about y is calculated via:
        * x' = x cos(theta) - z sin(theta)
        * z' = z cos(theta) + x sin(theta)
        * y' = y (same)
        *
        * Basically a typical 2-dimensional rotation about origin
        */
        
        public static Point3D RotateAroundY(Point3D point, double theta)
        {
            double x = point.X;
            double y = point.Y;
            double z = point.Z;
            
            // With these signs, (1,0,0) turned by π/2 becomes about (0,0,1), so +X moves toward
            // +Z.
            double xx = x * Math.Cos(theta) - z * Math.Sin(theta);
            double yy = y;
            double zz = z * Math.Cos(theta) + x * Math.Sin(theta);
            
            return new Point3D(xx, yy, zz);
        }
        
        public static IList<Point3D> RotateAroundY(IList<Point3D> points, double theta)
        {
            IList<Point3D> result = new List<Point3D>();
            foreach (Point3D point in points)
            {
                Point3D newPoint = RotateAroundY(point, theta);
                result.Add(newPoint);
            }
            return result;
        }
        
        /*============================================================
        * A rotation about z is calculated via:
        * x' = x cos(theta) - y sin(theta)
        * y' = y cos(theta) + x sin(theta)
        * z' = z (same)
        *
        * Basically a typical 2-dimensional rotation about origin
        */
        
        public static Point3D RotateAroundZ(Point3D point, double theta)
        {
            double x = point.X;
            double y = point.Y;
            double z = point.Z;
            
            // (1,0,0) turned by π/2 becomes about (0,1,0), so +X moves toward +Y.
            double xx = x * Math.Cos(theta) - y * Math.Sin(theta);
            double yy = y * Math.Cos(theta) + x * Math.Sin(theta);
            double zz = z;
            
            return new Point3D(xx, yy, zz);
        }
        
        public static IList<Point3D> RotateAroundZ(IList<Point3D> points, double theta)
        {
            IList<Point3D> result = new List<Point3D>();
            foreach (Point3D point in points)
            {
                Point3D newPoint = RotateAroundZ(point, theta);
                result.Add(newPoint);
            }
            return result;
        }
        
        /// <summary>
        /// Rotates about a line parallel to Y through the centroid of the set, not through the
        /// origin. The set is first centred at (0,0,0), then rotated, then shifted back. Rotation
        /// keeps a centred set's centroid at the origin, so the final ShiftCenter restores the
        /// starting centre.
        /// </summary>
        public static IList<Point3D> OriginRotateAroundY(IList<Point3D> points, double theta)
        {
            Point3D original = FindCenter(points);
            Point3D origin = new Point3D(0,0,0);
            
            IList<Point3D> rotated = RotateAroundY(ShiftCenter(points, origin), theta); 
            return ShiftCenter(rotated, original);
        }
    }
}
