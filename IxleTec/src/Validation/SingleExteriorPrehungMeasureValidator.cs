/*
 * Checks a single exterior prehung door against fixed sizes: a 79-inch slab length, one of four
 * slab widths, and a 44-inch lockset position when the boring is Standard or Deadbolt. Each failed
 * rule appends its own message and sets Error, so several failures are reported together in one
 * result.
 */
using IxleTec.Models;
using System;

namespace IxleTec.Validation
{
	internal class SingleExteriorPrehungMeasureValidator
	{
        internal ValidationResult Validate(Door door)
        {
            var result = new ValidationResult();
            if (door.SlabLength != 79.0)
            {
                result.ErrorMessage += "Exterior prehungs must be 79\" tall.\n\n";
                result.Type = ValidationResultType.Error;
            }

            // Exact double comparison: a width of 31.99 fails just like 33.
            if (door.SlabWidth != 30.0 && door.SlabWidth != 32.0 && door.SlabWidth != 34.0 && door.SlabWidth != 36.0)
            {
                result.ErrorMessage += "Exterior prehungs must be 30, 32, 34, or 36\" wide.\n\n";
                result.Type = ValidationResultType.Error;
            }

            if (door.LocksetBoring == "Standard" || door.LocksetBoring == "Deadbolt")
            {
                if (door.PocketLatchLocation != 44.0)
                {
                    result.ErrorMessage += "Exterior prehungs must have the lockset position at 44\" from top of door.\n\n";
                    result.Type = ValidationResultType.Error;
                }
            }

            return result;
        }
    }
}
