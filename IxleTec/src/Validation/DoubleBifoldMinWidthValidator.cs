/*
 * Rejects double bi-fold openings narrower than 46 inches.
 */
namespace IxleTec.Validation
{
	/// <summary>
	/// Summary description for DoubleBifoldMinWidthValidator.
	/// </summary>
	public class DoubleBifoldMinWidthValidator
	{
		/// <summary>
		/// A width of exactly 46 passes.
		/// </summary>
		private const double MIN_WIDTH = 46;

		public ValidationResult Validate(IxleTec.Models.Door door, ValidationResult validationResult)
		{
			if(door.SlabWidth < MIN_WIDTH)
			{
				validationResult.Type = ValidationResultType.Error;
				// This assignment replaces any earlier error text.
				validationResult.ErrorMessage = "The smallest available opening width for a double bi-fold is 46\".";
			}
			return validationResult;
		}
	}
}
