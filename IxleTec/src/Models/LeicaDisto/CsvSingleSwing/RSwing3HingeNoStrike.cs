/*
 * Accepts a LeicaCsvMeasure only when it holds exactly 15 measure points, then maps fixed indices
 * onto seven calculated points and three hinges. The constructor passes the measure to the
 * LeicaCsvDoor base, calls IsValid, and only then runs CalculatePoint1 to CalculatePoint7 followed
 * by six AddHingePoint calls. A failing measure keeps only its validation message.
 */
using IxleTec.Models.LeicaDisto.Csv;
using Leica.Disto.Api;

namespace IxleTec.Models.LeicaDisto.CsvSingleSwing {
  public class RSwing3HingeNoStrike : LeicaCsvDoor {

    /// <summary>
    /// The constants below use each index from 0 to 14 exactly once.
    /// </summary>
    public const int MEASURE_POINT_COUNT = 15;

    public const int X_POINT1_IDX = 0;
    public const int Y_POINT1_IDX = 0;

    /// <summary>
    /// Point 2 at 5 follows the readings of hinges 3 and 2 and precedes hinge 1.
    /// </summary>
    public const int X_POINT2_IDX = 5;
    public const int Y_POINT2_IDX = 5;

    /// <summary>
    /// Point 3 reads x from 8 and y from 9; point 5 reads x from 12 and y from 11.
    /// </summary>
    public const int X_POINT3_IDX = 8;
    public const int Y_POINT3_IDX = 9;

    public const int X_POINT4_IDX = 10;
    public const int Y_POINT4_IDX = 10;

    public const int X_POINT5_IDX = 12;
    public const int Y_POINT5_IDX = 11;

    public const int X_POINT6_IDX = 13;
    public const int Y_POINT6_IDX = 13;

    /// <summary>
    /// Points 6 and 7 are the last two readings, 13 and 14.
    /// </summary>
    public const int X_POINT7_IDX = 14;
    public const int Y_POINT7_IDX = 14;


    /// <summary>
    /// Upper readings sit above lower ones, and hinge numbering runs down the indices: 7/6, 4/3,
    /// 2/1.
    /// </summary>
    public const int HINGE1_UPPER_IDX = 7;
    public const int HINGE1_LOWER_IDX = 6;

    public const int HINGE2_UPPER_IDX = 4;
    public const int HINGE2_LOWER_IDX = 3;

    public const int HINGE3_UPPER_IDX = 2;
    public const int HINGE3_LOWER_IDX = 1;

    public RSwing3HingeNoStrike(LeicaCsvMeasure measure)
      : base(measure) {

      // Returns before any point is calculated when the count is wrong.
      if (!IsValid()) { return; }

      CalculatePoint1(X_POINT1_IDX, Y_POINT1_IDX);
      CalculatePoint2(X_POINT2_IDX, Y_POINT2_IDX);
      CalculatePoint3(X_POINT3_IDX, Y_POINT3_IDX);
      CalculatePoint4(X_POINT4_IDX, Y_POINT4_IDX);
      CalculatePoint5(X_POINT5_IDX, Y_POINT5_IDX);
      CalculatePoint6(X_POINT6_IDX, Y_POINT6_IDX);
      CalculatePoint7(X_POINT7_IDX, Y_POINT7_IDX);

      // Labels count from 1 to 6, upper then lower per hinge: hinge 2 (4/3) gets "3" and "4".
      AddHingePoint("1", HINGE1_UPPER_IDX);
      AddHingePoint("2", HINGE1_LOWER_IDX);
      AddHingePoint("3", HINGE2_UPPER_IDX);
      AddHingePoint("4", HINGE2_LOWER_IDX);
      AddHingePoint("5", HINGE3_UPPER_IDX);
      AddHingePoint("6", HINGE3_LOWER_IDX);

    }

    public override bool IsValid() {
      bool isValid = true;

      if (!IsMeasurePointCountCorrect()) { isValid = false; }

      return isValid;
    }

    /// <summary>
    /// Count must be exactly 15; any other count appends the message and returns false each time.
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
