/*
 * Limits how much a door may be shortened, based on the closet opening height. Openings of 80 or
 * more allow 0.875. Shorter openings allow 0.875 plus the shortfall below 80.
 */
using IxleTec.Models;

namespace IxleTec.Validation
{
    internal class DoorUndercutValidator
    {
        private const double STANDARD_HEIGHT = 80;

        internal ValidationResult Validate(Door door, ValidationResult result)
        {
            if (door.ClosetOpeningHeight >= STANDARD_HEIGHT)
            {
                if (door.Shorten > .875)
                {
                    result.ErrorMessage += "The undercut for this door height must be .875 or less.\n\n";
                    result.Type = ValidationResultType.Error;
                }
            }
            else
            {
                // Worked example: an opening of 78 gives 0.875 + (80 − 78) = 2.875, so a Shorten
                // of 3 fails and 2.5 passes.
                double maxUndercut = 0.875 + (STANDARD_HEIGHT - door.ClosetOpeningHeight);

                if (door.Shorten > maxUndercut)
                {
                    // The limit is written into the message as a plain double, so it may show many
                    // decimal places.
                    result.ErrorMessage += "The undercut for this door height be " + maxUndercut + " or less.\n\n";
                    result.Type = ValidationResultType.Error;
                }
            }

            return result;
        }
    }
}
