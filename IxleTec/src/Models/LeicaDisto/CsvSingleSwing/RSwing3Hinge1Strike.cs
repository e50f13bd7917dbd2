/*
 * Accepts a LeicaCsvMeasure only with exactly 16 measure points, then turns fixed indices into
 * seven points, three hinges and one strike point. The constructor calls the LeicaCsvDoor base,
 * then IsValid; only a passing measure reaches CalculatePoint1 to CalculatePoint7, the six
 * AddHingePoint calls and AddStrikePoint, in that order. Failure keeps the message in
 * _validationMessages.
 */
using IxleTec.Models.LeicaDisto.Csv;
using Leica.Disto.Api;

namespace IxleTec.Models.LeicaDisto.CsvSingleSwing {
  public class RSwing3Hinge1Strike : LeicaCsvDoor {

    /// <summary>
    /// Indices 0 to 15 are each used once by the constants below.
    /// </summary>
    public const int MEASURE_POINT_COUNT = 16;

    public const int X_POINT1_IDX = 0;
    public const int Y_POINT1_IDX = 0;

    /// <summary>
    /// Point 2 sits at 5, after the readings of hinges 3 and 2 (1 to 4) and before hinge 1 (6, 7).
    /// </summary>
    public const int X_POINT2_IDX = 5;
    public const int Y_POINT2_IDX = 5;

    /// <summary>
    /// Point 3 splits across 8 and 9; point 5 across 12 (x) and 11 (y).
    /// </summary>
    public const int X_POINT3_IDX = 8;
    public const int Y_POINT3_IDX = 9;

    public const int X_POINT4_IDX = 10;
    public const int Y_POINT4_IDX = 10;

    public const int X_POINT5_IDX = 12;
    public const int Y_POINT5_IDX = 11;

    public const int X_POINT6_IDX = 13;
    public const int Y_POINT6_IDX = 13;

    public const int X_POINT7_IDX = 15;
    public const int Y_POINT7_IDX = 15;

    /// <summary>
    /// The strike reading at 14 lies between point 6 (13) and point 7 (15).
    /// </summary>
    public const int STRIKE1_IDX = 14;

    /// <summary>
    /// Hinges are numbered from the highest index down: hinge 1 at 7/6, hinge 3 at 2/1, upper
    /// always above lower.
    /// </summary>
    public const int HINGE1_UPPER_IDX = 7;
    public const int HINGE1_LOWER_IDX = 6;

    public const int HINGE2_UPPER_IDX = 4;
    public const int HINGE2_LOWER_IDX = 3;

    public const int HINGE3_UPPER_IDX = 2;
    public const int HINGE3_LOWER_IDX = 1;

    public RSwing3Hinge1Strike(LeicaCsvMeasure measure)
      : base(measure) {

      // A failed count check returns here, before any point is computed.
      if (!IsValid()) { return; }

      CalculatePoint1(X_POINT1_IDX, Y_POINT1_IDX);
      CalculatePoint2(X_POINT2_IDX, Y_POINT2_IDX);
      CalculatePoint3(X_POINT3_IDX, Y_POINT3_IDX);
      CalculatePoint4(X_POINT4_IDX, Y_POINT4_IDX);
      CalculatePoint5(X_POINT5_IDX, Y_POINT5_IDX);
      CalculatePoint6(X_POINT6_IDX, Y_POINT6_IDX);
      CalculatePoint7(X_POINT7_IDX, Y_POINT7_IDX);

      // Labels run 1 to 6 across hinges, upper before lower, so hinge 3 (2/1) gets "5" and "6".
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

      if (!IsMeasurePointCountCorrect()) { isValid = false; }

      return isValid;
    }

    /// <summary>
    /// Passes only for exactly 16 readings; otherwise the message is appended once per failing call
    /// and false is returned.
    /// </summary>
    private bool IsMeasurePointCountCorrect() {
      if (_leicaMeasure.MeasurePoints.Count == MEASURE_POINT_COUNT) {
        return true;
      }
      _validationMessages.Add("Measure point count must be 16.");
      return false;
    }

  }
}
