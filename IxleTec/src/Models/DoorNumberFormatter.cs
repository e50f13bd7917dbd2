using System;

namespace IxleTec.Models
{
	/// <summary>
	/// The door's place in its job as the measure pages show it, e.g. "3 of 7".
	/// </summary>
	public class DoorNumberFormatter
	{
		public static String Format(Job job, Door door)
		{
			return door.OpeningNumber + " of " + job.Doors.Count;
		}
	}
}
