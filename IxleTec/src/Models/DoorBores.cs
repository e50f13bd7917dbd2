using System.Collections;

namespace IxleTec.Models
{
	/// <summary>
	/// The lockset borings a swing door can be given: the LocksetBoring values.
	/// </summary>
	class DoorBores
	{
		public static ArrayList List()
		{
			return new ArrayList() {LocksetBoring.STANDARD, LocksetBoring.DEADBOLT, LocksetBoring.NONE};
		}
	}
}
