/*
 * Checks that a door's double-swing settings are filled in before measuring, and builds the page
 * tied to that check. The factory creates a controller from the job and door, then gives the page
 * the same job and door along with that controller. IsPanelDataValid reads the door's current
 * values on each call, and ErrorMessage keeps the message from the latest call.
 */
using System;
using System.Windows.Forms;
using IxleTec.Properties;
using IxleTec.Models;

namespace IxleTec.UserControls
{
    public class SpecifyDoubleSwingPageController
    {
        private Job job;
        private Door door;
        private string errorMessage;

        public SpecifyDoubleSwingPageController(Job job, Door door)
        {
            this.job = job;
            this.door = door;
            this.errorMessage = "";
        }

        public string ErrorMessage
        {
            get
            {
                return this.errorMessage;
            }
        }

        /// <summary>
        /// Tests fields in a fixed order and stops at the first missing one, so only one message is
        /// kept. For example, with both swing and backset empty, only the active-door message is
        /// set.
        /// </summary>
        public Boolean IsPanelDataValid()
        {
            // Cleared first so that a passing check does not leave an earlier failure's message
            // behind.
            this.errorMessage = "";

            if (this.door.Swing == null || this.door.Swing == "")
            {
                this.errorMessage = "Please enter the active door before measuring.";
                return false;
            }

            if (this.door.Backset == null || this.door.Backset == "")
            {
                this.errorMessage = "Please enter a backset before measuring.";
                return false;
            }

            // Number fields count as missing only when they are zero, while text fields count as
            // missing when null or empty.
            if (this.door.HingesPerDoor == 0)
            {
                this.errorMessage = "Please enter the number of hinges before measuring.";
                return false;
            }

            if (this.door.HingeRadius == null || this.door.HingeRadius == "")
            {
                this.errorMessage = "Please enter the hinge radius before measuring.";
                return false;
            }

            if (this.door.LocksetBoring == null || this.door.LocksetBoring == "")
            {
                this.errorMessage = "Please enter a lockset boring before measuring.";
                return false;
            }


            if (this.door.HandleBackset == 0)
            {
                this.errorMessage = "Please enter a handle backset before measuring.";
                return false;
            }

            return true;
        }
    }

    public class SpecifyDoubleSwingPageFactory
    {
        /// <summary>
        /// Passes the same job and door to both the controller and the page.
        /// </summary>
        public static SpecifyDoubleSwingPage Create(Job job, Door door)
        {
            SpecifyDoubleSwingPageController controller = new SpecifyDoubleSwingPageController(job, door);
            return new SpecifyDoubleSwingPage(job, door, controller);
        }
    }
}
