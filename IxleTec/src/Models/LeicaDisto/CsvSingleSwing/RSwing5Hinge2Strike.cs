/*
 * Maps a Leica measure for a single-swing door with five hinges and two strike points onto seven
 * door points, ten labelled hinge points and two labelled strike points. The constructor checks
 * the point count through IsValid. Only if the count matches does it pass fixed indices to the
 * base class's CalculatePoint1 to CalculatePoint7, AddHingePoint and AddStrikePoint. The distinct
 * indices in the constants cover 0 through 20 with none left over.
 */
using System;
using IxleTec.Models.LeicaDisto.Csv;

namespace IxleTec.Models.LeicaDisto.CsvSingleSwing {
    /// <summary>
    /// Represents a measurement of a door that has the following characteristics:
    /// 1) 5 hinges, 2 points measured for each hinge.  
    /// 2) 2 points measured for the strike.
    /// 
    /// A measure therefore should have 21 measure points.
    /// </summary>
    public class RSwing5Hinge2Strike : LeicaCsvDoor
    {
        /// <summary>
        /// The 9 distinct door-point indices plus 10 hinge indices plus 2 strike indices make 21.
        /// </summary>
        public const int MEASURE_POINT_COUNT = 21;

        public const int X_POINT1_IDX = 0;
        public const int Y_POINT1_IDX = 0;

        public const int X_POINT2_IDX = 7;
        public const int Y_POINT2_IDX = 7;

        /// <summary>
        /// Points 3 and 5 take X and Y from different indices (12 and 13, 16 and 15); the other
        /// points use one index for both.
        /// </summary>
        public const int X_POINT3_IDX = 12;
        public const int Y_POINT3_IDX = 13;

        public const int X_POINT4_IDX = 14;
        public const int Y_POINT4_IDX = 14;

        public const int X_POINT5_IDX = 16;
        public const int Y_POINT5_IDX = 15;

        public const int X_POINT6_IDX = 18;
        public const int Y_POINT6_IDX = 18;

        public const int X_POINT7_IDX = 20;
        public const int Y_POINT7_IDX = 20;

        /// <summary>
        /// The strike indices 17 and 19 alternate with the door-point indices 16, 18 and 20.
        /// </summary>
        public const int STRIKE1_IDX = 17;
        public const int STRIKE2_IDX = 19;

        /// <summary>
        /// The five hinge pairs fill indices 1 to 11 apart from point 2 at index 7. Each pair's
        /// upper index is one above its lower.
        /// </summary>
        public const int HINGE1_UPPER_IDX = 11;
        public const int HINGE1_LOWER_IDX = 10;

        public const int HINGE2_UPPER_IDX = 9;
        public const int HINGE2_LOWER_IDX = 8;

        public const int HINGE3_UPPER_IDX = 6;
        public const int HINGE3_LOWER_IDX = 5;

        public const int HINGE4_UPPER_IDX = 4;
        public const int HINGE4_LOWER_IDX = 3;

        public const int HINGE5_UPPER_IDX = 2;
        public const int HINGE5_LOWER_IDX = 1;

        /// <summary>
        /// The body runs after the base constructor. IsValid reads _leicaMeasure and
        /// _validationMessages, which this class never assigns.
        /// </summary>
        public RSwing5Hinge2Strike(LeicaCsvMeasure measure) : base(measure)
        {
            // On a wrong count the constructor returns early: no points are calculated, no hinge
            // or strike points are added, and the reason stays in _validationMessages.
            if( !IsValid() )
            {
                return;
            }

            CalculatePoint1(X_POINT1_IDX, Y_POINT1_IDX);
            CalculatePoint2(X_POINT2_IDX, Y_POINT2_IDX);
            CalculatePoint3(X_POINT3_IDX, Y_POINT3_IDX);
            CalculatePoint4(X_POINT4_IDX, Y_POINT4_IDX);
            CalculatePoint5(X_POINT5_IDX, Y_POINT5_IDX);
            CalculatePoint6(X_POINT6_IDX, Y_POINT6_IDX);
            CalculatePoint7(X_POINT7_IDX, Y_POINT7_IDX);

            this.AddHingePoint("1", HINGE1_UPPER_IDX);
            this.AddHingePoint("2", HINGE1_LOWER_IDX);

            this.AddHingePoint("3", HINGE2_UPPER_IDX);
            this.AddHingePoint("4", HINGE2_LOWER_IDX);

            this.AddHingePoint("5", HINGE3_UPPER_IDX);
            this.AddHingePoint("6", HINGE3_LOWER_IDX);

            this.AddHingePoint("7", HINGE4_UPPER_IDX);
            this.AddHingePoint("8", HINGE4_LOWER_IDX);

            this.AddHingePoint("9", HINGE5_UPPER_IDX);
            this.AddHingePoint("10", HINGE5_LOWER_IDX);

            // Strike points are added after all hinge points, labelled 1 and 2.
            this.AddStrikePoint("1", STRIKE1_IDX);
            this.AddStrikePoint("2", STRIKE2_IDX);
        }

        /// <summary>
        /// Determines if the underlying Leica measure is valid.
        /// </summary>
        public override bool IsValid()
        {
            Boolean isValid = true;

            if (!IsMeasurePointCountCorrect())
            {
                isValid = false;
            }

            return isValid;
        }

        private Boolean IsMeasurePointCountCorrect()
        {
            if (_leicaMeasure.MeasurePoints.Count == MEASURE_POINT_COUNT)
            {
                return true;
            }

            _validationMessages.Add("Measure point count must be 21.");
            return false;
        }
    }
}
