/*
 * Runs the single swing measure checks in a fixed order, feeding each step the ValidationResult
 * returned by the one before and using helpers from AbstractSwingDoorValidator. Before testing it
 * may recompute door.Shorten, then stores the rectangular width and length on the door.
 * ValidationResultHandler calls the public GetWidthToTest again after handling the result.
 */
using System.Windows.Forms;
using IxleTec.Models;
using IxleTec.Persistence;
using LoreSoft;

namespace IxleTec.Validation
{
    public class SingleSwingMeasureValidator : AbstractSwingDoorValidator
    {
        public ValidationResult Validate(Door door, bool isShortDoor)
        {
            var result = new ValidationResult();

            result = PerformBasicValidation(door, result);

            result = PerformHingeValidation(door, result);

            // Runs before the height is computed and tested, so any new Shorten value is already
            // in place.
            CalculateMinimumShorten(door);

            // Both are stored on the door so they match the values tested below.
            door.RectangularWidth = GetWidthToTest(door);
            door.RectangularLength = GetHeightToTest(door);

            var lengthToTest = GetHeightToTest(door);
            var widthToTest = GetWidthToTest(door);

            result = PerformMinimumHeightValidation(door, result, lengthToTest);
            result = PerformSlabHeightValidation(door, result, lengthToTest);
            result = PerformSlabWidthValidation(door, isShortDoor, result, widthToTest);
            result = PerformDeadboltValidations(door, result);
            result = PerformDoorSwingValidation(door, result);
            result = PerformNominalSizeValidation(door, result);

            return result;
        }

        private ValidationResult PerformNominalSizeValidation(Door door, ValidationResult result)
        {
            var validator = new NominalSizeValidator(door);
            result = validator.Validate(result);
            return result;
        }

        private static ValidationResult PerformDoorSwingValidation(Door door, ValidationResult result)
        {
            var validator = new DoorHingeSwingValidator();
            result = validator.Validate(door, result);
            return result;
        }

        private static ValidationResult PerformDeadboltValidations(Door door, ValidationResult result)
        {
            // Relative deadbolt position is checked only when more than one strike point was
            // measured.
            if (door.Measurements.StrikePointCount > 1)
            {
                var validator = new DeadboltRelativePositionValidator();
                result = validator.Validate(door, result);
            }

            return result;
        }

        /// <summary>
        /// Slab width is the jamb width less 3/16 inch of total side reveal; for example, a 32.1875
        /// jamb tests 32.0.
        /// </summary>
        public static double GetWidthToTest(IxleTec.Models.Door door)
        {
            double jambWidth = GetJambWidth(door);
            return jambWidth - .1875;
        }

        private static double GetJambWidth(IxleTec.Models.Door door)
        {
            return door.Measurements.GetJambWidth(door.System);
        }

        private void CalculateMinimumShorten(Door door)
        {
            // Only when UseMinShorten is set; otherwise the existing Shorten is kept.
            if (door.UseMinShorten)
            {
                double jambLength = GetJambLength(door);
                var calculator = new MinimumShortenCalculator();
                door.Shorten = calculator.Calculate(door, jambLength);
            }
        }

        private static double GetJambLength(Door door)
        {
            return door.Measurements.GetJambLength(door.System, 0);
        }
    }
}
