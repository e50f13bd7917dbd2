/*
 * Runs the checks for a bypass door bound to one Door instance in a fixed order: minimum height,
 * slab height, then bypass width and non-zero width. The slab height check records the closest
 * stocked slab length on the door. SetDoorLength then copies that length into SlabLength, so it
 * must run after the slab height check. The bypass width check also writes the overlap and
 * per-door width back onto the door.
 */
using IxleTec.Models;

namespace IxleTec.Validation
{
    public class BypassDoorMeasureValidator
    {
        #region Fields
        /// <summary>
        /// The door being checked. Every step reads it, and some steps write to it.
        /// </summary>
        private Door m_door;
        #endregion

        #region Constructors
        public BypassDoorMeasureValidator(Door door)
        {
            m_door = door;
        }
        #endregion

        #region Validation
        /// <summary>
        /// Each step receives the result returned by the step before, so messages and severity
        /// build up in one object.
        /// </summary>
        public ValidationResult Validate()
        {
            ValidationResult result = new ValidationResult();
            result = PerformMinimumHeightValidation(result);
            // This step still sees the original SlabLength as its starting length, which lets it
            // tell when the closest slab is taller than the one started with.
            result = PerformSlabHeightValidation(result);
            // After this call SlabLength holds the closest stocked length, or 0 if none was found.
            SetDoorLength();

            // The bypass width check runs unless an earlier check found an error; a warning or
            // override still gets the per-door width and overlap set.
            if (result.Type != ValidationResultType.Error)
                result = PerformBypassWidthValidation(result);
            // The non-zero width check always runs, even when the result is already an error.
            result = PerformNonzeroWidthValidation(result);
            return result;
        }

        private ValidationResult PerformNonzeroWidthValidation(ValidationResult result)
        {
            NonZeroWidthValidator validator = new NonZeroWidthValidator();
            result = validator.Validate(m_door, result);
            return result;
        }

        private ValidationResult PerformBypassWidthValidation(ValidationResult result)
        {
            BypassWidthValidator validator = new BypassWidthValidator();
            result = validator.Validate(m_door, result);
            return result;
        }

        private double SetDoorLength()
        {
            return m_door.SlabLength = m_door.ClosestSlabLength;
        }

        private ValidationResult PerformSlabHeightValidation(ValidationResult result)
        {
            double heightToTest = m_door.ClosetDoorHeight;
            NonMeasuredSlabHeightValidator validator = new NonMeasuredSlabHeightValidator();
            result = validator.Validate(m_door, result, heightToTest, m_door.SlabLength);
            return result;
        }

        private ValidationResult PerformMinimumHeightValidation(ValidationResult result)
        {
            // Both height checks test against the closet door height, not the slab length.
            double heightToTest = m_door.ClosetDoorHeight;
            //--------------------------------------------------------<<
            //Validate whether door can be made precisely to the measured opening height
            //--------------------------------------------------------<<
            MinimumHeightValidator minimumHeightValidator = new MinimumHeightValidator();
            result = minimumHeightValidator.Validate(m_door, result, heightToTest);
            return result;
        }
        #endregion
    }
}
