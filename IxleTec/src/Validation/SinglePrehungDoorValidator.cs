/*
 * Validates a single prehung door, interior or fire, in two stages. Height is checked first, using
 * the closet door height less the shorten amount. Then come slab width, danger width, nonzero
 * width and a nominal-size notice. Each step receives the running ValidationResult and returns the
 * one to pass on. Any height outcome other than Success, including an Override that proposes a
 * shorter slab, is turned into an Error, and the width stage is skipped.
 */
using IxleTec.Models;
using System;
using System.Windows.Forms;

namespace IxleTec.Validation
{
    public class SinglePrehungDoorValidator
    {
        public ValidationResult Validate(Door door)
        {
            var result = new ValidationResult();
            // Example: a closet door height of 80.0 with Shorten 0.5 tests 79.5.
            double heightToTest = door.ClosetDoorHeight - door.Shorten;
            double widthToTest = door.SlabWidth;

            result = PerformMinimumHeightValidation(door, result, heightToTest);
            result = PerformSlabHeightValidation(door, result, heightToTest);

            // Promoting to Error means the handler shows a failure dialog instead of offering an
            // override.
            if (result.Type != ValidationResultType.Success)
            {
                result.Type = ValidationResultType.Error;
            }

            if (result.Type == ValidationResultType.Success)
            {
                result = PerformSlabWidthValidation(door, result, widthToTest);
                result = PerformDangerWidthValidation(door, result);
                result = PerformNonzeroWidthValidation(door, result);
                result = PerformNominalSizeValidation(door, result);
            }

            return result;
        }

        private ValidationResult PerformNominalSizeValidation(Door door, ValidationResult result)
        {
            // Only informs the user through a message box when the opening height exceeds 80; the
            // result passes through unchanged.
            if (door.ClosetOpeningHeight > 80.0)
            {
                MessageBox.Show("The height of the door is greater than 80 inches. This will increase lead times and price.", "Special Order Door", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return result;
        }

        private ValidationResult PerformNonzeroWidthValidation(Door door, ValidationResult result)
        {
            var validator = new NonZeroWidthValidator();
            result = validator.Validate(door, result);
            return result;
        }

        private ValidationResult PerformDangerWidthValidation(Door door, ValidationResult result)
        {
            var validator = new DangerWidthValidator();
            result = validator.Validate(door, result);
            return result;
        }

        private ValidationResult PerformSlabWidthValidation(Door door, ValidationResult result, double widthToTest)
        {
            // SlabWidthValidator reads and may rewrite door.SlabWidth, which is why widthToTest
            // was captured before any check ran.
            var validator = new SlabWidthValidator(door);
            result = validator.Validate(result, widthToTest);
            return result;
        }

        private ValidationResult PerformSlabHeightValidation(Door door, ValidationResult result, double heightToTest)
        {
            var validator = new SlabHeightValidator(door);
            result = validator.Validate(result, heightToTest);
            return result;
        }

        private static ValidationResult PerformMinimumHeightValidation(Door door, ValidationResult result, double heightToTest)
        {
            var validator = new MinimumHeightValidator();
            result = validator.Validate(door, result, heightToTest);
            return result;
        }
    }
}
