/*
 * Derives a strike position from a door's measured points and a user-entered distance from the
 * jamb top to the strike center: X is read from one point, and Y is another point's Y less that
 * distance, with the points chosen by swing.
 */
using System;

namespace IxleTec.Models
{
	public class StrikeUserMeasure
	{
		double jambTopToStrikeCenter;

		public StrikeUserMeasure(double jambTopToStrikeCenter)
		{
			if(jambTopToStrikeCenter <= 0)
			{
				throw new ArgumentException("The value of jamb top to strike center must be greater than zero.");
			}

			this.jambTopToStrikeCenter = jambTopToStrikeCenter;
		}

		public double GetX(Door door)
		{
			ValidateDoor(door);

			int measureIndex = 0;
			// The compare is exact and case-sensitive; any swing other than "Left" uses the other
			// indexes.
			if(door.Swing == "Left")
			{
				measureIndex = 1;
			}
			else
			{
				measureIndex = 5;
			}

			return door.Measurements.GetDoorPoint(measureIndex).X;
		}//eom

		public double GetY(Door door)
		{
			ValidateDoor(door);
			
			int measureIndex = 0;
			if(door.Swing == "Left")
			{
				measureIndex = 2;
			}
			else
			{
				measureIndex = 4;
			}

			// Example: a point Y of 80 and a distance of 38 give 42.
			return door.Measurements.GetDoorPoint(measureIndex).Y - jambTopToStrikeCenter;			
		}//eom

		private static void ValidateDoor(Door door)
		{
			if(door.Swing == null)
			{
				throw new ArgumentException("The door swing is required.");
			}

			// Exactly seven door points are required, which keeps indexes 1 to 5 in range.
			if(door.Measurements == null || door.Measurements.DoorPointCount != 7)
			{
				throw new ArgumentException("The door measurements are required.");
			}
		}
	}
}
