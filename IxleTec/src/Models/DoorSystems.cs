using System.Collections;

namespace IxleTec.Models
{
	/// <summary>
	/// The door systems: the lines of settings\doorsystems.txt, or an empty list without it.
	/// </summary>
	class DoorSystems
	{
		public static ArrayList List()
		{
			ArrayList systems = Utilities.GetValuesFromTextFile("doorsystems.txt");
			return systems != null ? systems : new ArrayList();
		}
	}
}
