/*
 * Adds an error when the door's slab width is exactly 0.
 */
using IxleTec.Models;

namespace IxleTec.Validation
{
    internal class NonZeroWidthValidator
    {
        internal ValidationResult Validate(Door door, ValidationResult result)
        {
            if (door.SlabWidth == 0)
                SetZeroWidthResult(result); return result;
        }

        private void SetZeroWidthResult(ValidationResult result)
        {
            result.ErrorMessage += "The opening has a width of 0, this measure cannot be completed.\n\n";
            result.Type = ValidationResultType.Error;
        }
    }
}
