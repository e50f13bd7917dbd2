using System;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for StyleFormatter.
	/// </summary>
	public class StyleFormatter
	{
		public static String Format(Door door)
		{
			// A StyleID of zero or less gives ""; otherwise Style is upper-cased.
			if (door.StyleID <= 0) return "";
			else return door.Style.ToUpper();
		}
	}
}
