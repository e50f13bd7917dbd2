/*
 * Rejects single bi-fold openings narrower than 23 inches.
 */
using System;

namespace IxleTec.Validation
{
    public class SingleBifoldMinWidthValidator
    {
        #region Validation
        public ValidationResult Validate(IxleTec.Models.Door door, ValidationResult result)
        {
            // A width of exactly 23 passes.
            if (door.SlabWidth < 23)
                SetWidthErrorResult(result);
            return result;
        }

        private void SetWidthErrorResult(ValidationResult result)
        {
            // Appended without the trailing blank lines that other validators add.
            result.ErrorMessage += "The smallest available opening width for a single bi-fold is 23\".";
            result.Type = ValidationResultType.Error;
        }
        #endregion
    }
}
