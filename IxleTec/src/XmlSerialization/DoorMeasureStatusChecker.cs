using IxleTec.Models;

namespace IxleTec.XmlSerialization
{
	/// <summary>
	/// Tells from a door's saved sizes, before its points are read, whether it has been measured.
	/// </summary>
	internal class DoorMeasureStatusChecker
	{
		/// <summary>
		/// A door whose measure was validated and which has its slab width and length saved has
		/// been measured.
		/// </summary>
		public static bool IsMeasured(Door door)
		{
			return door.IsMeasureValid && door.SlabWidth > 0 && door.SlabLength > 0;
		}
	}
}
