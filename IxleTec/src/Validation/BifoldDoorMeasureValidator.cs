using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec.Validation
{
    /// <summary>
    /// Summary description for BifoldDoorMeasureValidator.
    /// </summary>
	internal class BifoldDoorMeasureValidator
	{
        /// <summary>
        /// Checks run in a fixed order and each one adds to the same result, so one door can
        /// collect several errors. The slab height check must come first because it stores the
        /// closest buildable length on the door.
        /// </summary>
        internal ValidationResult Validate(Door door)
		{
			ValidationResult result = new ValidationResult();
			double heightToTest = 0;

			//if closet door height seems not to have been set...
			//   use slab length. It will be checked down in minimum 
			//   height validator
			if (door.ClosetDoorHeight > 0)
			{
				// With a set closet door height, that height is tested and the current slab length
				// is the starting length used to detect growth.
				heightToTest = door.ClosetDoorHeight;	//use closet door height if it is set

				double starting_length = door.SlabLength;
				NonMeasuredSlabHeightValidator validator = new NonMeasuredSlabHeightValidator();
				result = validator.Validate(door, result, heightToTest, starting_length);
			}
			else
			{
				// Otherwise the slab length is both the tested height and the starting length, so
				// no growth warning can follow.
				heightToTest = door.SlabLength;
				NonMeasuredSlabHeightValidator validator  = new NonMeasuredSlabHeightValidator();
			  	result = validator.Validate(door, result, heightToTest, heightToTest);
			}

			// From here on SlabLength is the closest buildable length. It is 0 when no length
			// fits.
			door.SlabLength = door.ClosestSlabLength;

			//-------------------------------------------------------->>
				//Validate whether door can be made precisely to the measured opening height
			MinimumHeightValidator minimumHeightValidator = new MinimumHeightValidator();
			result = minimumHeightValidator.Validate(door, result, heightToTest);
			//--------------------------------------------------------<<

			NonZeroWidthValidator nonZeroWidthValidator = new NonZeroWidthValidator();
			result = nonZeroWidthValidator.Validate(door, result);

			//verifies that the ratio of stiles to rails is valid
			BifoldStileAndRailWidthValidator bifoldStileAndRailWidthValidator = new BifoldStileAndRailWidthValidator();
			// Only applies to families whose name contains "Wood".
			result = bifoldStileAndRailWidthValidator.Validate(door, result);

			return result;
		}
	}
}
