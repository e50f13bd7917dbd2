/*
 * Checks a door's raw measured points and returns at the first problem found, turning a Success
 * result into a Warning and setting its message. Consecutive door points must be a minimum
 * distance apart. Depending on their position in the sequence, they must also line up horizontally
 * on the left and right sides or vertically along the top. Hinge points are checked in pairs, and
 * each pair's distance must fall between a configured minimum and maximum.
 */
using System;
using IxleTec.Models;

namespace IxleTec.Validation
{
	/// <summary>
	/// Summary description for BasicDoorMeasureValidator.
	/// </summary>
	internal class BasicDoorMeasureValidator
	{
		/// <summary>
		/// An existing Warning or Error keeps its type, though its WarningMessage is replaced; if
		/// no problem is found, the result passes through unchanged.
		/// </summary>
		internal ValidationResult Validate(Door door, ValidationResult result)
		{
			double maximumXTolerance = ConfigSettings.MaxXTolerance;
			double maximumYTolerance = ConfigSettings.MaxYTolerance;

			#region Check Doorpoints
			// Each pass compares point i-1 with point i; with fewer than two points the loop does
			// not run.
			for (int i = 1; i < door.Measurements.DoorPointCount; i++)
			{
				MeasurePoint old = door.Measurements.GetDoorPoint(i - 1);
				MeasurePoint current= door.Measurements.GetDoorPoint(i);

				// 1st Filter: Check minimum distancebetweenpoints
				if (Math.Sqrt( Math.Pow(current.X-old.X,2) +  Math.Pow(current.Y-old.Y,2)) < ConfigSettings.MinDistanceBetweenPoints)
				{
					if (result.Type==ValidationResultType.Success)
						result.Type = ValidationResultType.Warning;
					result.WarningMessage = "One or more door points are too close together.";
					return result;
				}
				
				// Index ranges choose the check. Pairs 0-1 and 1-2 get left-side X checks, pairs
				// 2-3 and 3-4 get top Y checks, pairs from 5-6 onward get right-side X checks, and
				// pair 4-5 gets only the distance check.
				if (i < 3 && !TestXPoints(current,old,maximumXTolerance))
				{
					if (result.Type==ValidationResultType.Success)
						result.Type = ValidationResultType.Warning;
					result.WarningMessage = "The two measure points on the left side are too far apart horizontally.";
					return result;
				}
				else if (i > 5 && !TestXPoints(current,old,maximumXTolerance)) 
				{
					if (result.Type==ValidationResultType.Success)
						result.Type = ValidationResultType.Warning;
					result.WarningMessage = "The two measure points on the right side are too far apart horizontally.";
					return result;
				}
				else if (i > 2 && i < 5 && !TestYPoints(current,old,maximumYTolerance))
				{
					if (result.Type==ValidationResultType.Success)
						result.Type = ValidationResultType.Warning;
					result.WarningMessage = "Two measure points on the top of the door are too far apart vertically.";
					return result;
				}
			}
			#endregion

			#region Check Hingepoints
			// Hinge points form independent pairs (0,1), (2,3) and so on; with an odd count, the
			// last point is never checked.
			for (int i = 1; i < door.Measurements.HingePointCount; i += 2)
			{
				MeasurePoint point1 = door.Measurements.GetHingePoint(i-1);
				MeasurePoint point2 = door.Measurements.GetHingePoint(i);

				// Filter: Check minimum DistanceBetweenPoints
				double distanceBetweenPoints = Math.Sqrt(Math.Pow(point2.X-point1.X,2) + Math.Pow(point2.Y-point1.Y,2));
				// Example: points (0,0) and (3,4) are 5 apart, so they pass when the minimum is at
				// most 5 and the maximum is at least 5.
				if (distanceBetweenPoints < ConfigSettings.MinDistanceBetweenHingePoints)
				{
					if (result.Type==ValidationResultType.Success)
						result.Type = ValidationResultType.Warning;
					result.WarningMessage = "One or more hinge points are too close together.";
					return result;
				}
				else if (distanceBetweenPoints > ConfigSettings.MaxDistanceBetweenHingePoints)
				{
					if (result.Type==ValidationResultType.Success)
						result.Type = ValidationResultType.Warning;
					result.WarningMessage = "One or more hinge points are too far apart.";
					return result;
				}
			}
			#endregion

			return result;
		}

		private bool TestXPoints(MeasurePoint newPoint, MeasurePoint oldPoint, double maxXDiff)
		{
			// A difference exactly equal to the maximum still passes.
			if (Math.Abs(newPoint.X-oldPoint.X) > maxXDiff) 
			{
				return false;
			}
			return true;
		}

		private bool TestYPoints(MeasurePoint newPoint, MeasurePoint oldPoint, double maxYDiff)
		{
			if (Math.Abs(newPoint.Y-oldPoint.Y) > maxYDiff) 
			{
				return false;
			}
			return true;
		}
	}
}
