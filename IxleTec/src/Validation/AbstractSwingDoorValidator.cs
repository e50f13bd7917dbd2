/*
 * Base class for swing-door validators that supplies shared validation steps. Each step creates
 * one specific validator, passes the ValidationResult in and returns the possibly updated result,
 * so a derived class can chain the steps in the order it needs. The class also derives the slab
 * height to test from the door's jamb length.
 */
using System;
using IxleTec.Models;

namespace IxleTec.Validation
{
	/// <summary>
	/// Summary description for AbstractSwingDoorValidator.
	/// </summary>
	abstract public class AbstractSwingDoorValidator
	{
		/// <summary>
		/// Clearance taken off the top of the jamb length, in the same units, when deriving the
		/// height to test.
		/// </summary>
		private const double TOP_REVEAL = 0.125;

		protected virtual ValidationResult PerformBasicValidation(IxleTec.Models.Door door, ValidationResult result)
		{
			// Basic measurement checks run only when validation is switched on in ConfigSettings;
			// otherwise the result is returned unchanged.
			if (CheckIfValidationsShouldBeUsed())
			{
				BasicDoorMeasureValidator basicValidator = new BasicDoorMeasureValidator();
				result = basicValidator.Validate(door, result);
			}
			return result;
		}

		protected virtual bool CheckIfValidationsShouldBeUsed()
		{
			return ConfigSettings.UseValidation;
		}

		protected ValidationResult PerformHingeValidation(Door door, ValidationResult result)
		{
			HingeValidator hingeValidator = new HingeValidator();
			result = hingeValidator.Validate(door,result);
			return result;
		}

		protected ValidationResult PerformMinimumHeightValidation(Door door, ValidationResult result, double heightToTest)
		{
			MinimumHeightValidator minHeightValidator = new MinimumHeightValidator();
			result = minHeightValidator.Validate(door, result, heightToTest);
			return result;
		}

		/// <summary>
		/// Example: a jamb length of 80 gives 80 - 0.125 = 79.875.
		/// </summary>
		public static double GetHeightToTest(Door door)
		{
			return door.Measurements.GetJambLength(door.System, door.Shorten) - TOP_REVEAL;
		}

		protected ValidationResult PerformSlabWidthValidation(Door door, bool isShortDoor, ValidationResult result, double widthToTest)
		{
			#region Width Validation
			// Width is skipped for short doors and once an earlier step has produced an Error, so
			// an error result is not overwritten.
			if (result.Type != ValidationResultType.Error && !isShortDoor)
			{
				SlabWidthValidator slabWidthValidator = new SlabWidthValidator(door);
				result = slabWidthValidator.Validate(result, widthToTest);
			}
			#endregion
			return result;
		}

		protected ValidationResult PerformSlabHeightValidation(Door door, ValidationResult result, double heightToTest)
		{
			#region Height Validation
			// Unlike the width step, this step runs whatever the earlier results were.
			SlabHeightValidator slabHeightValidator = new SlabHeightValidator(door);
			result = slabHeightValidator.Validate(result, heightToTest);
			#endregion
			return result;
		}
	}
}
