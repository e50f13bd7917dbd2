/*
 * Turns exactly 16 captured measure points into a door outline with three hinges and one strike.
 * The constructor checks the count, then feeds constant index pairs to the inherited point
 * calculations and single indexes to the hinge and strike registrations. Every index from 0 to 15
 * is read once. A measure captured in a different order still passes, because this class checks
 * only the count.
 */
using IxleTec.Models.LeicaDisto.Csv;

namespace IxleTec.Models.LeicaDisto.CsvSingleSwing {
    public class LSwing3Hinge1Strike : LeicaCsvDoor {
        public const int MEASURE_POINT_COUNT = 16;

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
        /// <summary>
        /// Point 6 sits at index 10, between the first hinge pair (8, 9) and the other two pairs
        /// (11 to 14); point 7 is the last index, 15.
        /// </summary>
        public const int X_POINT6_IDX = 10;
        public const int Y_POINT6_IDX = 10;
        public const int X_POINT7_IDX = 15;
        public const int Y_POINT7_IDX = 15;
        public const int STRIKE1_IDX = 1;
        public const int HINGE1_UPPER_IDX = 8;
        public const int HINGE1_LOWER_IDX = 9;
        public const int HINGE2_UPPER_IDX = 11;
        public const int HINGE2_LOWER_IDX = 12;
        public const int HINGE3_UPPER_IDX = 13;
        public const int HINGE3_LOWER_IDX = 14;

        public LSwing3Hinge1Strike(LeicaCsvMeasure measure) : base(measure) {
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
            // Each hinge gives two labels, upper then lower, so three hinges give labels 1 to 6.
            AddHingePoint("1", HINGE1_UPPER_IDX);
            AddHingePoint("2", HINGE1_LOWER_IDX);
            AddHingePoint("3", HINGE2_UPPER_IDX);
            AddHingePoint("4", HINGE2_LOWER_IDX);
            AddHingePoint("5", HINGE3_UPPER_IDX);
            AddHingePoint("6", HINGE3_LOWER_IDX);
            AddStrikePoint("1", STRIKE1_IDX);
        }

        public override bool IsValid() {
            bool isValid = true;
            if (!IsMeasurePointCountCorrect()) {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Only an exact count of 16 passes; 15 or 17 both fail.
        /// </summary>
        private bool IsMeasurePointCountCorrect() {
            if ( _leicaMeasure.MeasurePoints.Count == MEASURE_POINT_COUNT ) {
                return true;
            } else {
                _validationMessages.Add("Measure point count must be 16.");
                return false;
            }
        }
    }
}
