/*
 * Checks that a LeicaCsvMeasure holds exactly 13 measure points and then derives seven calculated
 * points and two hinges from fixed indices. The LeicaCsvDoor base receives the measure first;
 * IsValid then gates CalculatePoint1 to CalculatePoint7 and the four AddHingePoint calls that
 * follow. A failed check leaves its message in _validationMessages.
 */
using IxleTec.Models.LeicaDisto.Csv;
using Leica.Disto.Api;

namespace IxleTec.Models.LeicaDisto.CsvSingleSwing {
  public class RSwing2HingeNoStrike : LeicaCsvDoor {

    /// <summary>
    /// The indices below cover 0 to 12, each used by one point or hinge reading.
    /// </summary>
    public const int MEASURE_POINT_COUNT = 13;

    public const int X_POINT1_IDX = 0;
    public const int Y_POINT1_IDX = 0;

    /// <summary>
    /// Point 2 at 3 separates the hinge 2 readings (1, 2) from the hinge 1 readings (4, 5).
    /// </summary>
    public const int X_POINT2_IDX = 3;
    public const int Y_POINT2_IDX = 3;

    /// <summary>
    /// Point 3 takes x from 6 and y from 7, while point 5 takes x from 10 and y from 9.
    /// </summary>
    public const int X_POINT3_IDX = 6;
    public const int Y_POINT3_IDX = 7;

    public const int X_POINT4_IDX = 8;
    public const int Y_POINT4_IDX = 8;

    public const int X_POINT5_IDX = 10;
    public const int Y_POINT5_IDX = 9;

    public const int X_POINT6_IDX = 11;
    public const int Y_POINT6_IDX = 11;

    /// <summary>
    /// Points 6 and 7 are the last two readings, 11 and 12, back to back.
    /// </summary>
    public const int X_POINT7_IDX = 12;
    public const int Y_POINT7_IDX = 12;

    /// <summary>
    /// Each hinge lists its upper reading at the higher index, so hinge 1 is 5 over 4.
    /// </summary>
    public const int HINGE1_UPPER_IDX = 5;
    public const int HINGE1_LOWER_IDX = 4;

    public const int HINGE2_UPPER_IDX = 2;
    public const int HINGE2_LOWER_IDX = 1;

    public RSwing2HingeNoStrike(LeicaCsvMeasure measure)
      : base(measure) {

      // Returns early on a wrong count, skipping all point and hinge work.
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

    }

    public override bool IsValid() {
      bool isValid = true;

      if (!IsMeasurePointCountCorrect()) { isValid = false; }

      return isValid;
    }

    /// <summary>
    /// Count must be exactly 13; fewer or more append the message and return false, repeated on
    /// each failing call.
    /// </summary>
    private bool IsMeasurePointCountCorrect() {
      if (_leicaMeasure.MeasurePoints.Count == MEASURE_POINT_COUNT) {
        return true;
      }
      _validationMessages.Add("Measure point count must be 13.");
      return false;
    }
  }
}
