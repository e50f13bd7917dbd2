/*
 * Runs the checks for a pocket door, using its current slab length as the height to test. While
 * the checks run, SlabLength is temporarily replaced with the closest stocked length, and it is
 * restored at the end. The checks run in order: minimum height, non-zero width, slab height, then
 * slab width, which is skipped once any error exists.
 */
using IxleTec.Models;

namespace IxleTec.Validation
{
	/// <summary>
	/// Summary description for PocketDoorMeasureValidator.
	/// </summary>
    public class PocketDoorMeasureValidator
    {
        #region Sizing

        public ValidationResult Validate(Door door)
        {
            ValidationResult result = new ValidationResult();

            //grab the height

            double heightToTest = door.SlabLength;
            // Saved so the door's own length can be put back after the checks, whatever they find.
            double startingLength = door.SlabLength;
            ClosestSlabLengthData lengthData = GetClosestSlabLength(door, heightToTest);
            // While the checks run, SlabLength holds the closest length, or 0 when none fits.
            door.SlabLength = lengthData.Length;

            //-------------------------------------------------------->>
            //Validate whether door can be made precisely to the measured opening height
            result = PerformMinimumHeightValidation(door, result, heightToTest);
            result = PerformNonzeroWidthValidation(door, result);
            // Height is still tested against the original slab length, not the substituted one.
            result = PerformSlabHeightValidation(door, result, heightToTest);
            result = PerformSlabWidthValidation(door, result);
            // SlabLength is restored here, so callers see the door's length unchanged by
            // validation.
            door.SlabLength = startingLength;
            return result;
        }

        private static ValidationResult PerformSlabWidthValidation(Door door, ValidationResult result)
        {
            // Width is checked only while no error exists. A warning or override still lets it
            // run.
            if (result.Type != ValidationResultType.Error)
            {
                double widthToTest = door.SlabWidth;
                SlabWidthValidator widthValidator = new SlabWidthValidator(door);
                result = widthValidator.Validate(result, widthToTest);
            }
            return result;
        }

        private static ValidationResult PerformSlabHeightValidation(Door door, ValidationResult result, double heightToTest)
        {
            SlabHeightValidator slabValidator = new SlabHeightValidator(door);
            result = slabValidator.Validate(result, heightToTest);
            return result;
        }

        private static ValidationResult PerformNonzeroWidthValidation(Door door, ValidationResult result)
        {
            NonZeroWidthValidator validator = new NonZeroWidthValidator();
            result = validator.Validate(door, result);
            return result;
        }

        private static ValidationResult PerformMinimumHeightValidation(Door door, ValidationResult result, double heightToTest)
        {
            MinimumHeightValidator minimumHeightValidator = new MinimumHeightValidator();
            result = minimumHeightValidator.Validate(door, result, heightToTest);
            return result;
        }

        private static ClosestSlabLengthData GetClosestSlabLength(Door door, double heightToTest)
        {
            return door.Measurements.GetClosestSlabLength(heightToTest, door);
        }
        #endregion
    }
}
