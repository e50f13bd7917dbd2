using System;

namespace IxleTec.Models
{
	/// <summary>
	/// A hinge placed by the offsets the measurer typed: from the top of the jamb to the top of
	/// the hinge, and the hinge's size. The hinges sit on the jamb opposite the strike.
	/// </summary>
	public class HingeUserMeasure
	{
		double jambTopToHingeTop;
		double hingeSize;

		public HingeUserMeasure(double jambTopToHingeTop, double hingeSize)
		{
			if(jambTopToHingeTop <= 0)
			{
				throw new ArgumentException("The value of jamb top to hinge top must be greater than zero.");
			}

			this.jambTopToHingeTop = jambTopToHingeTop;
			this.hingeSize = hingeSize;
		}

		public double GetUpperX(Door door)
		{
			ValidateDoor(door);

			// A left swing has its strike on the left jamb (point 1), so its hinges on the right.
			int measureIndex = door.Swing == "Left" ? 5 : 1;
			return door.Measurements.GetDoorPoint(measureIndex).X;
		}//eom

		public double GetUpperY(Door door)
		{
			ValidateDoor(door);

			int measureIndex = door.Swing == "Left" ? 4 : 2;
			return door.Measurements.GetDoorPoint(measureIndex).Y - jambTopToHingeTop;
		}//eom

		public double GetLowerX(Door door)
		{
			return GetUpperX(door);
		}//eom

		public double GetLowerY(Door door)
		{
			return GetUpperY(door) - hingeSize;
		}//eom

		private static void ValidateDoor(Door door)
		{
			if(door.Swing == null)
			{
				throw new ArgumentException("The door swing is required.");
			}

			if(door.Measurements == null || door.Measurements.DoorPointCount != 7)
			{
				throw new ArgumentException("The door measurements are required.");
			}
		}
	}
}
