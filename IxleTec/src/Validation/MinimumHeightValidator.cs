/*
 * Rejects an opening height below the minimum the data layer stores for the door's style and
 * system. Families whose name contains "Signature" are exempt.
 */
using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec.Validation
{
    internal class MinimumHeightValidator
    {
        internal ValidationResult Validate(Door door, ValidationResult result, double heightToTest)
        {
            if (IsNonSignatureBelowMinHeight(door, heightToTest))
            {
                double minHeight = GetMinimumHeight(door);
                // The minimum is read from the data layer a second time here, once for the test
                // and once for the message.
                result.ErrorMessage += "The opening height of " + heightToTest + " from this measurement is shorter than the minimum height of " + (minHeight) + " for the " + door.Style + " style.\n\n";
                result.Type = ValidationResultType.Error;
            }
            return result;
        }

        private static bool IsNonSignatureBelowMinHeight(Door door, double heightToTest)
        {
            double minHeight = GetMinimumHeight(door);
            // Heights equal to the minimum pass. Signature families pass at any height.
            return heightToTest < minHeight && door.Family.Contains("Signature") == false;
        }

        private static double GetMinimumHeight(Door door)
        {
            return DataLayer.GetInstance().GetStyleMinHeight(door.StyleID, door.SystemID);
        }
    }
}
