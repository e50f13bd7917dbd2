/*
 * Validates that a LeicaCsvMeasure has exactly 15 measure points, then maps fixed indices onto
 * seven calculated points and three hinges. Construction runs the LeicaCsvDoor base first, then
 * IsValid; only a valid measure reaches the CalculatePoint1 to CalculatePoint7 calls and the six
 * AddHingePoint calls, in that order. An invalid measure leaves its reason in _validationMessages.
 */
using IxleTec.Models.LeicaDisto.Csv;
using Leica.Disto.Api;

namespace IxleTec.Models.LeicaDisto.CsvSingleSwing {
  public class LSwing3HingeNoStrike : LeicaCsvDoor {

    /// <summary>
    /// Index constants span 0 to 14 with no reading shared between points, matching this count.
    /// </summary>
    public const int MEASURE_POINT_COUNT = 15;

    public const int X_POINT1_IDX = 0;
    public const int Y_POINT1_IDX = 0;

    public const int X_POINT2_IDX = 1;
    public const int Y_POINT2_IDX = 1;

    /// <summary>
    /// Point 3 reads x from index 2 and y from index 3; point 5 likewise splits across 6 and 5.
    /// </summary>
    public const int X_POINT3_IDX = 2;
    public const int Y_POINT3_IDX = 3;

    public const int X_POINT4_IDX = 4;
    public const int Y_POINT4_IDX = 4;

    public const int X_POINT5_IDX = 6;
    public const int Y_POINT5_IDX = 5;

    public const int X_POINT6_IDX = 9;
    public const int Y_POINT6_IDX = 9;

    /// <summary>
    /// Point 7 takes the last reading, 14, so adding a hinge shifts it to stay last.
    /// </summary>
    public const int X_POINT7_IDX = 14;
    public const int Y_POINT7_IDX = 14;

    /// <summary>
    /// Hinge pairs are upper then lower: 7/8 between points 5 and 6, then 10/11 and 12/13 back to
    /// back between points 6 and 7.
    /// </summary>
    public const int HINGE1_UPPER_IDX = 7;
    public const int HINGE1_LOWER_IDX = 8;

    public const int HINGE2_UPPER_IDX = 10;
    public const int HINGE2_LOWER_IDX = 11;

    public const int HINGE3_UPPER_IDX = 12;
    public const int HINGE3_LOWER_IDX = 13;

    public LSwing3HingeNoStrike(LeicaCsvMeasure measure)
      : base(measure) {

      // Returns before any point is calculated when the count check fails.
      if (!IsValid()) { return; }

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
      // Labels run on from earlier hinges, so hinge 3 becomes "5" (upper) and "6" (lower).
      AddHingePoint("5", HINGE3_UPPER_IDX);
      AddHingePoint("6", HINGE3_LOWER_IDX);
    }

    public override bool IsValid() {
      bool isValid = true;

      if (!IsMeasurePointCountCorrect()) { isValid = false; }

      return isValid;
    }

    /// <summary>
    /// Count must be exactly 15; any other size appends the message and returns false, once per
    /// call.
    /// </summary>
    private bool IsMeasurePointCountCorrect() {
      if (_leicaMeasure.MeasurePoints.Count == MEASURE_POINT_COUNT) {
        return true;
      }
      _validationMessages.Add("Measure point count must be 15.");
      return false;
    }

  }
}
