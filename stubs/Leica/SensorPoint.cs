// Stand-in for Leica.Disto.Api.GeoMath.SensorPoint of Leica's 3D Disto SDK (Leica.Disto.Api),
// a proprietary Windows SDK: one reading of the instrument, as CoordinatesHelpers uses it.
namespace Leica.Disto.Api.GeoMath
{
    /// <summary>
    /// One reading: horizontal angle, vertical angle from the zenith (both radians) and distance.
    /// </summary>
    public class SensorPoint
    {
        public SensorPoint(double hz, double v, double dist)
        {
            Hz = hz;
            V = v;
            Dist = dist;
        }

        /// <summary>
        /// Horizontal angle, radians.
        /// </summary>
        public double Hz { get; set; }

        /// <summary>
        /// Vertical angle measured from the zenith, radians.
        /// </summary>
        public double V { get; set; }

        /// <summary>
        /// Distance from the instrument.
        /// </summary>
        public double Dist { get; set; }
    }
}
