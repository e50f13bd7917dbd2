/*
 * Mirrors door points across the Y–Z plane by negating X; it returns a new list and keeps Y, Z and
 * the order unchanged.
 */
using System.Collections.Generic;

namespace IxleTec.Models.LeicaDisto
{
    public class DoorFlipper
    {
        public static List<Point3D> FlipDoorPoints(List<Point3D> points)
        {
            List<Point3D> result = new List<Point3D>();
            foreach (Point3D point in points) {
                Point3D newPoint = new Point3D(-1.0 * point.X, point.Y, point.Z);
                result.Add(newPoint);
            }
            return result;
        }
    }
}
