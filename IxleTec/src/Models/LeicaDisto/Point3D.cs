namespace IxleTec.Models.LeicaDisto {
    /// <summary>
    /// An immutable point in space, in the units of the reading it came from.
    /// </summary>
    public class Point3D {
        private readonly double x;
        private readonly double y;
        private readonly double z;

        public Point3D(double x, double y, double z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public double X {
            get { return x; }
        }

        public double Y {
            get { return y; }
        }

        public double Z {
            get { return z; }
        }
    }
}
