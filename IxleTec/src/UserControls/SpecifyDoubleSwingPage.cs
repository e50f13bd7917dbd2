using System;
using IxleTec.Models;

namespace IxleTec.UserControls
{
    /// <summary>
    /// The specification page of a double-swing door: SubPageSpecifyDoor, which shows its
    /// double-swing panel for that system, checked before measuring by the double-swing
    /// controller.
    /// </summary>
    public class SpecifyDoubleSwingPage : SubPageSpecifyDoor
    {
        private SpecifyDoubleSwingPageController controller;

        public SpecifyDoubleSwingPage(Job job, Door door, SpecifyDoubleSwingPageController controller)
            : base(job, door)
        {
            this.controller = controller;
        }

        /// <summary>
        /// The controller's message for the first option missing, or "" when the door is complete.
        /// </summary>
        protected override string ValidatePanelData()
        {
            if (controller.IsPanelDataValid())
            {
                return "";
            }
            return controller.ErrorMessage;
        }
    }
}
