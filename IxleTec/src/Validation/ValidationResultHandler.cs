/*
 * Turns a ValidationResult into a ValidationAction by showing the dialogs each result type calls
 * for on the parent control and applying the user's answers to the door. HandleResult dispatches
 * on Success, Warning, Error or Override and throws InvalidOperationException for any other value.
 * After that it always runs a nominal size step. For Single Swing systems this step recomputes the
 * rectangular size and reruns NominalSizeValidator, then may offer to adjust the reveals. Accepted
 * changes go through MeasureOverrider, and rejected or failed measures leave a reason in
 * door.InvalidMeasureReason.
 */
using System;

namespace IxleTec.Validation
{
    using System.Windows.Forms;

    using IxleTec.Models;

    using DialogResult = System.Windows.Forms.DialogResult;

    internal class ValidationResultHandler
    {
        private IxleTec.Models.Door m_door;
        private UserControl m_parent;

        /// <summary>
        /// parent owns every message box shown here.
        /// </summary>
        public ValidationResultHandler(IxleTec.Models.Door door, UserControl parent)
        {
            this.m_door = door;
            m_parent = parent;
        }

        public ValidationAction HandleResult(ValidationResult result)
        {
            // Starts as Continue; branches that need another outcome overwrite Choice.
            ValidationAction action = new ValidationAction();

            switch (result.Type)
            {
                case ValidationResultType.Success:
                    PerformSuccessAction(action);
                    break;
                case ValidationResultType.Warning:
                    PerformWarningAction(result, action);
                    break;
                case ValidationResultType.Error:
                    PerformErrorAction(result, action);
                    break;
                case ValidationResultType.Override:
                    PerformOverrideAction(result, action);
                    break;
                default:
                    throw new InvalidOperationException();
            }

            // Runs after whichever branch ran above, though HandleNominalSizeResult returns at
            // once for Error results.
            PerformNominalHeightValidation(result);

            return action;
        }

        private void PerformNominalHeightValidation(ValidationResult result)
        {
            if (m_door.System.Contains("Single Swing"))
            {
                m_door.RectangularLength = SingleSwingMeasureValidator.GetHeightToTest(m_door);
                m_door.RectangularWidth = SingleSwingMeasureValidator.GetWidthToTest(m_door);

                NominalSizeValidator validator = new NominalSizeValidator(m_door);
                // The reassigned result is the one the nominal size dialog below works from.
                result = validator.Validate(result);
            }

            HandleNominalSizeResult(result);
        }

        private void HandleNominalSizeResult(ValidationResult result)
        {
            if (result.Type == ValidationResultType.Error)
            {
                return;
            }

            if (!result.IsOutsideNominalSize)
            {
                return;
            }

            // Adjustment is offered only when the existing Shorten plus the extra bottom reveal
            // stays within 2 inches. Example: 0.75 + 1.0 = 1.75 shows the dialog, while 1.5 + 0.75
            // = 2.25 returns silently.
            double allowedBottomReveal = 2.0;

            if (m_door.Shorten + result.NominalSizeAdditionalBottomReveal > allowedBottomReveal)
            {
                return;
            }

            string message = "PLEASE READ CAREFULLY \n\nThe door required for this opening is not a standard size door. To reduce the lead time and cost associated with this door, the door can be adjusted. ";
            // Each reveal sentence is added only when its amount is positive, formatted to three
            // decimals.
            if (result.NominalSizeAdditionalBottomReveal > 0)
            {
                string dimensionFormat = "F3";
                string addedToBottom = result.NominalSizeAdditionalBottomReveal.ToString(dimensionFormat);
                message += "The adjustment will result in an additional " + addedToBottom
                    + " inches being added to the bottom reveal and you will be provided with the standard 80.0 inch long door. ";
            }

            if (result.NominalSizeAdditionalSideReveal > 0)
            {
                string dimensionFormat = "F3";
                string addedToSides = result.NominalSizeAdditionalSideReveal.ToString(dimensionFormat);
                message += "This will result in an additional " + addedToSides + " inches to the normal 3/16 inch total side reveals. ";

            }

            message += "Click YES to increase the bottom reveal. Click NO to keep your previously selected reveals and not make any adjustments. ";

            var title = "Adjust Reveals for Nominal Size Slab?";
            var buttons = MessageBoxButtons.YesNo;
            var icon = MessageBoxIcon.Question;
            DialogResult dialogResult = MessageBox.Show(m_parent, message, title, buttons, icon);

            // Yes copies the nominal width, extra bottom reveal and nominal length into the
            // override fields before MeasureOverrider applies them; No clears DoorPriceOverride.
            // Neither answer changes the action already chosen.
            if (dialogResult == DialogResult.Yes)
            {
                result.OverrideWidthAmount = result.NominalWidth;
                result.OverrideHeightAmount = result.NominalSizeAdditionalBottomReveal;
                result.OverriddenLength = result.NominalLength;
                DoOverride(result);
            }
            else if (dialogResult == DialogResult.No)
            {
                m_door.DoorPriceOverride = false;
            }


        }

        private void PerformOverrideAction(ValidationResult result, ValidationAction action)
        {
            PerformUnavailableDoorAction(result, action);
        }

