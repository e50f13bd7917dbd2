/*
 * Turns a door width or height into the prehung unit size as inch text by adding a fixed
 * allowance, with separate height allowances for inswing and outswing; widths under 28 or heights
 * under 78 give "N/A".
 */
using System;

namespace IxleTec.Models
{
	
	public class PrehungFireUnitSizer
	{
		private const double MIN_HEIGHT = 78.00;
		private const double MIN_WIDTH = 28.00;
		private const double UNIT_WIDTH_ADDER = 1.50;
		private const double INSWING_HEIGHT_ADDER = 2.75;
		private const double OUTSWING_HEIGHT_ADDER = 1.875;

		public static String UnitWidth(double doorWidth)
		{
			String result = "N/A";
			if(doorWidth >= MIN_WIDTH)
			{
				// Example: a width of 36 gives 37.5 followed by an inch mark.
				result = Math.Round(doorWidth  + UNIT_WIDTH_ADDER, 4) + "\"";
			}
			return result;
		}

		public static String UnitHeightWithInSwing(double doorHeight)
		{
			String result = "N/A";
			if(doorHeight >= MIN_HEIGHT)
			{
				// Example: a height of 80 gives 82.75 here and 81.875 with outswing.
				result = Math.Round(doorHeight  + INSWING_HEIGHT_ADDER, 4) + "\"";
			}
			return result;
		}

		public static String UnitHeightWithOutSwing(double doorHeight)
		{
			String result = "N/A";
			if(doorHeight >= MIN_HEIGHT)
			{
				result = Math.Round(doorHeight  + OUTSWING_HEIGHT_ADDER, 4) + "\"";
			}
			return result;
		}
	}
}
