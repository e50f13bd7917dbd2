/*
 * Requires exactly 15 measure points in a LeicaCsvMeasure and maps fixed indices onto seven
 * points, two hinges and two strike points. After the LeicaCsvDoor base constructor, IsValid
 * decides whether CalculatePoint1 to CalculatePoint7, the four AddHingePoint calls and the two
 * AddStrikePoint calls run, in that order. An invalid measure keeps only the validation message.
 */
using IxleTec.Models.LeicaDisto.Csv;
using Leica.Disto.Api;

namespace IxleTec.Models.LeicaDisto.CsvSingleSwing {
  public class RSwing2Hinge2Strike : LeicaCsvDoor {

    /// <summary>
    /// Every index from 0 to 14 is used below by exactly one point, hinge reading or strike.
    /// </summary>
    public const int MEASURE_POINT_COUNT = 15;

    public const int X_POINT1_IDX = 0;
    public const int Y_POINT1_IDX = 0;

    public const int X_POINT2_IDX = 3;
    public const int Y_POINT2_IDX = 3;

    /// <summary>
    /// Point 3 reads x from 6 and y from 7; point 5 reverses order, x from 10 and y from 9.
    /// </summary>
    public const int X_POINT3_IDX = 6;
    public const int Y_POINT3_IDX = 7;

    public const int X_POINT4_IDX = 8;
    public const int Y_POINT4_IDX = 8;

    public const int X_POINT5_IDX = 10;
    public const int Y_POINT5_IDX = 9;

    /// <summary>
    /// Point 6 moves to 12 and point 7 to 14 because strike 1 at 11 precedes point 6 and strike 2
    /// at 13 sits between them.
    /// </summary>
    public const int X_POINT6_IDX = 12;
    public const int Y_POINT6_IDX = 12;

    public const int X_POINT7_IDX = 14;
    public const int Y_POINT7_IDX = 14;

    public const int STRIKE1_IDX = 11;

    public const int STRIKE2_IDX = 13;

    /// <summary>
    /// Upper readings have the higher index; hinge 1 (5/4) lies between points 2 and 3, hinge 2
    /// (2/1) between points 1 and 2.
    /// </summary>
    public const int HINGE1_UPPER_IDX = 5;
    public const int HINGE1_LOWER_IDX = 4;

    public const int HINGE2_UPPER_IDX = 2;
    public const int HINGE2_LOWER_IDX = 1;

    public RSwing2Hinge2Strike(LeicaCsvMeasure measure)
      : base(measure) {

      // Stops before any calculation when the count is wrong.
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

      // Strikes are labelled in index order, "1" for 11 and "2" for 13.
      AddStrikePoint("1", STRIKE1_IDX);
      AddStrikePoint("2", STRIKE2_IDX);

    }

    public override bool IsValid() {
      bool isValid = true;

      if (!IsMeasurePointCountCorrect()) { isValid = false; }

      return isValid;
    }

    /// <summary>
    /// Exactly 15 readings pass; any other count appends the message and returns false each time it
    /// is called.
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
