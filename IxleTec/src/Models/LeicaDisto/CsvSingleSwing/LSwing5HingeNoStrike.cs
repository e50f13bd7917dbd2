/*
 * Turns exactly 19 captured measure points into a door outline with five hinges and no strike. The
 * constructor checks the count, then reads the seven outline points and ten hinge labels at fixed
 * indexes. No strike is registered. Indexes 0 to 18 are each used once. With no strike entries,
 * points 2 and later sit one index lower than in the one-strike layouts; for example, point 2 is
 * at index 1 instead of 2.
 */
using IxleTec.Models.LeicaDisto.Csv;

namespace IxleTec.Models.LeicaDisto.CsvSingleSwing {
    public class LSwing5HingeNoStrike : LeicaCsvDoor {
        /// <summary>
        /// This is the same count as the four-hinge, two-strike layout, so a count of 19 alone does
        /// not choose between the two.
        /// </summary>
        public const int MEASURE_POINT_COUNT = 19;

        public const int X_POINT1_IDX = 0;
        public const int Y_POINT1_IDX = 0;
        public const int X_POINT2_IDX = 1;
        public const int Y_POINT2_IDX = 1;
        public const int X_POINT3_IDX = 2;
        public const int Y_POINT3_IDX = 3;
        public const int X_POINT4_IDX = 4;
        public const int Y_POINT4_IDX = 4;
        public const int X_POINT5_IDX = 6;
        public const int Y_POINT5_IDX = 5;
        public const int X_POINT6_IDX = 11;
        public const int Y_POINT6_IDX = 11;
        public const int X_POINT7_IDX = 18;
        public const int Y_POINT7_IDX = 18;
        /// <summary>
        /// Hinges 1 and 2 use indexes 7 to 10, point 6 sits at 11, and hinges 3 to 5 fill indexes
        /// 12 to 17.
        /// </summary>
        public const int HINGE1_UPPER_IDX = 7;
        public const int HINGE1_LOWER_IDX = 8;
        public const int HINGE2_UPPER_IDX = 9;
        public const int HINGE2_LOWER_IDX = 10;
        public const int HINGE3_UPPER_IDX = 12;
        public const int HINGE3_LOWER_IDX = 13;
        public const int HINGE4_UPPER_IDX = 14;
        public const int HINGE4_LOWER_IDX = 15;
        public const int HINGE5_UPPER_IDX = 16;
        public const int HINGE5_LOWER_IDX = 17;

        public LSwing5HingeNoStrike(LeicaCsvMeasure measure)
            : base(measure) {
            // On a wrong count nothing below runs, and the object keeps only its validation
            // message.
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
            AddHingePoint("7", HINGE4_UPPER_IDX);
            AddHingePoint("8", HINGE4_LOWER_IDX);
            AddHingePoint("9", HINGE5_UPPER_IDX);
            AddHingePoint("10", HINGE5_LOWER_IDX);
        }

        public override bool IsValid() {
            bool isValid = true;
            if (!IsMeasurePointCountCorrect()) {
                isValid = false;
            }
            return isValid;
        }

        private bool IsMeasurePointCountCorrect() {
            if (_leicaMeasure.MeasurePoints.Count == MEASURE_POINT_COUNT) {
                return true;
            }
            _validationMessages.Add("Measure point count must be 19.");
            return false;
        }
    }
}
