using System;

using IxleTec.Models;

using IxleTec.Persistence;

namespace IxleTec.Validation
{
    /// <summary>
    /// Summary description for DoubleSwingDoorMeasureValidator.
    /// </summary>
    public class DoubleSwingDoorMeasureValidator : AbstractSwingDoorValidator
    {
        #region Sizing

        /// <summary>
        /// Every step runs and adds to the same result. Later checks are not skipped after an
        /// error.
        /// </summary>
        public ValidationResult Validate(Door door, bool isShortDoor)
        {
            // objects to work with
            ValidationResult result = new ValidationResult();

            //verifies that the door has a valid hinge/strikeplate measurement
            result = PerformBasicValidation(door, result);
            result = PerformHingeValidation(door, result);

            //convenience variables
            double heightToTest = AbstractSwingDoorValidator.GetHeightToTest(door);
            // The jamb width is reduced by 0.1875.
            double widthToTest = GetWidthToTest(door);
            double perDoorWidthToTest = GetPerDoorWidthToTest(door);

            //-------------------------------------------------------->>
            //Validate whether door can be made precisely to the measured opening height
            result = PerformMinimumHeightValidation(door, result, heightToTest);

            //-------------------------------------------------------->>
            //Slab height validation
            result = PerformSlabHeightValidation(door, result, heightToTest);

            //------------------------------------------------------->>
            //Slab width validation
            result = PerformSlabWidthValidation(door, isShortDoor, result, perDoorWidthToTest);

            //Determine if this would be an invalid width for a certain slab color once limitations are curreetly taken into account
            result = PerformDangerWidthValidation(door, result);
            return result;
        }

        private static ValidationResult PerformDangerWidthValidation(Door door, ValidationResult result)
        {
            DangerWidthValidator validator = new DangerWidthValidator();
            return validator.Validate(door, result);
        }

        /// <summary>
        /// For example a jamb width of 60.1875 gives 60, which halves to 30. With an astragal that
        /// becomes 29.6875, or 29.661875 for an entry family.
        /// </summary>
        private static double GetPerDoorWidthToTest(Door door)
        {
            double widthToTest = GetWidthToTest(door);
            double perDoorWidthToTest = widthToTest / 2;
            // Without an astragal, the per-door width is exactly half.
            if (door.Tastragal)
            {
                double tastragalAmount = 0;
                // The family match ignores case.
                if (door.Family.ToLower().Contains("entry"))
                    tastragalAmount = .338125;
                else
                    tastragalAmount = .3125;
                perDoorWidthToTest -= tastragalAmount;
            }

            return perDoorWidthToTest;
        }

        private static double GetWidthToTest(Door door)
        {
            return door.Measurements.GetJambWidth(door.System) - .1875;
        }
        #endregion
    }
}
