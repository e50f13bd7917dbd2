/*
 * Gives prehung interior unit sizes as inch text from door sizes, or "N/A" below 16 wide or 70
 * high.
 */
using System;

namespace IxleTec.Models
{
	public class PrehungInteriorUnitSizer
	{
		private const double MIN_HEIGHT = 70.00;
		private const double MIN_WIDTH = 16.00;
		private const double TOP_REVEAL = 0.125;
		private const double JAMB_THICKNESS = 0.625;
		private const double PREHUNG_REVEAL = 1.0;
		private const double SIDE_REVEAL = 0.1875;

		public static String UnitWidth(double doorWidth)
		{
			String result = "N/A";
			if(doorWidth >= MIN_WIDTH)
			{
				// Example: 30 + 0.1875 + 1.25 = 31.4375.
				result = Math.Round(doorWidth + SIDE_REVEAL + 1.25, 4) + "\"";
			}
			return result;
		}

		public static String UnitHeight(double doorHeight)
		{
			String result = "N/A";
			if(doorHeight >= MIN_HEIGHT)
			{
				// Example: 80 + 0.625 + 0.125 + 1.0 = 81.75.
				result = Math.Round(doorHeight  + JAMB_THICKNESS + TOP_REVEAL + PREHUNG_REVEAL, 4) + "\"";
			}
			return result;
		}
	}
}
