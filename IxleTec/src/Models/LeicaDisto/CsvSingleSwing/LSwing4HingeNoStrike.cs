/*
 * Requires a LeicaCsvMeasure of exactly 17 measure points and turns fixed indices into seven
 * calculated points and four hinges. The LeicaCsvDoor base constructor runs first with the
 * measure; IsValid then gates every later step, so CalculatePoint1 to CalculatePoint7 and the
 * eight AddHingePoint calls run only on a valid measure. A failed check leaves its message in
 * _validationMessages.
 */
using IxleTec.Models.LeicaDisto.Csv;
using Leica.Disto.Api;

namespace IxleTec.Models.LeicaDisto.CsvSingleSwing {
  public class LSwing4HingeNoStrike : LeicaCsvDoor {

    /// <summary>
    /// Constants below cover every index from 0 to 16, each belonging to a single point.
    /// </summary>
    public const int MEASURE_POINT_COUNT = 17;

    public const int X_POINT1_IDX = 0;
    public const int Y_POINT1_IDX = 0;

    public const int X_POINT2_IDX = 1;
    public const int Y_POINT2_IDX = 1;

    /// <summary>
    /// Point 3 takes x from 2 and y from 3; point 5 takes x from 6 and y from 5.
    /// </summary>
    public const int X_POINT3_IDX = 2;
    public const int Y_POINT3_IDX = 3;
    
    public const int X_POINT4_IDX = 4;
    public const int Y_POINT4_IDX = 4;
    
    public const int X_POINT5_IDX = 6;
    public const int Y_POINT5_IDX = 5;
    
    /// <summary>
    /// Point 6 sits at 11, after hinges 1 and 2, and point 7 at 16 is the final reading.
    /// </summary>
    public const int X_POINT6_IDX = 11;
    public const int Y_POINT6_IDX = 11;
    
    public const int X_POINT7_IDX = 16;
    public const int Y_POINT7_IDX = 16;

    /// <summary>
    /// Hinges 1 and 2 occupy 7 to 10 back to back between points 5 and 6; hinges 3 and 4 occupy 12
    /// to 15 between points 6 and 7, each as upper then lower.
    /// </summary>
    public const int HINGE1_UPPER_IDX = 7;
    public const int HINGE1_LOWER_IDX = 8;
    
    public const int HINGE2_UPPER_IDX = 9;
    public const int HINGE2_LOWER_IDX = 10;
    
    public const int HINGE3_UPPER_IDX = 12;
    public const int HINGE3_LOWER_IDX = 13;
    
    public const int HINGE4_UPPER_IDX = 14;
    public const int HINGE4_LOWER_IDX = 15;
    

    public LSwing4HingeNoStrike(LeicaCsvMeasure measure)
      : base(measure) {

      // A wrong count stops construction here, so no point or hinge is added.
      if (!IsValid()) { return; }

      CalculatePoint1(X_POINT1_IDX, Y_POINT1_IDX);
      CalculatePoint2(X_POINT2_IDX, Y_POINT2_IDX);
      CalculatePoint3(X_POINT3_IDX,Y_POINT3_IDX);
      CalculatePoint4(X_POINT4_IDX, Y_POINT4_IDX);
      CalculatePoint5(X_POINT5_IDX, Y_POINT5_IDX);
      CalculatePoint6(X_POINT6_IDX,Y_POINT6_IDX);
      CalculatePoint7(X_POINT7_IDX, Y_POINT7_IDX);


      // Labels continue from 1 to 8: hinge n gets 2n-1 for its upper and 2n for its lower reading,
      // e.g. hinge 4 gets "7" and "8".
      AddHingePoint("1", HINGE1_UPPER_IDX);
      AddHingePoint("2", HINGE1_LOWER_IDX);
      AddHingePoint("3", HINGE2_UPPER_IDX);
      AddHingePoint("4", HINGE2_LOWER_IDX);
      AddHingePoint("5", HINGE3_UPPER_IDX);
      AddHingePoint("6", HINGE3_LOWER_IDX);
      AddHingePoint("7", HINGE4_UPPER_IDX);
      AddHingePoint("8", HINGE4_LOWER_IDX);

    }

    public override bool IsValid() {
      bool isValid = true;

      if (!IsMeasurePointCountCorrect()) { isValid = false; }

      return isValid;
    }

    /// <summary>
    /// Passes only when Count is exactly 17; otherwise it appends the message and returns false,
    /// repeating the message on each failing call.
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
