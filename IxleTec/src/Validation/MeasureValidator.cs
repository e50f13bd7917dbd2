/*
 * Picks the measure validator that matches the door's system, runs it against the door, and hands
 * the ValidationResult to ValidationResultHandler. The handler shows any dialogs and turns the
 * result into a ValidationAction that tells the caller whether to continue, remeasure or stop.
 * ValidateMeasure is the entry point. ValidateBasedOnDoorSystem first records the current slab
 * length as OriginalLength, so the slab height checks can tell when the chosen slab moved into a
 * taller size band. Dispatch mixes substring tests on door.System with DoorSystem.Type checks, and
 * the first matching branch wins.
 */
using System;
using System.Windows.Forms;
using IxleTec.Models;
using IxleTec.Persistence;
using LoreSoft;

namespace IxleTec.Validation
{
	/// <summary>
	/// Summary description for MeasureValidator.
	/// </summary>
	/// 
	public class MeasureValidator
	{

		public const double DEFAULT_WIDTH_TOLERANCE = 0.03;

		protected MeasureValidator()
		{}
        private readonly IxleTec.Models.Door door;
	
		/// <summary>
		/// The door is kept and is changed by the validators and the handler; isShortDoor is fixed
		/// to false here and is the value passed to both swing validators.
		/// </summary>
		public MeasureValidator(IxleTec.Models.Door door)
		{
		    this.door = door;
		    isShortDoor = false;
		}

	    private readonly bool isShortDoor;

	    /// <summary>
	    /// Runs the system-specific checks, then lets the handler resolve the result; parent owns
	    /// any message boxes the handler shows.
	    /// </summary>
	    public ValidationAction ValidateMeasure(UserControl parent)
		{
			ValidationResult result = ValidateBasedOnDoorSystem();

		    ValidationResultHandler handler = new ValidationResultHandler(this.door, parent);
			return handler.HandleResult(result);
		}

		private ValidationResult ValidateBasedOnDoorSystem()
		{
			ValidationResult result = null;

            var system = new IxleTec.Models.DoorSystem(door.System);

			// SAVE ORIGINAL LENGTH FOR LATER COMPARISON IN THE SLAB HEIGHT VALIDATORS
            door.OriginalLength = door.SlabLength;

            // Substring branches come first, so any system name containing "Single Swing", "Double
            // Swing" or "Pocket" is routed here before its DoorSystem type is looked at.
            if (door.System.Contains("Single Swing"))
            {
                var validator = new SingleSwingMeasureValidator();
                result = validator.Validate(door, isShortDoor);
            }
            else if (door.System.Contains("Double Swing"))
            {
                var validator = new DoubleSwingDoorMeasureValidator();
                result = validator.Validate(door, isShortDoor);
            }
            else if (door.System.Contains("Pocket"))
            {
                var validator = new PocketDoorMeasureValidator();
                result = validator.Validate(door);
            }
            else if (system.Type == IxleTec.Models.DoorSystemType.BarnDoor)
            {
                var validator = new PocketDoorMeasureValidator();
                result = validator.Validate(door);
            }
            else if (system.Type == IxleTec.Models.DoorSystemType.SingleInteriorPrehung)
            {
                // Interior and fire prehung singles share one validator.
                var validator = new SinglePrehungDoorValidator();
                result = validator.Validate(door);
            }
            else if (system.Type == IxleTec.Models.DoorSystemType.SingleFirePrehung)
            {
                var validator = new SinglePrehungDoorValidator();
                result = validator.Validate(door);
            }
			else if(door.System == "Single Ext. Prehung")
            {
                // Exact string match, unlike the substring tests above.
                var validator = new SingleExteriorPrehungMeasureValidator();
                result = validator.Validate(door);
            }
			else if(door.System == "Double Prehung")
            {
                var validator = new DoublePrehungDoorMeasureValidator();
                result = validator.Validate(door);
            }
			else if(door.System.Contains("Bypass"))
			{
				BypassDoorMeasureValidator validator = new BypassDoorMeasureValidator(door);
				result = validator.Validate();
			}
            else if (system.Type == IxleTec.Models.DoorSystemType.SingleBifold)
            {
                // Bifold results are chained: the min and max width checks each receive the
                // previous result and return the one to keep.
                var validator = new BifoldDoorMeasureValidator();
                result = validator.Validate(door);

                var min = new SingleBifoldMinWidthValidator();
                result = min.Validate(door, result);

                var max = new SingleBifoldMaxWidthValidator();
                result = max.Validate(door, result);
            }
            else if (system.Type == IxleTec.Models.DoorSystemType.DoubleBifold)
            {
                var validator = new BifoldDoorMeasureValidator();
                result = validator.Validate(door);

                var min = new DoubleBifoldMinWidthValidator();
                result = min.Validate(door, result);

                var max = new DoubleBifoldMaxWidthValidator();
                result = max.Validate(door, result);
            }   
			return result;
		}
	}
    public class ValidationAction
    {
        /// <summary>
        /// Defaults to Continue; the handler overwrites it for each result type.
        /// </summary>
        public ValidationActionChoice Choice;

        public ValidationAction()
        {
            Choice = ValidationActionChoice.Continue;
        }

        public ValidationAction(ValidationActionChoice choice)
        {
            Choice = choice;
        }
    }
}
