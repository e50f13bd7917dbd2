/*
 * Turns a list of exactly 14 captured measure points into a door outline with two hinges and one
 * strike. The constructor checks the point count through IsValid first. Only when the count passes
 * does it hand index pairs to the inherited CalculatePoint1 to CalculatePoint7 and single indexes
 * to AddHingePoint and AddStrikePoint. Every index from 0 to 13 is read once, so these constants
 * fix the order in which points must be captured.
 */
using System;
using IxleTec.Models.LeicaDisto.Csv;

namespace IxleTec.Models.LeicaDisto.CsvSingleSwing {
    /// <summary>
    /// Single swing with 2 hinges and 1 strike.
    /// </summary>
    public class LSwing2Hinge1Strike : LeicaCsvDoor {
        public const int MEASURE_POINT_COUNT = 14;

        /// <summary>
        /// Points 1, 2, 4, 6 and 7 take X and Y from the same captured point; point 3 takes X from
        /// index 3 and Y from index 4, and point 5 takes X from 7 and Y from 6.
        /// </summary>
        public const int X_POINT1_IDX = 0;
        public const int Y_POINT1_IDX = 0;
        public const int X_POINT2_IDX = 2;
        public const int Y_POINT2_IDX = 2;
        public const int X_POINT3_IDX = 3;
        public const int Y_POINT3_IDX = 4;
        public const int X_POINT4_IDX = 5;
        public const int Y_POINT4_IDX = 5;
        public const int X_POINT5_IDX = 7;
        public const int Y_POINT5_IDX = 6;
        public const int X_POINT6_IDX = 10;
        public const int Y_POINT6_IDX = 10;
        public const int X_POINT7_IDX = 13;
        public const int Y_POINT7_IDX = 13;
        public const int STRIKE1_IDX = 1;
        public const int HINGE1_UPPER_IDX = 8;
        public const int HINGE1_LOWER_IDX = 9;
        public const int HINGE2_UPPER_IDX = 11;
        public const int HINGE2_LOWER_IDX = 12;

        public LSwing2Hinge1Strike(LeicaCsvMeasure measure) : base(measure) {
            // On a wrong count the constructor returns with no points calculated, so only the
            // validation message is left on the object.
            if ( !IsValid() ) {
                return;
            }
            CalculatePoint1(X_POINT1_IDX, Y_POINT1_IDX);
            CalculatePoint2(X_POINT2_IDX, Y_POINT2_IDX);
            CalculatePoint3(X_POINT3_IDX, Y_POINT3_IDX);
            CalculatePoint4(X_POINT4_IDX, Y_POINT4_IDX);
            CalculatePoint5(X_POINT5_IDX, Y_POINT5_IDX);
            CalculatePoint6(X_POINT6_IDX, Y_POINT6_IDX);
            CalculatePoint7(X_POINT7_IDX, Y_POINT7_IDX);
            AddHingePoint("1", HINGE1_UPPER_IDX);
            AddHingePoint("2", HINGE1_LOWER_IDX);
            AddHingePoint("3", HINGE2_UPPER_IDX);
            AddHingePoint("4", HINGE2_LOWER_IDX);
            AddStrikePoint("1", STRIKE1_IDX);
        }

        public override bool IsValid() {
            bool isValid = true;
            if ( !IsMeasurePointCountCorrect() ) {
                isValid = false;
            }
            return isValid;
        }

        private bool IsMeasurePointCountCorrect() {
            if ( _leicaMeasure.MeasurePoints.Count == MEASURE_POINT_COUNT ) {
                return true;
            } else {
                _validationMessages.Add("Measure point count must be 14.");
                return false;
            }
        }
    }
}
