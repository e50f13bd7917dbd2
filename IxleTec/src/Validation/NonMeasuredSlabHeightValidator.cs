/*
 * Looks up the closest stocked slab length for a height and stores it on the door as
 * ClosestSlabLength. Callers later copy that value into SlabLength. When nothing fits, a family
 * named exactly "Signature" gets an Override with a warning, and any other family gets an error.
 * Separately, when the chosen slab is taller than the starting length and above 80, it notes that
 * the slab grew.
 */
using IxleTec.Models;
using System;

namespace IxleTec.Validation
{
    internal class NonMeasuredSlabHeightValidator
    {
        internal ValidationResult Validate(Door door, ValidationResult result, double heightToTest, double startingLength)
        {
            ClosestSlabLengthData lengthData = door.Measurements.GetClosestSlabLength(heightToTest, door);

            // This write to the door is a side effect that callers depend on. It can be 0 when no
            // slab fits.
            door.ClosestSlabLength = lengthData.Length;
            double smallerLength = lengthData.SmallerLength;

            //If no acceptable height can be found, throw error
            if (door.ClosestSlabLength == 0 && result.Type != ValidationResultType.Error && heightToTest > smallerLength && smallerLength == 0)
            {
                // This is an exact string comparison, unlike the substring tests on Family used
                // elsewhere.
                if (door.Family == "Signature")
                {
                    if (result.Type != ValidationResultType.Error)
                    {
                        //Add warning
                        string warning = "The opening height of " + heightToTest + " of this measurement is shorter that what a full size " +
                            door.Style + " can be trimmed down to.  If this is intended to be a short door, please note what part of " +
                            "a larger slab you want this cut from (for example: \"top panel of 8/0 Continental\").";

                        // Appended without the trailing blank lines the other messages carry.
                        result.WarningMessage += warning;
                        // Override lets the caller ask the user instead of stopping outright.
                        result.Type = ValidationResultType.Override;
                    }

                }
                else
                {
                    result.ErrorMessage += "The opening height of " + heightToTest + " from this measurement is a height that is not compatible with the " +
                        door.Style + " style.\n\n";
                    result.Type = ValidationResultType.Error;
                }
            }

            // Worked example: a starting length of 80 and a closest slab of 84 reaches the notice.
            // A closest slab of 80 from a start of 79 does not, because it is not above 80.
            if (door.ClosestSlabLength > startingLength)
            {
                if (door.ClosestSlabLength > 80)
                {
                    // On an existing Error or Warning only the general Message is set, so the type
                    // stays as it was.
                    if (result.Type == ValidationResultType.Error || result.Type == ValidationResultType.Warning)
                        result.Message = "The slab height of this door has increased in size due to the opening measurement (and floor reveal if applicable).";
                    else
                    {
                        // Any other type, including Override, becomes Warning, and WarningMessage
                        // is replaced rather than appended.
                        result.Type = ValidationResultType.Warning;
                        result.WarningMessage = "The slab height of this door has increased in size due to the opening measurement (and floor reveal if applicable).";
                    }
                }
            }
            return result;
        }
    }
}
