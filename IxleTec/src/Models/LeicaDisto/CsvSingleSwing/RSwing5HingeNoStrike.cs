/*
 * Maps a 19-point Leica measure for a single-swing door with five hinges and no strike onto seven
 * door points and ten labelled hinge points. The constructor checks the point count through
 * IsValid. Only if the count matches does it pass fixed indices to the base class's
 * CalculatePoint1 to CalculatePoint7 and to AddHingePoint. No strike point is ever added. The
 * distinct indices in the constants cover 0 through 18 with none left over.
 */
using System;
using IxleTec.Models.LeicaDisto.Csv;

namespace IxleTec.Models.LeicaDisto.CsvSingleSwing {
    /// <summary>
    /// Represents a measurement for the R-Swing 5 hinge, no strike, door format.
    /// </summary>
    public class RSwing5HingeNoStrike : LeicaCsvDoor
    {
        /// <summary>
        /// The 9 distinct door-point indices plus the 10 hinge indices make 19, two fewer than the
        /// two-strike layout.
        /// </summary>
        public const int MEASURE_POINT_COUNT = 19;

        public const int X_POINT1_IDX = 0;
        public const int Y_POINT1_IDX = 0;

        public const int X_POINT2_IDX = 7;
        public const int Y_POINT2_IDX = 7;

        public const int X_POINT3_IDX = 12;
        public const int Y_POINT3_IDX = 13;

        public const int X_POINT4_IDX = 14;
        public const int Y_POINT4_IDX = 14;

        public const int X_POINT5_IDX = 16;
        public const int Y_POINT5_IDX = 15;

        /// <summary>
        /// Points 1 to 5 and the hinge indices match RSwing5Hinge2Strike. With no strike points in
        /// between, points 6 and 7 move to the consecutive indices 17 and 18.
        /// </summary>
        public const int X_POINT6_IDX = 17;
        public const int Y_POINT6_IDX = 17;

        public const int X_POINT7_IDX = 18;
        public const int Y_POINT7_IDX = 18;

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
        public RSwing5HingeNoStrike(LeicaCsvMeasure measure) : base(measure)
        {
            // On a wrong count the constructor returns early: no points are calculated, no hinge
            // points are added, and the reason stays in _validationMessages.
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

            // Labels run from 1 to 10 in five pairs, upper then lower. Each upper index is one
            // above its lower (11 over 10).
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

            _validationMessages.Add("Measure point count must be 19.");
            return false;
        }
    }
}
