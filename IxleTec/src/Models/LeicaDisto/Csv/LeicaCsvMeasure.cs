/*
 * Collects the raw Leica points and header values read from a CSV and turns the points into a
 * local two-dimensional frame. The first point becomes the origin: heights are taken relative to
 * its height, and the horizontal coordinate comes from rotating easting and northing by an angle
 * derived from the last point, then shifting so the first point sits at X 0. The result is rebuilt
 * on every read of MeasurePoints, so the order in which points were added decides both origin and
 * rotation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxleTec.Models.LeicaDisto.Csv
{
    public class LeicaCsvMeasure
    {
        #region Members
        private IList<LeicaCsvPoint> m_leicaPoints;
        #endregion

        #region Constructors
        public LeicaCsvMeasure()
        {
            m_leicaPoints = new List<LeicaCsvPoint>();
        }
        #endregion

        #region Properties
        public double CalibrationX5
        {
            get;
            set;
        }

        public LeicaCsvPoint DistoPosition
        {
            get;
            set;
        }

        public string DistoSerial
        {
            get;
            set;
        }
        public DateTime  DateTime
        {
            get;
            set;
        }

        public string FileName
        {
            get;
            set;
        }

        public string FileTag
        {
            get;
            set;
        }

        public string FolderName
        {
            get;
            set;
        }

        public LeicaCsvPoint Reference
        {
            get;
            set;
        }

        #endregion
        
        #region Methods
        public virtual void AddLeicaPoint(LeicaCsvPoint point)
        {         
            m_leicaPoints.Add(point);
        }
        #endregion

        #region Operations
        public virtual IList<MeasurePoint> MeasurePoints
        {
            get
            {
                // Guards the empty case, which also keeps Theta and CalculateYFromLeicaPoint from
                // indexing an empty list on this path.
                if (m_leicaPoints == null || m_leicaPoints.Count == 0) throw new LeicaPointsMissingException();

                IList<MeasurePoint> measurePoints = new List<MeasurePoint>();

                for (int i = 0; i < m_leicaPoints.Count; i++)
                {
                    var leicaPoint = m_leicaPoints[i];

                    var measurePoint = ConvertToMeasurePoint(leicaPoint);
                    // Ids are one-based positions in add order: the third point added gets Id "3".
                    measurePoint.Id = (i + 1).ToString();

                    measurePoints.Add(measurePoint);
                }
                measurePoints = NormalizePoints(measurePoints);
                return measurePoints;
            }
        }

        /// <summary>
        /// Shifts the set of points so that the common (first) point is 0,0
        /// </summary>
        IList<MeasurePoint> NormalizePoints(IList<MeasurePoint> points)
        {
            if (points.Count == 0) return points;
            IList<MeasurePoint> normalizedMeasurePoints = new List<MeasurePoint>();            
            // Only X is shifted, because Y is already zero for the first point after
            // CalculateYFromLeicaPoint; new points are built and Ids copied over, so the input
            // list is untouched.
            var normalizeValue = points[0].X;
            foreach(var measurePoint in points)
            {
                var normalizedMeasurePoint = new MeasurePoint(measurePoint.X - normalizeValue, measurePoint.Y, measurePoint.Z);
                normalizedMeasurePoint.Id = measurePoint.Id;
                normalizedMeasurePoints.Add(normalizedMeasurePoint);
            }
            return normalizedMeasurePoints;
        }

        private MeasurePoint ConvertToMeasurePoint(LeicaCsvPoint leicaPoint)
        {
            // Convert from there to a local csv coordinate system with first point being 0,0
            double x = CalculateXFromLeicaPoint(leicaPoint);
            double y = CalculateYFromLeicaPoint(leicaPoint);

            return new MeasurePoint(x, y, 0);
        }

        private double CalculateYFromLeicaPoint(LeicaCsvPoint leicaPoint)
        {
            double leicaPoint1Height = m_leicaPoints[0].Height; 
            return leicaPoint.Height - leicaPoint1Height;            
        }

        private double CalculateXFromLeicaPoint(LeicaCsvPoint leicaPoint)
        {
            double easting = leicaPoint.Easting;
            double northing = leicaPoint.Northing;
            double theta = Theta();
            // Worked example: a first point at E 6, N 0 and a last point at E 3, N 4 give cos 0.6
            // and sin 0.8, so X is 3.6 and -1.4; after NormalizePoints they become 0 and -5.
            return easting * Math.Cos(theta) - northing * Math.Sin(theta);
        }

        private double Theta()
        {
            if (m_leicaPoints == null) throw new LeicaPointsMissingException();

            int lastIndex = m_leicaPoints.Count - 1;
            LeicaCsvPoint lastPoint = m_leicaPoints[lastIndex];
            double lastPointEasting = lastPoint.Easting;
            // Math.Abs keeps theta between 0 and pi/2. An easting of 0 on the last point makes the
            // division infinite and theta pi/2; with northing also 0 the result is NaN, and every
            // X becomes NaN.
            return Math.Abs( Math.Atan(lastPoint.Northing / lastPointEasting) );
        }

        #endregion
    }
}
