/*
 * Mutable pair of float X and Y values with plain get and set, both starting at zero.
 */
namespace IxleTec.Models
{
    public class Coordinate
    {
        private float x;
        private float y;

        public float X
        {
            get { return x; }
            set { x = value; }
        }

        public float Y
        {
            get { return y; }
            set { y = value; }
        }
    }
}