        /// <summary>
        /// Only results flagged unavailable by length or width get a dialog; other Override
        /// results, such as a slab band change, fall through with Choice left at Continue.
        /// </summary>
        private void PerformUnavailableDoorAction(ValidationResult result, ValidationAction action)
        {
            if (result.IsUnavailableDoorDueToLength || result.IsUnavailableDoorDueToWidth)
            {
                result.OverrideMessage += GetUnavailableDoorMessage(result);

                // OK goes on with the override applied and then reports the new reveals; Cancel
                // asks for a remeasure.
                if (MessageBox.Show(m_parent, result.OverrideMessage, "Size for Chosen Style Not Available", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    action.Choice = ValidationActionChoice.Continue;

                    DoOverride(result);

                    DisplayDoorRevealChangedDialog(result);
                }
                else
                {
                    // remeasure
                    action.Choice = ValidationActionChoice.Remeasure;
                    // Only the length case records a reason here, replacing the one
                    // SlabHeightValidator set when it flagged the length.
                    if (result.IsUnavailableDoorDueToLength)
                    {
                        m_door.InvalidMeasureReason = "The reveal is too small. Try increasing the reveal.";
                    }
                }
            }
        }

        private static string GetUnavailableDoorMessage(ValidationResult result)
        {
            // Chooses the closing instruction by which unavailable flags are set; with neither
            // flag, the empty string adds nothing.
            if (result.IsUnavailableDoorDueToWidth && result.IsUnavailableDoorDueToLength)
            {
                return "Select OK to accept the current style and reveal or select CANCEL and change the door style to one that is available for the height and width of the opening.";
            }
            else if (result.IsUnavailableDoorDueToWidth)
            {
                return "Select OK to accept the current style and reveal or select CANCEL and change the door style to one that is available for the width of the opening.";
            }
            else if (result.IsUnavailableDoorDueToLength)
            {
                return "The current style cannot be used with the current reveal. Select OK to accept the smallest reveal that will allow this style to be used or select CANCEL to keep your current reveal. The measure will not be valid until a valid reveal is chosen.";
            }

            return "";
        }

        private void DisplayDoorRevealChangedDialog(ValidationResult result)
        {
            string message = "";

            // Each sentence appears only for a positive value; for example, OverrideShorten 2.5
            // reads as 2.50 inches.
            if (result.OverrideShorten > 0)
            {
                message += "The bottom reveal has been changed to " + result.OverrideShorten.ToString("F2") + " inches. ";
            }

            if (result.OverriddenWidth > 0)
            {
                message += "The total side reveal has been changed to " + result.OverriddenWidth.ToString("F2") + " inches. ";
            }

            MessageBox.Show(m_parent, message, "Reveal Changed Notice", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void PerformErrorAction(ValidationResult result, ValidationAction action)
        {
            // Possible heater doors get their own dialog and return before IsMeasureValid is
            // cleared.
            if (result.IsPossibleHeaterDoor)
            {
                DisplayNonFlushHeaterDoorRemeasureDialog(result, action);
                return;
            }

            DisplayGeneralRemeasureDialog(result, action);

            m_door.IsMeasureValid = false;
        }

        private void DisplayGeneralRemeasureDialog(ValidationResult result, ValidationAction action)
        {
            // OverrideMessage carries the width validator's widest-available text, since that case
            // is reported as an Error.
            m_door.InvalidMeasureReason = result.OverrideMessage;

            result.ErrorMessage += " The door will need to be changed or remeasured.";
            string messages = result.FormatMessages();
            MessageBox.Show(m_parent, messages, "Measurement Issues", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            action.Choice = ValidationActionChoice.Failure;
        }

        /// <summary>
        /// Shown for tested heights under 70 on non-flush styles; the text replaces result.Message
        /// and the action becomes Failure.
        /// </summary>
        private void DisplayNonFlushHeaterDoorRemeasureDialog(ValidationResult result, ValidationAction action)
        {
            result.Message = "The minimum door length for Signature doors is 70 inches. Change the door style to Flush and re-measure. If you want to use a Signature door and cut between the panels, then provide Production Notes with the details. The details should include the desired style of door and information specifying where the door should be cut. Labor charges will apply. ";
            action.Choice = ValidationActionChoice.Failure;
            MessageBox.Show(m_parent, result.Message, "Measurement Issues", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void PerformWarningAction(ValidationResult result, ValidationAction action)
        {
            DisplayWarningDialog(result, action);
        }

        private void DisplayWarningDialog(ValidationResult result, ValidationAction action)
        {
            // The question is appended to WarningMessage itself, so a Yes answer stores it in
            // InvalidMeasureReason too.
            string message = result.WarningMessage = result.WarningMessage + "\n\nDo you wish to remeasure?";
            result.FormatMessages();
            // Yes is the default button and means remeasure; No continues.
            if (MessageBox.Show(m_parent, message, "Measurement Issues", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                action.Choice = ValidationActionChoice.Continue;
            }
            else
            {
                action.Choice = ValidationActionChoice.Remeasure;
                m_door.InvalidMeasureReason = result.WarningMessage;
            }
        }

        private void PerformSuccessAction(ValidationAction action)
        {
            action.Choice = ValidationActionChoice.Continue;
        }

        private void DoOverride(ValidationResult result)
        {
            // Hands the door and the filled override fields to MeasureOverrider.
            MeasureOverrider overrider = new MeasureOverrider();
            overrider.DoOverride(m_door, result);
        }
    }
}
