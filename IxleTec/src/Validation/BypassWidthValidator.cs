/*
 * Looks up the closest bypass slab layout for the door's width and turns the outcome into warnings
 * or errors. When a layout is found, the chosen overlap and per-door width are stored on the door.
 */
using System;
using IxleTec.Models;

namespace IxleTec.Validation
{
    internal class BypassWidthValidator
    {
        internal ValidationResult Validate(Door door, ValidationResult result)
        {
            // Takes the warning flag, overlap, door width and actual door width from this lookup.
            ClosestBypassSlabWidthData widthData = door.Measurements.GetClosestBypassSlabWidth(door.SlabWidth, door);
            bool warning = widthData.IsWarning;
            double overlap = widthData.Overlap;
            double doorWidth = widthData.DoorWidth;
            double actualDoorWidth = widthData.ActualDoorWidth;

            //create the warning message
            if (warning)
            {
                result.WarningMessage += "To work with the " + door.Style + " style, this bypass is using a non-optimal overlap of " + overlap + "\".\n\n";

                // A non-optimal overlap raises the result only from Valid to Warning. An existing
                // Error or Override is kept as it is.
                if (result.Type == ValidationResultType.Valid)
                    result.Type = ValidationResultType.Warning;
            }

            //check for no possible solution
            if (doorWidth == 0)
            {
                // A zero door width means no layout fits. The warning above may still have been
                // added in that case.
                result.ErrorMessage += "This measurement is outside of the width or height sizing tolerances for the " + door.Style + " style.\n\n";
                result.Type = ValidationResultType.Error;
            }
            else
            {
                // The overlap and per-door width are written only when a layout exists, so a
                // failed lookup leaves the door's earlier values in place.
                door.BypassOverlap = overlap;
                door.BypassPerDoorWidth = actualDoorWidth;
            }

            return result;
        }
    }
}
