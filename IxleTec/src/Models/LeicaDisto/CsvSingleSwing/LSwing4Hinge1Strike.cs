/*
 * Turns exactly 18 captured measure points into a door outline with four hinges and one strike.
 * The constructor checks the count through IsValid and returns early if it fails. Otherwise it
 * calls the seven inherited point calculations in order, then registers eight hinge labels and one
 * strike label. Every index from 0 to 17 is read once, so the constants describe the required
 * capture order.
 */
using IxleTec.Models.LeicaDisto.Csv;

namespace IxleTec.Models.LeicaDisto.CsvSingleSwing {
    public class LSwing4Hinge1Strike : LeicaCsvDoor {
        public const int MEASURE_POINT_COUNT = 18;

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
        /// Point 6 at index 12 separates hinges 1 and 2 (indexes 8 to 11) from hinges 3 and 4
        /// (indexes 13 to 16); point 7 is the last index, 17.
        /// </summary>
        public const int X_POINT6_IDX = 12;
        public const int Y_POINT6_IDX = 12;
        public const int X_POINT7_IDX = 17;
        public const int Y_POINT7_IDX = 17;
        public const int STRIKE1_IDX = 1;
        public const int HINGE1_UPPER_IDX = 8;
        public const int HINGE1_LOWER_IDX = 9;
        public const int HINGE2_UPPER_IDX = 10;
        public const int HINGE2_LOWER_IDX = 11;
        public const int HINGE3_UPPER_IDX = 13;
        public const int HINGE3_LOWER_IDX = 14;
        public const int HINGE4_UPPER_IDX = 15;
        public const int HINGE4_LOWER_IDX = 16;

        public LSwing4Hinge1Strike(LeicaCsvMeasure measure) : base(measure) {
            // With any count other than 18 nothing below runs, so no hinge or strike labels are
            // registered.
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
            AddHingePoint("5", HINGE3_UPPER_IDX);
            AddHingePoint("6", HINGE3_LOWER_IDX);
            AddHingePoint("7", HINGE4_UPPER_IDX);
            AddHingePoint("8", HINGE4_LOWER_IDX);
            AddStrikePoint("1", STRIKE1_IDX);
        }

        public override bool IsValid() {
            bool isValid = true;
            if (!IsMeasurePointCountCorrect()) {
                isValid = false;
            }
            return isValid;
        }

        private bool IsMeasurePointCountCorrect() {
            // The count must match exactly; 17 or 19 points both add the message and return false.
            if ( _leicaMeasure.MeasurePoints.Count == MEASURE_POINT_COUNT ) {
                return true;
            }
            _validationMessages.Add("Measure point count must be 18.");
            return false;
        }
    }
}
