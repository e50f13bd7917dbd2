/*
 * Holds the closest slab width found for an opening, along with the nearest smaller and larger
 * widths and the under and over tolerances.
 */
namespace IxleTec.Validation
{
    public class ClosestSlabWidthData
    {
        private double m_width;
        private double m_smallerWidth;
        private double m_largerWidth;
        private double m_underTolerance;
        private double m_overTolerance;

        /// <summary>
        /// The constructor does not set the two tolerances, so they stay at 0 until assigned.
        /// </summary>
        public ClosestSlabWidthData(double width, double smallerWidth, double largerWidth)
        {
            m_width = width;
            m_smallerWidth = smallerWidth;
            m_largerWidth = largerWidth;
        }

        public double UnderTolerance
        {
            get { return m_underTolerance; }
            set { m_underTolerance = value; }
        }

        public double OverTolerance
        {
            get { return m_overTolerance; }
            set { m_overTolerance = value; }
        }

        /// <summary>
        /// The closest fitting width.
        /// </summary>
        public double Width
        {
            get { return m_width; }
            set { m_width = value; }
        }
        /// <summary>
        /// The nearest smaller width, used when the closest is not chosen.
        /// </summary>
        public double SmallerWidth
        {
            get { return m_smallerWidth; }
            set { m_smallerWidth = value; }
        }
        /// <summary>
        /// The nearest larger width.
        /// </summary>
        public double LargerWidth
        {
            get { return m_largerWidth; }
            set { m_largerWidth = value; }
        }
    }
}
