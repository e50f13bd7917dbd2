/*
 * Checks that the number of captured hinge points matches the expected count for single and double
 * swing systems. Any other system leaves the result untouched.
 */
using IxleTec.Models;

namespace IxleTec.Validation
{
    internal class HingeValidator
    {
        internal ValidationResult Validate(Door door, ValidationResult result)
        {
            if (door.System == "Single Swing")
            {
                // Two points are expected per hinge. For example, 3 hinges per door needs 6
                // points.
                if (door.Measurements.HingePointCount != door.HingesPerDoor * 2)
                {
                    result.ErrorMessage += "One or more hinge points was not captured successfully, please remeasure.\n\n";
                    result.Type = ValidationResultType.Error;
                }
            }
            else if (door.System == "Double Swing")
            {
                // Two leaves with two points per hinge each. For example, 3 hinges per door needs
                // 12 points.
                if (door.Measurements.HingePointCount != door.HingesPerDoor * 2 * 2)
                {
                    result.ErrorMessage += "One or more hinge points was not captured successfully, please remeasure.\n\n";
                    result.Type = ValidationResultType.Error;
                }
            }
            return result;
        }
    }
}
