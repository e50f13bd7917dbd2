/*
 * Rejects double bi-fold openings wider than 73 inches.
 */
namespace IxleTec.Validation
{
    /// <summary>
    /// Summary description for DoubleBifoldMaxWidthValidator.
    /// </summary>
    public class DoubleBifoldMaxWidthValidator
    {
        #region Fields
        /// <summary>
        /// The limit is inclusive. A width of exactly 73 passes.
        /// </summary>
        private const double MAX_WIDTH = 73;
        #endregion

        #region Validation
        public ValidationResult Validate(IxleTec.Models.Door door, ValidationResult validationResult)
        {
            if (door.SlabWidth > MAX_WIDTH)
            {
                validationResult.Type = ValidationResultType.Error;
                // This assignment replaces any error text already in the result instead of
                // appending to it.
                validationResult.ErrorMessage = "The largest available opening width for a double bi-fold is 73\".";
            }
            return validationResult;
        }
        #endregion
    }
}
