using System;

namespace IxleTec.Models
{
	/// <summary>
	/// A hinge placed by the offsets the measurer typed: from the top of the jamb to the top of
	/// the hinge, and the hinge's size. A single door's hinges sit on the jamb opposite the
	/// strike; a double door's leaves hang on both jambs, so each of its hinges names its jamb.
	/// </summary>
	public class HingeUserMeasure
	{
		double jambTopToHingeTop;
		double hingeSize;
		string jamb;

		public HingeUserMeasure(double jambTopToHingeTop, double hingeSize)
			: this(jambTopToHingeTop, hingeSize, null)
		{
		}

		/// <summary>
		/// jamb is "Left" or "Right" for a hinge of a double door, null to follow the door's swing.
		/// </summary>
		public HingeUserMeasure(double jambTopToHingeTop, double hingeSize, string jamb)
		{
			if(jambTopToHingeTop <= 0)
			{
				throw new ArgumentException("The value of jamb top to hinge top must be greater than zero.");
			}

			this.jambTopToHingeTop = jambTopToHingeTop;
			this.hingeSize = hingeSize;
			this.jamb = jamb;
		}

		public double GetUpperX(Door door)
		{
			ValidateDoor(door);

			int measureIndex = IsOnRightJamb(door) ? 5 : 1;
			return door.Measurements.GetDoorPoint(measureIndex).X;
		}//eom

		public double GetUpperY(Door door)
		{
			ValidateDoor(door);

			int measureIndex = IsOnRightJamb(door) ? 4 : 2;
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

		private bool IsOnRightJamb(Door door)
		{
			// A left swing has its strike on the left jamb (point 1), so its hinges on the right.
			return jamb == null ? door.Swing == "Left" : jamb == "Right";
		}

		private void ValidateDoor(Door door)
		{
			if(jamb == null && door.Swing == null)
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
