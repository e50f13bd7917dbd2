/*
 * Carries the result of the closest bypass slab width lookup: a warning flag, the overlap used,
 * the door width and the actual per-door width.
 */
namespace IxleTec.Validation
{
    public class ClosestBypassSlabWidthData
    {
        /// <summary>
        /// Every field starts at false or 0. BypassWidthValidator treats a DoorWidth that is still
        /// 0 as meaning no layout fits.
        /// </summary>
        private bool m_isWarning;
        private double m_overlap;
        private double m_doorWidth;
        private double m_actualDoorWidth;

        public ClosestBypassSlabWidthData()
        {
            m_isWarning = false;
            m_overlap = 0;
            m_doorWidth = 0;
            m_actualDoorWidth =0;
        }

        public bool IsWarning
        {
            get {return m_isWarning;}
            set { m_isWarning = value; }
        }

        public double Overlap
        {
            get { return m_overlap; }
            set { m_overlap = value; }
        }

        /// <summary>
        /// A value of 0 means no solution, not a zero-width door.
        /// </summary>
        public double DoorWidth
        {
            get { return m_doorWidth; }
            set { m_doorWidth = value; }
        }

        /// <summary>
        /// BypassWidthValidator copies this value onto the door as the per-door width.
        /// </summary>
        public double ActualDoorWidth
        {
            get { return m_actualDoorWidth; }
            set { m_actualDoorWidth = value; }
        }
    }
}
