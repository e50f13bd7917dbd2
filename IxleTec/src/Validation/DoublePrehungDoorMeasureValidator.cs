/*
 * Runs the checks for a double prehung door. Width is tested per leaf, where each leaf gets half
 * the slab width minus a fixed gap. Minimum height, slab width and slab height run in sequence,
 * and each later step runs only while the result is still Valid. Any outcome other than Valid at
 * that point is turned into an error and returned. A door that is still valid then goes through
 * the danger-width, non-zero-width and nominal-size steps.
 */
using System;
using System.Windows.Forms;
using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec.Validation
{
    /// <summary>
    /// Summary description for DoublePrehungDoorMeasureValidator.
    /// </summary>
    public class DoublePrehungDoorMeasureValidator
    {
        #region Validation
        public ValidationResult Validate(Door door)
        {
            ValidationResult result = new ValidationResult();

            //convenience variables
            double heightToTest = door.ClosetDoorHeight;
            // The full width is kept so it can be put back on the door after the per-leaf check.
            double widthToTest = door.SlabWidth;
            // Worked example: a 60-inch width with an astragal gives 30 − 0.3125 = 29.6875 per
            // leaf. Without one it gives 30 − 0.125 = 29.875.
            double perDoorWidthToTest = widthToTest / 2;
            if (door.Tastragal)
                perDoorWidthToTest -= .3125;
            else
                perDoorWidthToTest -= .125;


            //-------------------------------------------------------->>
            //Validate whether door can be made precisely to the measured opening height
            MinimumHeightValidator minimumHeightValidator = new MinimumHeightValidator();
            // Height is tested against the closet door height, not the slab length.
            result = minimumHeightValidator.Validate(door, result, heightToTest);

            //--------------------------------------------------------------->>
            //For a double-door, only 2 widths possible, closest or no solution
            //--------------------------------------------------------------->>

            if (result.Type == ValidationResultType.Valid)
            {
                SlabWidthValidator slabWidthValidator = new SlabWidthValidator(door);
                // The validator receives the door along with the per-leaf width.
                result = slabWidthValidator.Validate(result, perDoorWidthToTest);
                // SlabWidth is set back to the full width read at the start, overwriting whatever
                // the width check left there.
                door.SlabWidth = widthToTest;
            }

            //--------------------------------------------------------------->
            //For a double-door, only 2 heights possible, closest or no solution
            //--------------------------------------------------------------->
            if (result.Type == ValidationResultType.Valid)
            {
                SlabHeightValidator slabHeightValidator = new SlabHeightValidator(door);
                result = slabHeightValidator.Validate(result, heightToTest);
            }

            // A Warning or Override from the earlier steps is escalated to Error here, so a double
            // prehung door never comes back with either of those types from these checks.
            if (result.Type != ValidationResultType.Valid)
            {
                result.Type = ValidationResultType.Error;
                return result;
            }

            //Determine if this would be an invalid width for a certain slab color once limitations are curreetly taken into account
            if (result.Type == ValidationResultType.Valid)
            {
                DangerWidthValidator dangerWidthValidator = new DangerWidthValidator();
                // Past the early return the result is Valid, so this step always runs. It can only
                // raise the result to Warning.
                result = dangerWidthValidator.Validate(door, result);
            }

            // A lockset warning from the step above skips the non-zero width and nominal size
            // steps.
            if (result.Type == ValidationResultType.Valid)
            {
                NonZeroWidthValidator nonZeroWidthValidator = new NonZeroWidthValidator();
                result = nonZeroWidthValidator.Validate(door, result);
            }

            if (result.Type == ValidationResultType.Valid)
                result = PerformNominalSizeValidation(door, result);
            return result;
        }

        /// <summary>
        /// Shows a modal warning box when the closet opening is taller than 80. The result is
        /// returned unchanged either way.
        /// </summary>
        private ValidationResult PerformNominalSizeValidation(Door door, ValidationResult result)
        {
            if (door.ClosetOpeningHeight > 80)
                MessageBox.Show("The height of the door is greater than 80 inches. This will increase lead times and price.", "Special Order Door",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return result;
        }
        #endregion
    }
}
