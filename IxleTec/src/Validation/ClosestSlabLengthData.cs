namespace IxleTec.Validation
{
    /// <summary>
    /// Closest buildable slab length for an opening height, with its neighbouring sizes.
    /// </summary>
    public class ClosestSlabLengthData
    {
        private double m_length;
        private double m_largerLength;
        private double m_smallerLength;
        private double m_overTolerance;
        private double m_underTolerance;

        /// <summary>
        /// The tolerances are not set here and stay 0 until they are assigned.
        /// </summary>
        public ClosestSlabLengthData(double length, double smallerLength, double largerLength)
        {
            m_length = length;
            m_smallerLength = smallerLength;
            m_largerLength = largerLength;
        }

        /// <summary>
        /// Defaults to 0.
        /// </summary>
        public double OverTolerance
        {
            get { return m_overTolerance; }
            set { m_overTolerance = value; }
        }

        /// <summary>
        /// Defaults to 0.
        /// </summary>
        public double UnderTolerance
        {
            get { return m_underTolerance; }
            set { m_underTolerance = value; }
        }

        /// <summary>
        /// The closest fitting door for this opening height, or 0 if none
        /// </summary>
        public double Length
        {
            get { return m_length; }
            set { m_length = value; }
        }
        /// <summary>
        /// The closest smaller size door, or 0 if none
        /// If the closest solution was the larger size door, 
        /// this is the next smallest door up
        /// </summary>
        public double SmallerLength
        {
            get { return m_smallerLength; }
            set { m_smallerLength = value; }
        }
        /// <summary>
        /// The closest larger size door, or 0 if none
        /// If the closest solution was the smaller size door, 
        /// this is the next largest door
        /// </summary>
        public double LargerLength
        {
            get { return m_largerLength; }
            set { m_largerLength = value; }
        }
    }
}
