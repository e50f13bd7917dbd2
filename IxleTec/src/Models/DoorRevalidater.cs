/*
 * Re-runs the measure validation of a door and saves its job in every outcome; a Continue choice
 * then opens the door results page, while Remeasure or Failure marks the door invalid and opens
 * the measure page again.
 */
using IxleTec.Validation;
using System.Windows.Forms;

namespace IxleTec.Models
{
	class DoorRevalidater
	{
		public static void Revalidate(Door door, UserControl control)
		{
			Job job = door.ParentJob;

			MeasureValidator measureValidator = new MeasureValidator(door);
			ValidationAction action = measureValidator.ValidateMeasure(control);

			if (action.Choice == ValidationActionChoice.Continue)
			{
				MainPage.SaveJob(job);
				// Invoke runs the page change on the thread that owns the control when this method
				// is called from another thread.
				if (control.InvokeRequired)
				{
					control.Invoke(new MethodInvoker(() => MainPage.OpenDoorResultsPage(job, door)));
				}
				else
				{
					MainPage.OpenDoorResultsPage(job, door);
				}
			}
			else if (action.Choice == ValidationActionChoice.Remeasure || action.Choice == ValidationActionChoice.Failure)
			{
				// The flag is set before saving so the saved job carries it.
				door.IsMeasureValid = false;
				MainPage.SaveJob(job);
				if (control.InvokeRequired)
				{
					control.Invoke(new MethodInvoker(() => MainPage.OpenLegacyDeviceDoorMeasurePage(job, door)));
				}
				else
				{
					MainPage.OpenLegacyDeviceDoorMeasurePage(job, door);
				}
			}
			else
			{
				MainPage.SaveJob(job);
			}
		}
	}
}
