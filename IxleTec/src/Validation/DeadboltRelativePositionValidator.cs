/*
 * Flags an error when the first two captured strike points are in the wrong order. The check runs
 * only when more than one strike point was captured. It compares the Y values of strike points 0
 * and 1 and adds an error when the first is lower than the second.
 */
using IxleTec.Models;

namespace IxleTec.Validation
{
    internal class DeadboltRelativePositionValidator
    {
        internal ValidationResult Validate(Door door, ValidationResult result)
        {
            PerformDeadboltMeasureOrderValidation(door, result);
            return result;
        }

        private static void PerformDeadboltMeasureOrderValidation(Door door, ValidationResult result)
        {
            // With zero or one strike point there is nothing to compare, so the result is returned
            // unchanged.
            if (IsDeadboltCheckNeeded(door))
                CheckAndSetErrorMessage(door, result);
        }

        private static bool IsDeadboltCheckNeeded(Door door)
        {
            return GetStrikeCount(door) > 1;
        }

        private static void CheckAndSetErrorMessage(Door door, ValidationResult result)
        {
            if (IsDeadboltMeasuredAfterLockset(door))
                SetResultErrorMessage(result);
        }

        private static void SetResultErrorMessage(ValidationResult result)
        {
            result.ErrorMessage += "The deadbolt position was measured after the lockset position.  Please remeasure.\n\n";
            result.Type = ValidationResultType.Error;
        }

        /// <summary>
        /// The comparison is strictly less-than. For example, Y values of 42 then 36 pass, 36 then
        /// 42 fail, and two equal values pass.
        /// </summary>
        private static bool IsDeadboltMeasuredAfterLockset(Door door)
        {
            return GetFirstStrikePointY(door) < GetSecondStrikePointY(door);
        }

        private static double GetSecondStrikePointY(Door door)
        {
            // Only the first two strike points are compared. Any further points are ignored.
            return door.Measurements.GetStrikePoint(1).Y;
        }

        private static double GetFirstStrikePointY(Door door)
        {
            return door.Measurements.GetStrikePoint(0).Y;
        }

        private static int GetStrikeCount(Door door)
        {
            return door.Measurements.StrikePointCount;
        }
    }
}
