/*
 * Rejects single bi-fold openings wider than 36.5 inches.
 */
namespace IxleTec.Validation
{
	/// <summary>
	/// Summary description for BifoldMaxWidthValidator.
	/// </summary>
	public class SingleBifoldMaxWidthValidator
    {
        #region Fields
        /// <summary>
        /// The limit is inclusive. A width of exactly 36.5 passes.
        /// </summary>
        private const double MAX_WIDTH = 36.5;
        #endregion

        #region Validation
        public ValidationResult Validate(IxleTec.Models.Door door, ValidationResult validationResult)
        {
            if (door.SlabWidth > MAX_WIDTH)
            {
                validationResult.Type = ValidationResultType.Error;
                // This assignment replaces any error text already in the result.
                validationResult.ErrorMessage = "The largest available opening width for a single bi-fold is 36.5\".";
            }
            return validationResult;
        }
        #endregion
   }
}
