/*
 * Turns exactly 17 captured measure points into a door outline with three hinges and two strikes.
 * Validation runs first in the constructor. If it passes, the inherited CalculatePoint methods get
 * X and Y indexes, and the hinge and strike helpers get one index each. Indexes 0 to 16 are all
 * read once, which fixes the order in which points must be captured.
 */
using IxleTec.Models.LeicaDisto.Csv;

namespace IxleTec.Models.LeicaDisto.CsvSingleSwing {
    public class LSwing3Hinge2Strike : LeicaCsvDoor {
        public const int MEASURE_POINT_COUNT = 17;

        public const int X_POINT1_IDX = 0;
        public const int Y_POINT1_IDX = 0;
        public const int X_POINT2_IDX = 2;
        public const int Y_POINT2_IDX = 2;
        /// <summary>
        /// Point 3 combines X from index 4 with Y from index 5, while point 5 combines X from 8
        /// with Y from 7, in the reverse order.
        /// </summary>
        public const int X_POINT3_IDX = 4;
        public const int Y_POINT3_IDX = 5;
        public const int X_POINT4_IDX = 6;
        public const int Y_POINT4_IDX = 6;
        public const int X_POINT5_IDX = 8;
        public const int Y_POINT5_IDX = 7;
        public const int X_POINT6_IDX = 11;
        public const int Y_POINT6_IDX = 11;
        public const int X_POINT7_IDX = 16;
        public const int Y_POINT7_IDX = 16;
        /// <summary>
        /// Strike label 1 is read from index 3 and label 2 from index 1.
        /// </summary>
        public const int STRIKE1_IDX = 3;
        public const int STRIKE2_IDX = 1;
        public const int HINGE1_UPPER_IDX = 9;
        public const int HINGE1_LOWER_IDX = 10;
        public const int HINGE2_UPPER_IDX = 12;
        public const int HINGE2_LOWER_IDX = 13;
        public const int HINGE3_UPPER_IDX = 14;
        public const int HINGE3_LOWER_IDX = 15;

        public LSwing3Hinge2Strike(LeicaCsvMeasure measure)
            : base(measure) {
            if (!IsValid()) {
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
            AddHingePoint("5", HINGE3_UPPER_IDX);
            AddHingePoint("6", HINGE3_LOWER_IDX);
            AddStrikePoint("1", STRIKE1_IDX);
            AddStrikePoint("2", STRIKE2_IDX);
        }

        public override bool IsValid() {
            bool isValid = true;
            if (!IsMeasurePointCountCorrect()) {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Every call that finds a wrong count adds the message again, so repeated IsValid calls
        /// repeat it.
        /// </summary>
        private bool IsMeasurePointCountCorrect() {
            if (_leicaMeasure.MeasurePoints.Count == MEASURE_POINT_COUNT) {
                return true;
            }
            _validationMessages.Add("Measure point count must be 17.");
            return false;
        }
    }
}
