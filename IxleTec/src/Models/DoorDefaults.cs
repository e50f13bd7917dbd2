/*
 * Plain container of per-door default values, where each property just reads and writes its
 * backing field with no checks. Hinge size and floor reveal are doubles and hinge quantity is an
 * int, while hinge radius and backset are kept as text and not parsed here.
 */
namespace IxleTec.Models
{
    public class DoorDefaults
    {
        private double _hingeSize;
        private string _hingeRadius;
        private string _hingeBackset;
        private double _floorReveal;
        private int _hingeQuantity;

        public double HingeSize
        {
            set { _hingeSize = value; }
            get { return _hingeSize; }
        }

        public string HingeRadius
        {
            set { _hingeRadius = value; }
            get { return _hingeRadius; }
        }

        public string HingeBackset
        {
            set { _hingeBackset = value; }
            get { return _hingeBackset; }
        }

        public double FloorReveal
        {
            set { _floorReveal = value; }
            get { return _floorReveal; }
        }

        public int HingeQuantity
        {
            set { _hingeQuantity = value; }
            get { return _hingeQuantity; }
        }
    }
}
