/*
 * Asks the data layer whether the door's style has a lockset rail problem at its slab width. A
 * danger or warning match adds a warning message to the result. Both cases only ever raise a Valid
 * result to Warning and never create an error.
 */
using System;

using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec.Validation
{
	/// <summary>
	/// Summary description for DangerWidthValidator.
	/// </summary>
	internal class DangerWidthValidator
	{
        internal ValidationResult Validate(Door door, ValidationResult result)
		{
			// Both lookups run every time, but danger takes precedence. A door that matches both
			// gets only the "Likely" message.
			bool isDanger = IsStyleDanger(door);
			bool isWarning = IsStyleWarning(door);

			if (isDanger)
			{
				SetStyleDangerResult(door, result);
			}
            else if (isWarning)
            {
                SetStyleWarningResult(door, result);
            }
			return result;
		}

        private static void SetStyleWarningResult(Door door, ValidationResult result)
        {
            result.WarningMessage  += "Possible lockset issue with the rail size of the " + door.Style + " style.\n\n";
            // An existing Error or Override keeps its type. Only the message text is added.
            if (result.Type == ValidationResultType.Valid)
                result.Type = ValidationResultType.Warning;
        }

        private static void SetStyleDangerResult(Door door, ValidationResult result)
		{
            result.WarningMessage  += "Likely lockset issue with the rail size of the " + door.Style + " style.\n\n";
			if (result.Type == ValidationResultType.Valid)
				result.Type = ValidationResultType.Warning;
		}

        /// <summary>
        /// Marked protected virtual so a subclass can replace the data-layer lookup. A zero or
        /// negative width returns false without querying the data layer.
        /// </summary>
        protected virtual bool IsStyleWarning(Door door)
        {
            if (door.SlabWidth <= 0)
                return false;
            return DataLayer.GetInstance().IsStyleWarning(door.StyleID, door.SlabWidth);
        }

        /// <summary>
        /// Follows the same rule as IsStyleWarning. Non-positive widths never count as danger.
        /// </summary>
        protected virtual bool IsStyleDanger(Door door)
        {
            if (door.SlabWidth <= 0)
                return false;
            return DataLayer.GetInstance().IsStyleDanger(door.StyleID, door.SlabWidth);
        }    
    }
}
