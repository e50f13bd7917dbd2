/*
 * Maps a 25-point Leica measure for a four-hinge double-swing door onto seven door points and
 * sixteen labelled hinge points. The constructor checks the point count through IsValid. Only if
 * the count matches does it pass fixed index pairs to the base class's CalculatePoint1 to
 * CalculatePoint7 and to AddHingePoint. The distinct indices in the constants cover 0 through 24
 * with none left over.
 */
using System;
using IxleTec.Models.LeicaDisto.Csv;

namespace IxleTec.Models.LeicaDisto.CsvDoubleSwing {
    public class DoubleSwing4Hinge : LeicaCsvDoor 
    {
        /// <summary>
        /// The 9 distinct door-point indices plus the 16 hinge indices make 25, so adding or
        /// removing an index in either set must change this count.
        /// </summary>
        public const int MEASURE_POINT_COUNT = 25;

        public const int X_POINT1_IDX = 0;
        public const int Y_POINT1_IDX = 0;

        public const int X_POINT2_IDX = 5;
        public const int Y_POINT2_IDX = 5;

        /// <summary>
        /// Points 3 and 5 take X and Y from different indices (10 and 11, 14 and 13); the other
        /// points use one index for both.
        /// </summary>
        public const int X_POINT3_IDX = 10;
        public const int Y_POINT3_IDX = 11;

        public const int X_POINT4_IDX = 12;
        public const int Y_POINT4_IDX = 12;

        public const int X_POINT5_IDX = 14;
        public const int Y_POINT5_IDX = 13;

        public const int X_POINT6_IDX = 19;
        public const int Y_POINT6_IDX = 19;

        public const int X_POINT7_IDX = 24;
        public const int Y_POINT7_IDX = 24;

        /// <summary>
        /// Hinge pairs 1 to 4 occupy indices 1 to 9 apart from point 2 at index 5, walking down
        /// from 9. Pairs 5 to 8 fill the gaps between the later door points.
        /// </summary>
        public const int HINGE1_UPPER_IDX = 9;
        public const int HINGE1_LOWER_IDX = 8;

        public const int HINGE2_UPPER_IDX = 7;
        public const int HINGE2_LOWER_IDX = 6;

        public const int HINGE3_UPPER_IDX = 4;
        public const int HINGE3_LOWER_IDX = 3;

        public const int HINGE4_UPPER_IDX = 2;
        public const int HINGE4_LOWER_IDX = 1;

        public const int HINGE5_UPPER_IDX = 15;
        public const int HINGE5_LOWER_IDX = 16;

        public const int HINGE6_UPPER_IDX = 17;
        public const int HINGE6_LOWER_IDX = 18;

        public const int HINGE7_UPPER_IDX = 20;
        public const int HINGE7_LOWER_IDX = 21;

        public const int HINGE8_UPPER_IDX = 22;
        public const int HINGE8_LOWER_IDX = 23;

        /// <summary>
        /// The body runs after the base constructor. IsValid reads _leicaMeasure and
        /// _validationMessages, which this class never assigns.
        /// </summary>
        public DoubleSwing4Hinge(LeicaCsvMeasure measure) : base(measure) 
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

            // Labels run from 1 to 16 in eight pairs, upper then lower. In the first four pairs
            // the upper index is the higher one (9 over 8); in the last four it is the lower one
            // (15 under 16).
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

            this.AddHingePoint("11", HINGE6_UPPER_IDX);
            this.AddHingePoint("12", HINGE6_LOWER_IDX);

            this.AddHingePoint("13", HINGE7_UPPER_IDX);
            this.AddHingePoint("14", HINGE7_LOWER_IDX);

            this.AddHingePoint("15", HINGE8_UPPER_IDX);
            this.AddHingePoint("16", HINGE8_LOWER_IDX);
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

            _validationMessages.Add("Measure point count must be 25.");
            return false;
        }
    }
}
