/*
 * Checks that wood stile-and-rail bi-fold doors use one of the fixed opening widths allowed for
 * their system. Any error is appended to the shared result.
 */
using System;

using IxleTec;
using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec.Validation
{
	/// <summary>
	/// Summary description for BifoldStileAndRailWidthValidator.
	/// </summary>
	internal class BifoldStileAndRailWidthValidator
	{
        /// <summary>
        /// Only wood families with a single or double bi-fold system are checked. Every other door
        /// comes back with the result untouched.
        /// </summary>
        internal ValidationResult Validate(Door door, ValidationResult result)
		{
            // The family match is a case-sensitive substring test, so any family name that
            // contains "Wood" qualifies.
            if (door.Family != null && door.Family.Contains("Wood"))
            {
                DoorSystem system = new DoorSystem(door.System);
                // The null check on System comes after the DoorSystem is built, so the type
                // comparison runs only for a non-null system.
                if (door.System != null && system.Type == DoorSystemType.DoubleBifold)
                {
                    //check to make sure the width is an expected value
                    if (door.SlabWidth != 48 && door.SlabWidth != 60 && door.SlabWidth != 72)
                    {
                        // The message is appended and the type is forced to Error, whatever
                        // severity came before.
                        result.ErrorMessage += "Double Bi-Fold stile & rail openings must be 48, 60, or 72 inches wide.\n\n";
                        result.Type = ValidationResultType.Error;
                    }
                }
                else if (door.System != null && system.Type == DoorSystemType.SingleBifold)
                {
                    // The width must equal one of the three values exactly. For example, 30
                    // passes, but 30.5 or 31 adds the error.
                    if (door.SlabWidth != 24 && door.SlabWidth != 30 && door.SlabWidth != 36)
                    {
                        result.ErrorMessage += "Single Bi-Fold stile & rail openings must be 24, 30, or 36 inches wide.\n\n";
                        result.Type = ValidationResultType.Error;
                    }
                }
            }
			return result;
		}
	}
}
