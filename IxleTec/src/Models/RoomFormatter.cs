using System;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for RoomFormatter.
	/// </summary>
	public class RoomFormatter
	{
		public static String Format(Door door)
		{
			// Null and empty both give "", so callers never get null; ToUpper uses the current
			// culture.
			if (door.RoomLocation == null || door.RoomLocation.Length == 0) return "";
			else return door.RoomLocation.ToUpper();
		}
	}
}
