/*
 * Requires a LeicaCsvMeasure of exactly 20 measure points, then builds seven points, five hinges
 * and one strike point from fixed indices. The constructor passes the measure to the LeicaCsvDoor
 * base, calls IsValid, and on success runs CalculatePoint1 to CalculatePoint7, ten AddHingePoint
 * calls and one AddStrikePoint call, in that order. On failure nothing is calculated and the
 * reason stays in _validationMessages.
 */
using IxleTec.Models.LeicaDisto.Csv;
using Leica.Disto.Api;

namespace IxleTec.Models.LeicaDisto.CsvSingleSwing {
  public class RSwing5Hinge1Strike : LeicaCsvDoor {

    /// <summary>
    /// Indices 0 to 19 are each claimed by exactly one constant below.
    /// </summary>
    public const int MEASURE_POINT_COUNT = 20;

    public const int X_POINT1_IDX = 0;
    public const int Y_POINT1_IDX = 0;

    /// <summary>
    /// Point 2 at 7 follows hinges 5, 4 and 3 (indices 1 to 6) and precedes hinges 2 and 1 (8 to
    /// 11).
    /// </summary>
    public const int X_POINT2_IDX = 7;
    public const int Y_POINT2_IDX = 7;

    /// <summary>
    /// Point 3 splits across 12 and 13; point 5 across 16 (x) and 15 (y).
    /// </summary>
    public const int X_POINT3_IDX = 12;
    public const int Y_POINT3_IDX = 13;

    public const int X_POINT4_IDX = 14;
    public const int Y_POINT4_IDX = 14;

    public const int X_POINT5_IDX = 16;
    public const int Y_POINT5_IDX = 15;

    public const int X_POINT6_IDX = 17;
    public const int Y_POINT6_IDX = 17;

    public const int X_POINT7_IDX = 19;
    public const int Y_POINT7_IDX = 19;

    /// <summary>
    /// The strike at 18 lies between point 6 (17) and point 7 (19).
    /// </summary>
    public const int STRIKE1_IDX = 18;

    /// <summary>
    /// Hinge numbering runs down the indices from 11/10 for hinge 1 to 2/1 for hinge 5, with each
    /// upper reading one above its lower.
    /// </summary>
    public const int HINGE1_UPPER_IDX = 11;
    public const int HINGE1_LOWER_IDX = 10;

    public const int HINGE2_UPPER_IDX = 9;
    public const int HINGE2_LOWER_IDX = 8;

    public const int HINGE3_UPPER_IDX = 6;
    public const int HINGE3_LOWER_IDX = 5;

    public const int HINGE4_UPPER_IDX = 4;
    public const int HINGE4_LOWER_IDX = 3;

    public const int HINGE5_UPPER_IDX = 2;
    public const int HINGE5_LOWER_IDX = 1;

    public RSwing5Hinge1Strike(LeicaCsvMeasure measure)
      : base(measure) {

      // A wrong count returns here, before any point, hinge or strike is added.
      if (!IsValid()) { return; }

      CalculatePoint1(X_POINT1_IDX, Y_POINT1_IDX);
      CalculatePoint2(X_POINT2_IDX, Y_POINT2_IDX);
      CalculatePoint3(X_POINT3_IDX, Y_POINT3_IDX);
      CalculatePoint4(X_POINT4_IDX, Y_POINT4_IDX);
      CalculatePoint5(X_POINT5_IDX, Y_POINT5_IDX);
      CalculatePoint6(X_POINT6_IDX, Y_POINT6_IDX);
      CalculatePoint7(X_POINT7_IDX, Y_POINT7_IDX);

      // Labels run 1 to 10: hinge n gets 2n-1 for upper and 2n for lower, so hinge 5 (2/1) gets
      // "9" and "10".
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

      // The single strike is added last, labelled "1".
      AddStrikePoint("1", STRIKE1_IDX);
    }

    public override bool IsValid() {
      bool isValid = true;

      if (!IsMeasurePointCountCorrect()) { isValid = false; }

      return isValid;
    }

    /// <summary>
    /// Passes only for exactly 20 readings; otherwise the message is appended on each failing call
    /// and false is returned.
    /// </summary>
    private bool IsMeasurePointCountCorrect() {
      if (_leicaMeasure.MeasurePoints.Count == MEASURE_POINT_COUNT) {
        return true;
      }
      _validationMessages.Add("Measure point count must be 20.");
      return false;
    }

  }
}
