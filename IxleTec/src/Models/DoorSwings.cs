using System.Collections;

namespace IxleTec.Models
{
	/// <summary>
	/// The swings a door can be given: the SwingTypes list.
	/// </summary>
	class DoorSwings
	{
		public static ArrayList List()
		{
			return SwingTypes.List();
		}
	}
}
