/*
 * Holds an x, y position as floats, set by the constructor and changeable through the public
 * fields or through the X and Y properties.
 */
namespace IxleTec.Models
{
    public class ImagePosition
    {
        public float _x;
        public float _y;

        public ImagePosition(float x, float y)
        {
            _x = x;
            _y = y;
        }

        public float X
        {
            set { _x = value; }
            get { return _x; }
        }

        public float Y
        {
            set { _y = value; }
            get { return _y; }
        }
    }
}
