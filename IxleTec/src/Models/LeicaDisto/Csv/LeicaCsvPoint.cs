/*
 * Holds one Leica point's easting, northing and height, fixed at construction, plus settable Id
 * and line start and end ids.
 */
namespace IxleTec.Models.LeicaDisto.Csv
{
    public class LeicaCsvPoint
    {
        #region Members        
        double _easting;
        double _northing;
        double _height;
        #endregion

        #region Constructor
        /// <summary>
        /// Coordinates have only getters, so a point's position cannot change after it is built;
        /// the ids can.
        /// </summary>
        public LeicaCsvPoint(double easting, double northing, double height)
        {
            _easting = easting;
            _northing = northing;
            _height = height;
        }
        #endregion

        #region Properties
        public string Id { get; set; }
        public string LineStartId { get; set; }
        public string LineEndId { get; set; }
        public double Easting { get { return _easting; } }
        public double Northing { get { return _northing; } }
        public double Height { get { return _height; } }
        #endregion
    }
}
