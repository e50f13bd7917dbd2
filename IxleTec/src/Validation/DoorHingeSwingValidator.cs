/*
 * Compares the X position of the first captured hinge point with a fixed delimiter of 5. It
 * reports an error when the hinge sits on the side that does not match the selected swing. The
 * left-swing test runs first, and the right-swing test runs only when the left one passes, so at
 * most one error is added.
 */
using IxleTec.Models;

namespace IxleTec.Validation
{
    internal class DoorHingeSwingValidator
    {
        /// <summary>
        /// The X value that separates the two hinge sides. A hinge at exactly 5 counts as neither
        /// side, so it passes for both swings.
        /// </summary>
        private const double HINGE_X_DELIMITER = 5;

        internal ValidationResult Validate(Door door, ValidationResult result)
        {
            // When no hinge points were captured, GetHingePoint(0) is never reached and the result
            // is returned unchanged.
            if (door.Measurements.HingePointCount > 0)
            {
                if (IsLeftSwingInvalid(door))
                    SetLeftSwingInvalidResult(result);
                else if (IsRightSwingInvalid(door))
                    SetRightSwingInvalidResult(result);
            }        
            return result;
        }

        private static double GetXPosition(Door door)
        {
            return door.Measurements.GetHingePoint(0).X;
        }

        private static void SetRightSwingInvalidResult(ValidationResult result)
        {
            result.ErrorMessage += "Hinges in left-swing door locations when right-swing was selected.\n\n";
            result.Type = ValidationResultType.Error;
        }

        private static void SetLeftSwingInvalidResult(ValidationResult result)
        {
            result.ErrorMessage += "Hinges in right-swing door locations when left-swing was selected.\n\n";
            result.Type = ValidationResultType.Error;
        }

        private static bool IsRightSwingInvalid(Door door)
        {
            double xPosition = GetXPosition(door);
            // A null Swing skips the check. Swing is compared with "Right" and "Left" by exact,
            // case-sensitive string equality.
            return IsSwingNotNull(door) && IsRightSwing(door) && IsHingeOnNonOriginSide(xPosition);
        }

        private static bool IsHingeOnNonOriginSide(double xPosition)
        {
            // For example, a first hinge at X = 30 with a right swing selected adds the
            // left-swing-locations error.
            return xPosition > HINGE_X_DELIMITER;
        }

        private static bool IsRightSwing(Door door)
        {
            return door.Swing == "Right";
        }

        private static bool IsSwingNotNull(Door door)
        {
            return door.Swing != null;
        }

        private static bool IsLeftSwingInvalid(Door door)
        {
            double xPosition = GetXPosition(door);
            return IsSwingNotNull(door) && IsLeftSwing(door) && IsHingeOnOriginSide(xPosition);
        }

        private static bool IsHingeOnOriginSide(double xPosition)
        {
            // For example, a first hinge at X = 2 with a left swing selected adds the
            // right-swing-locations error.
            return xPosition < HINGE_X_DELIMITER;
        }

        private static bool IsLeftSwing(Door door)
        {
            return door.Swing == "Left";
        }
    }
}
