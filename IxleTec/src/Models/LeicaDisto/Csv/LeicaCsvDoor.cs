/*
 * Base for door layouts built from one Leica measurement: it holds up to seven named points plus
 * lists of hinge and strike points, each made from the measurement's converted points. Subclasses
 * fill these through the CalculatePoint and Add methods and supply IsValid. Every public point and
 * list getter calls IsValid first and throws LeicaDoorInvalidException when it fails, while
 * ValidationMessages can be read even when the door is invalid.
 */
using System.Collections.Generic;

namespace IxleTec.Models.LeicaDisto.Csv
{
    public abstract class LeicaCsvDoor
    {
        #region Members
        protected  MeasurePoint _point1;
        protected MeasurePoint _point2;
        protected MeasurePoint _point3;
        protected MeasurePoint _point4;
        protected MeasurePoint _point5;
        protected MeasurePoint _point6;
        protected MeasurePoint _point7;
        protected LeicaCsvMeasure _leicaMeasure;
        protected IList<MeasurePoint> _strikePoints;
        protected IList<MeasurePoint> _hingePoints;
        protected IList<string> _validationMessages;
        #endregion
        
        #region Constructor
        /// <summary>
        /// The constructor stores the measurement and creates empty lists but computes no points;
        /// until a subclass sets them, Point1 to Point7 are null.
        /// </summary>
        public LeicaCsvDoor(LeicaCsvMeasure measure)
        {
            _leicaMeasure = measure;
            _hingePoints = new List<MeasurePoint>();
            _strikePoints = new List<MeasurePoint>();
            _validationMessages = new List<string>();            
        }        
        #endregion
        
        public abstract bool IsValid();
        
        /// <summary>
        /// Indices are zero-based positions in the measurement's MeasurePoints list, whose Ids
        /// start at "1", so index 0 is the point with Id "1".
        /// </summary>
        protected void CalculatePoint1(int xPointIndex, int yPointIndex)
        {
            _point1 = CreateMeasurePoint(xPointIndex, yPointIndex);
        }

        protected void CalculatePoint2(int xPointIndex, int yPointIndex)
        {
            _point2 = CreateMeasurePoint(xPointIndex, yPointIndex);
        }

        protected void CalculatePoint3(int xPointIndex, int yPointIndex)
        {
            _point3 = CreateMeasurePoint(xPointIndex, yPointIndex);
        }

        protected void CalculatePoint4(int xPointIndex, int yPointIndex)
        {
            _point4 = CreateMeasurePoint(xPointIndex, yPointIndex);
        }

        protected void CalculatePoint5(int xPointIndex, int yPointIndex)
        {
            _point5 = CreateMeasurePoint(xPointIndex, yPointIndex);
        }

        protected void CalculatePoint6(int xPointIndex, int yPointIndex)
        {
            _point6 = CreateMeasurePoint(xPointIndex, yPointIndex);
        }

        protected void CalculatePoint7(int xPointIndex, int yPointIndex)
        {
            _point7 = CreateMeasurePoint(xPointIndex, yPointIndex);
        }

        #region Properties
        public MeasurePoint Point1
        {
            get
            {
                // IsValid runs again on each read rather than being cached.
                if (!IsValid()) throw new LeicaDoorInvalidException();
                return _point1;
            }
        }

        public MeasurePoint Point2
        {
            get
            {
                if (!IsValid()) throw new LeicaDoorInvalidException();
                return _point2;
            }
        }

        public MeasurePoint Point3
        {
            get
            {
                if (!IsValid()) throw new LeicaDoorInvalidException();
                return _point3;
            }
        }

        public MeasurePoint Point4
        {
            get
            {
                if (!IsValid()) throw new LeicaDoorInvalidException();
                return _point4;
            }
        }

        public MeasurePoint Point5
        {
            get
            {
                if (!IsValid()) throw new LeicaDoorInvalidException();
                return _point5;
            }
        }

        public MeasurePoint Point6
        {
            get
            {
                if (!IsValid()) throw new LeicaDoorInvalidException();
                return _point6;
            }
        }

        public MeasurePoint Point7
        {
            get
            {
                if (!IsValid()) throw new LeicaDoorInvalidException();
                return _point7;
            }
        }

        public IList<MeasurePoint> StrikePoints
        {
            get
            {
                if (!IsValid()) throw new LeicaDoorInvalidException();
                // Returns the held list itself, not a copy, so changes made by a caller show up in
                // later reads.
                return _strikePoints;
            }
        }

        public IList<MeasurePoint> HingePoints
        {
            get
            {
                if (!IsValid()) throw new LeicaDoorInvalidException();
                return _hingePoints;
            }
        }

        public IList<string> ValidationMessages
        {
            // Not guarded by IsValid, so it can be read when the other properties would throw.
            get { return _validationMessages; }
        }
        #endregion

        /// <summary>
        /// Using one index for both coordinates copies that measured point's X and Y unchanged and
        /// labels it with the given id.
        /// </summary>
        protected void AddHingePoint(string id, int index)
        {
            MeasurePoint point = CreateMeasurePoint(index, index, id);
            _hingePoints.Add(point);
        }

        protected void AddStrikePoint(string id, int index)
        {
            MeasurePoint point = CreateMeasurePoint(index, index, id);
            _strikePoints.Add(point);
        }

        /// <summary>
        /// X and Y may come from different measured points: CreateMeasurePoint(2, 5) takes X from
        /// index 2 and Y from index 5. Z is always 0 and id defaults to empty.
        /// </summary>
        private MeasurePoint CreateMeasurePoint(int xIndex, int yIndex, string id = "")
        {
            LeicaCsvMeasure leicaMeasurement = _leicaMeasure;
            // In LeicaCsvMeasure, MeasurePoints converts the whole point list on each read, so
            // this method runs that conversion twice; an empty measurement throws
            // LeicaPointsMissingException from it.
            double x = leicaMeasurement.MeasurePoints[xIndex].X;
            double y = leicaMeasurement.MeasurePoints[yIndex].Y;
            return new MeasurePoint(x, y, 0) { Id = id };
        }
    }
}
