/*
 * Turns raw door-opening measurements into a corrected, levelled outline and derives jamb and slab
 * sizes from it. Callers fill four lists: door outline points, hinge points, strike points and
 * encoder readings. CorrectMeasurePoints must run before the sizing methods. It rotates every
 * point in place, offsets it, moves the outline so door point 0 is the origin, and applies device
 * corrections, writing snapshots to a debug file as it goes. The sizing methods read the corrected
 * outline by fixed point indexes, and the slab methods match sizes against catalog lists and
 * tolerances from DataLayer.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using IxleTec.Persistence;
using IxleTec.Validation;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for DoorMeasurements.
	/// </summary>
	public class DoorMeasurements
	{
		#region Private Members (22)

		private const double TRUE_YAW_ANGLE = 0.0;

		/// <summary>
		/// Untyped lists: the three point lists hold MeasurePoint objects and encoderPoints holds
		/// EncoderPoint objects, so every read casts. The correction steps change these objects'
		/// fields in place.
		/// </summary>
		private ArrayList doorPoints;
		private ArrayList hingePoints;
		private ArrayList strikePoints;
		private ArrayList encoderPoints;

		private int m_maxDoorPoints;
		private int m_maxLatchPoints;
		private int m_maxHingePoints;
		/// <summary>
		/// Both paths are set once in the constructor. The debug file is truncated at the start of
		/// each correction run, while the encoder file is only ever appended to by this class.
		/// </summary>
		private string debugFilePath;
		private string encoderFilePath;


		#endregion Private Members 

		#region Constructors (1) 

		public DoorMeasurements()
		{
			doorPoints = new ArrayList();
			hingePoints = new ArrayList();
			strikePoints = new ArrayList();
			encoderPoints = new ArrayList();

			// The program's own folder under the roaming application-data folder, which
			// ConfigSettings creates.
			string folder = System.Environment.GetFolderPath( System.Environment.SpecialFolder.ApplicationData );
			debugFilePath = folder + ConfigSettings.APPDATA_DIR + "\\debug.txt";
			encoderFilePath = folder + ConfigSettings.APPDATA_DIR + "\\encoderVals.txt";
		}

		#endregion Constructors 

		#region Properties (7) 

		/// <summary>
		/// Returns the live list rather than a copy, so changes a caller makes go straight into
		/// this object's state. The same holds for DoorPoints, HingePoints and StrikePoints.
		/// </summary>
		public ArrayList EncoderPoints
		{
			get { return encoderPoints; }
		}

		public int MaxDoorPoints
		{
			get { return m_maxDoorPoints;	}
			set { m_maxDoorPoints = value; }
		}

		public int MaxHingePoints
		{
			get { return m_maxHingePoints;	}
			set { m_maxHingePoints = value; }
		}

		public int MaxLatchPoints
		{
			get { return m_maxLatchPoints;	}
			set { m_maxLatchPoints = value; }
		}

		/// <summary>
		/// The outline code recognizes exactly 7 or 4 door points; other counts take the four-point
		/// paths in CorrectMeasurePoints.
		/// </summary>
		public int DoorPointCount
		{
			get { return doorPoints.Count; }
		}

		public ArrayList DoorPoints
		{
			get { return doorPoints; }
		}

		public int HingePointCount
		{
			get { return hingePoints.Count; }
		}

		#endregion Properties 

		#region Getters/Setters (2) 

		public ArrayList HingePoints
		{
			get { return hingePoints; }
		}

		public int StrikePointCount
		{
			get { return strikePoints.Count; }
		}

		#endregion Getters/Setters 

		#region Getters/Setters (1) 

		public ArrayList StrikePoints
		{
			get { return strikePoints; }
		}

		#endregion Getters/Setters 

		#region Point Manipulation (12) 

		public void AddDoorPoint( MeasurePoint point )
		{
			doorPoints.Add( point );
		}

		public void AddHingePoint( MeasurePoint point )
		{
			hingePoints.Add( point );
		}

		/// <summary>
		/// ArrayList.Insert accepts indexes from 0 to HingePointCount, where the top value appends;
		/// anything outside that range throws.
		/// </summary>
		public void InsertHingePoint( MeasurePoint point, int index )
		{
			hingePoints.Insert( index, point );
		}

		public void AddStrikePoint( MeasurePoint point )
		{
			strikePoints.Add( point );
		}

        public void AddEncoderPoint(EncoderPoint point)
        {
            encoderPoints.Add(point);
        }

		/// <summary>
		/// Does nothing on an empty list, so repeated undo calls are harmless.
		/// </summary>
		public void RemoveLastDoorPoint()
		{
			if( doorPoints.Count > 0 )
			{
				doorPoints.RemoveAt( doorPoints.Count - 1 );
			}
		}

		public void RemoveLastHingePoint()
		{
			if( hingePoints.Count > 0 )
			{
				hingePoints.RemoveAt( hingePoints.Count - 1 );
			}
		}

		public void RemoveLastStrikePoint()
		{
			if( strikePoints.Count > 0 )
			{
				strikePoints.RemoveAt( strikePoints.Count - 1 );
			}
		}

		/// <summary>
		/// Returns null for an index at or past the end instead of throwing, so callers must check
		/// for null. A negative index still reaches the ArrayList indexer, which throws.
		/// </summary>
		public MeasurePoint GetDoorPoint( int index )
		{
			MeasurePoint retPoint = null;

			if (index < doorPoints.Count)
				retPoint = (MeasurePoint)doorPoints[index];

			return retPoint;
		}

		public MeasurePoint GetHingePoint( int index )
		{
			MeasurePoint retPoint = null;

			if (index < hingePoints.Count)
				retPoint = (MeasurePoint)hingePoints[index];

			return retPoint;
		}

		public MeasurePoint GetStrikePoint( int index )
		{
			MeasurePoint retPoint = null;

			if (index < strikePoints.Count)
				retPoint = (MeasurePoint)strikePoints[index];

			return retPoint;
		}

		/// <summary>
		/// An index at or past the end is ignored silently, with no error raised. The Replace
		/// methods for hinges and strikes behave the same way.
		/// </summary>
		public void ReplaceDoorPoint( MeasurePoint newPoint, int index )
		{
			if( index < doorPoints.Count )
			{
				doorPoints[index] = newPoint;
			}
		}

		public void ReplaceHingePoint( MeasurePoint newPoint, int index )
		{
			if( index < hingePoints.Count )
			{
				hingePoints[index] = newPoint;
			}
		}

		public void ReplaceStrikePoint( MeasurePoint newPoint, int index )
		{
			if( index < strikePoints.Count )
			{
				strikePoints[index] = newPoint;
			}
		}

		#endregion Point Manipulation 

		#region Measurement Handling (9) 

		//***************************Hinges***********************************
		public void ClearStrikePoints()
		{
			strikePoints.Clear();
		}

		/// <summary>
		/// Pushes the point away from the line X = 5.0, which is applied after both rotations but
		/// before ResetOrigin. For example, X 2.0 becomes 1.9015 and X 30.0 becomes 30.0985. The
		/// point is changed in place and the same reference is returned.
		/// </summary>
		private MeasurePoint AdjustHingeMeasurePoint( MeasurePoint point )
		{
			//Rudimentary logic, by design:
			//  If it's on the left then it needs to move left (subtract .0985)
			//  else need to move right (add .0985)
			double amount = 197.0 / 2000;

			if( point.X < 5.0 )
			{
				point.X -= amount;;
			}
			else
			{
				point.X += amount;
			}

			return point;
		}

		/// <summary>
		/// Same rule and amount as AdjustHingeMeasurePoint, applied to strike points.
		/// </summary>
		private MeasurePoint AdjustLatchMeasurePoint( MeasurePoint point )
		{
			//Rudimentary logic, by design:
			//  If it's on the left then it needs to move left (subtract .0985)
			//  else need to move right (add .0985)
			double amount = 197.0 / 2000;

			if( point.X < 5.0 )
			{
				point.X -= amount;
			}
			else
			{
				point.X += amount;
			}

			return point;
		}

		/// <summary>
		/// Translates door, hinge and strike points by the same offset, which keeps their relative
		/// positions. Z is left as it is. Door point 0 must exist.
		/// </summary>
		private void ResetOrigin()
		{
            // The offset is captured before the loops run, because the first loop moves this same
            // point to (0,0).
            MeasurePoint firstPoint = (MeasurePoint)doorPoints[0];
            double xAdjustment = 0.0 - firstPoint.X;
			double yAdjustment = 0.0 - firstPoint.Y;

			//adjust all points so that the first point is the (0,0)
			foreach( MeasurePoint point in doorPoints )
			{
				point.X += xAdjustment;
				point.Y += yAdjustment;
			}

			foreach( MeasurePoint point in hingePoints )
			{
				point.X += xAdjustment;
				point.Y += yAdjustment;
			}

			foreach( MeasurePoint point in strikePoints )
			{
				point.X += xAdjustment;
				point.Y += yAdjustment;
			}
		}

		/// <summary>
		/// Moves a door point 0.0985 along X and/or Y according to its position. For 7 points,
		/// indexes 0–2 get -X, 2–4 get +Y, 4–6 get +X, and 0 and 6 get -Y. This matches the helpers
		/// that treat 0–2 as left, 2–4 as top and 4–6 as right. For 4 points, each corner moves
		/// diagonally. With any other count, or an out-of-range position, the point is unchanged.
		/// The point is changed in place.
		/// </summary>
		private MeasurePoint AdjustDoorMeasurePoint( MeasurePoint point, int currPosition )
		{
			double xAmount = 9.85 / 100;
			double yAmount = 9.85 / 100;

			if( doorPoints.Count == 7 )
			{
				switch( currPosition )
				{
					case 0:
						point.X -= xAmount;
						point.Y -= yAmount;
						break;

					case 1:
						point.X -= xAmount;
						break;

					case 2:
						point.X -= xAmount;
						point.Y += yAmount;
						break;

					case 3:
						point.Y += yAmount;
						break;

					case 4:
						point.X += xAmount;
						point.Y += yAmount;
						break;

					case 5:
						point.X += xAmount;
						break;

					case 6:
						point.X += xAmount;
						point.Y -= yAmount;
						break;

					default:
						break;
				}
			}
			else if( doorPoints.Count == 4 )
			{
				switch( currPosition )
				{
					case 0:
						point.X -= xAmount;
						point.Y -= yAmount;
						break;
					
					case 1:
						point.X -= xAmount;
						point.Y += yAmount;
						break;
					
					case 2:
						point.X += xAmount;
						point.Y += yAmount;
						break;
					
					case 3:
						point.X += xAmount;
						point.Y -= yAmount;
						break;
					
					default:
						break;
				}
			}
			return point;
		}

		/// <summary>
		/// Runs the full correction pipeline, and its order matters. The Z-axis rotation comes
		/// first, so the pitch is measured on aligned points. The offsets use the X = 5.0 split
		/// before the origin moves. The device corrections are applied last, in origin-relative
		/// coordinates. Everything rounds to 4 decimals after each rotation. With 7 door points,
		/// the final step reads door points up to index 6 and six device-adjustment values.
		/// </summary>
		public void CorrectMeasurePoints(string serialNumber)
		{
			ClearDebugData();

#region Determine rotation in the Z plane
			double fromYaw = 0.0;

			DumpEncoderData("Encoder values:");
            DumpEncoderDataToMaster("Encoder values:");

			DumpDebugData("Prior to Z rotation");

			double xOffset = 0.0;
			double yOffset = 0.0;


			// The reference is the top-left corner: index 2 of seven points or index 1 of four.
			if (DoorPointCount == 7)
			{
				xOffset = ((MeasurePoint)doorPoints[2]).X;
				yOffset = ((MeasurePoint)doorPoints[2]).Y;
			}
			else
			{
				xOffset = ((MeasurePoint)doorPoints[1]).X;
				yOffset = ((MeasurePoint)doorPoints[1]).Y;
			}

			// Atan2 is given (x, y), so this is the reference point's angle measured from the Y
			// axis. For example, a reference at (1, 1) gives 45°. The rotation below maps it to
			// (0, 1.4142), which places that corner on the Y axis.
			fromYaw = System.Math.Atan2(xOffset, yOffset) * 180.0 / Math.PI;

			for (int i = 0; i < doorPoints.Count; i++)
			{
				MeasurePoint currentPoint = (MeasurePoint)doorPoints[i];

				// X is saved first because the Y formula needs the value from before rotation.
				// Reusing currentPoint.X there would mix in the value already rotated. The same
				// holds in every rotation loop below.
				double x = currentPoint.X;
				currentPoint.X = ( (x * System.Math.Cos( fromYaw * Math.PI/180.0 )) - ( currentPoint.Y * Math.Sin( fromYaw * Math.PI/180.0 ) ) );
				currentPoint.Y = ( (currentPoint.Y * System.Math.Cos( fromYaw * Math.PI/180.0 )) + ( x * Math.Sin( fromYaw * Math.PI/180.0 ) ) );

				currentPoint.X = System.Math.Round( currentPoint.X, 4 );
				currentPoint.Y = System.Math.Round( currentPoint.Y, 4 );
			}

			// Hinge and strike points get the same rotation, so they stay in register with the
			// door outline.
			foreach( MeasurePoint currentPoint in hingePoints )
			{
				double x = currentPoint.X;
				currentPoint.X = ( (x * System.Math.Cos( fromYaw * Math.PI/180.0 )) - ( currentPoint.Y * Math.Sin( fromYaw * Math.PI/180.0 ) ) );
				currentPoint.Y = ( (currentPoint.Y * System.Math.Cos( fromYaw * Math.PI/180.0 )) + ( x * Math.Sin( fromYaw * Math.PI/180.0 ) ) );

				currentPoint.X = System.Math.Round( currentPoint.X, 4 );
				currentPoint.Y = System.Math.Round( currentPoint.Y, 4 );
			}

			foreach( MeasurePoint currentPoint in strikePoints )
			{
				double x = currentPoint.X;
				currentPoint.X = ( (x * System.Math.Cos( fromYaw * Math.PI/180.0 )) - ( currentPoint.Y * Math.Sin( fromYaw * Math.PI/180.0 ) ) );
				currentPoint.Y = ( (currentPoint.Y * System.Math.Cos( fromYaw * Math.PI/180.0 )) + ( x * Math.Sin( fromYaw * Math.PI/180.0 ) ) );

				currentPoint.X = System.Math.Round( currentPoint.X, 4 );
				currentPoint.Y = System.Math.Round( currentPoint.Y, 4 );
			}
#endregion

			DumpDebugData("Prior to Y rotation");

#region Determine rotation in the Y plane
			double doorWidth = 0;
			double leftX = 0;
			double rightX = 0;
			double topZ = 0;
			double bottomZ = 0;
			double angle = 0.0;


			// Averages the left group (points 0–2) and the right group (points 4–6) in X and Z.
			// Point 3 is left out, and with four points the groups are 0–1 and 2–3.
			if (DoorPointCount == 7)
			{
				leftX = ((MeasurePoint)doorPoints[0]).X +
					((MeasurePoint)doorPoints[1]).X +
					((MeasurePoint)doorPoints[2]).X;

				leftX = leftX / 3.0;

				topZ = ((MeasurePoint)doorPoints[0]).Z +
					((MeasurePoint)doorPoints[1]).Z +
					((MeasurePoint)doorPoints[2]).Z;

				topZ = topZ / 3.0;


				rightX = ((MeasurePoint)doorPoints[4]).X +
					((MeasurePoint)doorPoints[5]).X +
					((MeasurePoint)doorPoints[6]).X;

				rightX = rightX / 3.0;

				bottomZ = ((MeasurePoint)doorPoints[4]).Z +
					((MeasurePoint)doorPoints[5]).Z +
					((MeasurePoint)doorPoints[6]).Z;

				bottomZ = bottomZ / 3.0;
			}
			else		//probably pts.Count == 4
			{
				leftX = ((MeasurePoint)doorPoints[0]).X +
					((MeasurePoint)doorPoints[1]).X;

				leftX /= 2.0;

				topZ = ((MeasurePoint)doorPoints[0]).Z +
					((MeasurePoint)doorPoints[1]).Z;

				topZ /= 2.0;

				rightX = ((MeasurePoint)doorPoints[2]).X +
					((MeasurePoint)doorPoints[3]).X;

				rightX /= 2.0;

				bottomZ = ((MeasurePoint)doorPoints[2]).Z +
					((MeasurePoint)doorPoints[3]).Z;

				bottomZ /= 2.0;
			}

			doorWidth = rightX - leftX;

			// This is the tilt between the two groups in the X–Z plane. For example, with the left
			// average at X 0, Z 0 and the right at X 30, Z 0.3, the angle is about 0.573°. The
			// rotation below maps (30, 0.3) to about (30.0015, 0.0000), which levels the groups in
			// Z.
			angle = System.Math.Atan2( (bottomZ - topZ), doorWidth ) * 180.0 / Math.PI;

			foreach( MeasurePoint currentPoint in doorPoints )
			{
				double x = currentPoint.X;
				currentPoint.X = ( (x * System.Math.Cos( angle * Math.PI/180.0 )) + ( currentPoint.Z * System.Math.Sin( angle * Math.PI/180.0 ) ) );
				currentPoint.Z = ( (currentPoint.Z * System.Math.Cos( angle * Math.PI/180.0 )) - ( x * Math.Sin( angle * Math.PI/180.0 ) ) );

				currentPoint.X = System.Math.Round( currentPoint.X, 4 );
				currentPoint.Z = System.Math.Round( currentPoint.Z, 4 );
			}

			foreach( MeasurePoint currentPoint in hingePoints )
			{
				double x = currentPoint.X;
				currentPoint.X = ( (x * System.Math.Cos( angle * Math.PI/180.0 )) + ( currentPoint.Z * System.Math.Sin( angle * Math.PI/180.0 ) ) );
				currentPoint.Z = ( (currentPoint.Z * System.Math.Cos( angle * Math.PI/180.0 )) - ( x * Math.Sin( angle * Math.PI/180.0 ) ) );

				currentPoint.X = System.Math.Round( currentPoint.X, 4 );
				currentPoint.Z = System.Math.Round( currentPoint.Z, 4 );
			}

			foreach( MeasurePoint currentPoint in strikePoints )
			{
				double x = currentPoint.X;
				currentPoint.X = ( (x * System.Math.Cos( angle * Math.PI/180.0 )) + ( currentPoint.Z * System.Math.Sin( angle * Math.PI/180.0 ) ) );
				currentPoint.Z = ( (currentPoint.Z * System.Math.Cos( angle * Math.PI/180.0 )) - ( x * Math.Sin( angle * Math.PI/180.0 ) ) );

				currentPoint.X = System.Math.Round( currentPoint.X, 4 );
				currentPoint.Z = System.Math.Round( currentPoint.Z, 4 );
			}
#endregion

			DumpDebugData("Prior to radius adjustment");

			//Adjust the points
			for( int i = 0; i < doorPoints.Count; i++ )
			{
				MeasurePoint currentPoint = (MeasurePoint)doorPoints[i];
				// The returned value is the same object that was already changed in place, so the
				// discarded reassignment has no effect on the result.
				currentPoint = AdjustDoorMeasurePoint( currentPoint, i );
			}

			for( int i = 0; i < hingePoints.Count; i++ )
			{
				MeasurePoint currentPoint = (MeasurePoint)hingePoints[i];
				currentPoint = AdjustHingeMeasurePoint( currentPoint );
			}

			for( int i = 0; i < strikePoints.Count; i++ )
			{
				MeasurePoint currentPoint = (MeasurePoint)strikePoints[i];
				currentPoint = AdjustLatchMeasurePoint( currentPoint );
			}

			DumpDebugData("Prior to door origin reset");

			//Now move measurements to the origin
			ResetOrigin();

			//Correct for other small adjustments
			double[] deviceAdjustments = IxleTec.Persistence.DataLayer.GetInstance().GetDeviceAdjustments( serialNumber );

            ((MeasurePoint)doorPoints[4]).X -= deviceAdjustments[0];
            ((MeasurePoint)doorPoints[5]).X -= deviceAdjustments[1];
            ((MeasurePoint)doorPoints[6]).X -= deviceAdjustments[2];

            ((MeasurePoint)doorPoints[2]).Y -= deviceAdjustments[3];
            ((MeasurePoint)doorPoints[3]).Y -= deviceAdjustments[4];
            ((MeasurePoint)doorPoints[4]).Y -= deviceAdjustments[5];

			DumpDebugData("Final results");
		}
		#endregion Measurement Handling 

		#region Debugging (2) 

		/// <summary>
		/// Creates the file or empties it, so each correction run starts a fresh log.
		/// </summary>
		private void ClearDebugData()
		{
			File.WriteAllText( debugFilePath, "" );
		}

		private void WriteToDebug( string data )
		{
			if( !File.Exists(debugFilePath) )
			{
				File.Create(debugFilePath).Close();
			}


			File.AppendAllText( debugFilePath, data );
		}

		/// <summary>
		/// Writes only door points, numbered from 1, under the given heading, followed by a blank
		/// line.
		/// </summary>
		private void DumpDebugData( string heading )
		{

			string data = heading + "\r\n";

			int i = 1;
			foreach( MeasurePoint currPoint in doorPoints )
			{
				data += "Point " + i.ToString() + ".  X: " + currPoint.X.ToString() + ", Y: " + currPoint.Y.ToString() + ", Z: " + currPoint.Z.ToString();
				data += "\r\n";
				i++;
			}
			data += "\r\n";

			WriteToDebug(data);
		}

		/// <summary>
		/// Logs encoder yaw, pitch and range to the debug file. CorrectMeasurePoints calls it right
		/// after clearing that file, so the readings head each run's log.
		/// </summary>
		public void DumpEncoderData( string heading )
		{
			string data = heading + "\r\n";

			int i = 1;
			foreach (EncoderPoint currPoint in encoderPoints)
			{
				data += "Point " + i.ToString() + ".  Yaw: " + currPoint.Yaw.ToString() + ", Pitch: " + currPoint.Pitch.ToString() + ", Range: " + currPoint.Range.ToString();
				data += "\r\n";
				i++;
			}
			data += "\r\n";

			WriteToDebug(data);
		}

		/// <summary>
		/// Same text as DumpEncoderData, but appended to the encoder file, which is never cleared
		/// here, so readings from every run pile up in it.
		/// </summary>
		public void DumpEncoderDataToMaster(string heading)
		{
			string data = heading + "\r\n";

			int i = 1;
			foreach (EncoderPoint currPoint in encoderPoints)
			{
				data += "Point " + i.ToString() + ".  Yaw: " + currPoint.Yaw.ToString() + ", Pitch: " + currPoint.Pitch.ToString() + ", Range: " + currPoint.Range.ToString();
				data += "\r\n";
				i++;
			}
			data += "\r\n";

			File.AppendAllText(encoderFilePath, data);
		}
		#endregion Debugging 

		#region Helper Methods (17) 

		/// <summary>
		/// Starts from a sentinel of 110, so an empty list, or one where every Y is at least 110,
		/// returns 110 rather than a real point value. The other min/max helpers use sentinels of
		/// 100, -100 and 1000 in the same way.
		/// </summary>
		private double GetSmallestY()
		{
			double smallest = 110.0;

			foreach( MeasurePoint currPoint in doorPoints )
			{
				if( currPoint.Y < smallest )
				{
					smallest = currPoint.Y;
				}
			}
			return smallest;
		}

		/// <summary>
		/// Returns the higher of the two bottom corners, door points 0 and 6, so it needs seven
		/// door points. GetDoorPoint returns null for a missing index.
		/// </summary>
		private double GetTallestBottomY()
		{
			if (GetDoorPoint(0).Y > GetDoorPoint(6).Y)
				return GetDoorPoint(0).Y;
			else
				return GetDoorPoint(6).Y;
		}

		private double GetSmallestX()
		{
			double smallest = 100.0;

			foreach( MeasurePoint currPoint in doorPoints )
			{
				if( currPoint.X < smallest )
				{
					smallest = currPoint.X;
				}
			}

			return smallest;
		}

		private double GetLargestX()
		{
			double largest = -100.0;

			foreach( MeasurePoint currPoint in doorPoints )
			{
				if( currPoint.X > largest )
				{
					largest = currPoint.X;
				}
			}

			return largest;
		}

		/// <summary>
		/// Returns the innermost X of the left side (points 0–2), which GetJambWidth uses for
		/// bifold openings.
		/// </summary>
		private double GetLargestLeftX()
		{
			double largest = -100.0;

			for( int i = 0; i < 3; i++ )
			{
				if (GetDoorPoint(i).X > largest)
				{
					largest = GetDoorPoint(i).X;
				}
			}

			return largest;
		}

		/// <summary>
		/// Returns the innermost X of the right side (points 4–6).
		/// </summary>
		private double GetSmallestRightX()
		{
			double smallest = 100.0;

			for( int i = 4; i < 7; i++ )
			{
				if( GetDoorPoint(i).X < smallest )
				{
					smallest = GetDoorPoint(i).X;
				}
			}

			return smallest;
		}

		private double GetLargestY()
		{
			double largest = -100.0;

			foreach( MeasurePoint currPoint in doorPoints )
			{
				if( currPoint.Y > largest )
				{
					largest = currPoint.Y;
				}
			}

			return largest;
		}

		/// <summary>
		/// Returns the lowest of the top points 2–4, the clear height at the top of the opening.
		/// </summary>
		private double GetShortestTopY()
		{
			double shortest = 1000;

			for (int i = 2; i < 5; i++)
			{
				if (GetDoorPoint(i).Y < shortest)
				{
					shortest = GetDoorPoint(i).Y;
				}
			}

			return shortest;
		}

		#endregion Helper Methods 

		#region Door System Measure Computations (4) 

		/// <summary>
		/// Bifold systems take the jamb width directly as the on-center width, leaving the actual
		/// width at 0 and the overlap at 1.5. Bypass systems split the jamb plus 1.5 per overlap
		/// among the doors. For example, a 60 jamb with 2 doors gives (60 + 1.5) / 2 = 30.75. Flush
		/// doors use that width as is. TruStile styles add 0.125 and round up to the next
		/// sixteenth, so 30.875 becomes 30.9375. Other styles need a catalog width whose tolerance
		/// window contains it. If no system matches, on-center and actual widths are 0.
		/// </summary>
		public ClosestBypassSlabWidthData GetClosestBypassSlabWidth( double jambWidth, Door door )
		{
			bool isWarning = false;
			double overlap;
			double actualDoorWidth = 0;
			double onCenterDoorWidth = 0;
			overlap = 1.5;

			DoorSystem system = new DoorSystem( door.System );
			if( system.Type == DoorSystemType.SingleBifold || system.Type == DoorSystemType.DoubleBifold )
			{
				onCenterDoorWidth = jambWidth;
			}
			else if( door.System.Contains("Bypass") )
			{
                double bypassTolerance = 1.5;
                int numOverlaps = 0;

                // Counts 2, 3 and 4 give 1, 2 and 2 overlaps, and any other count leaves zero
                // overlaps.
                if (door.NumDoors == 2)
                    numOverlaps = 1;
                else if (door.NumDoors == 3)
                    numOverlaps = 2;
                else if (door.NumDoors == 4)
                    numOverlaps = 2;

                double doorWidth = (jambWidth + (numOverlaps * bypassTolerance)) / (double)door.NumDoors;
					
				DataLayer db = DataLayer.GetInstance();
				long heightThicknessID = db.GetHeightThicknessID( door.Thickness, door.ClosestSlabLength );

                ArrayList widths = db.GetDoorWidths(door.StyleID, door.CoreID, heightThicknessID);
                double underTolerance = db.GetUnderDoorTolerance( door.StyleID );
				double overTolerance = db.GetOverDoorTolerance( door.StyleID );

				if (door.Family != null && (door.Family.Contains("Flush")))
				{
					 onCenterDoorWidth = doorWidth ;
					 actualDoorWidth = onCenterDoorWidth;
				}
				else if (DataLayer.GetInstance().IsTruStileStyle (door.StyleID))
				{
			
						onCenterDoorWidth = doorWidth +0.125;
						actualDoorWidth = RoundToNextSixteenth( onCenterDoorWidth );
				}
				else
				foreach( double width in widths )
				{
					double actualDoorWidthWithUDT = width - underTolerance;
					double actualDoorWidthWithODT = width + overTolerance;

					if( actualDoorWidthWithUDT <= doorWidth &&
						actualDoorWidthWithODT >= doorWidth )
					{
						onCenterDoorWidth = width;
						actualDoorWidth = doorWidth;
						break;
					}
				}

				// Falls back to the two catalog widths on either side of the requested width. Each
				// is scored by the overlap it would produce, and 100 marks a candidate whose
				// overlap falls outside 0.375–4.0. For example, with widths 30 and 32, under 0.25,
				// over 0.5, a jamb of 60 and 2 doors, the overlaps are 1.0 and 3.5. The deltas are
				// 0.5 and 2.0, so the code picks 30, with an actual width of 30.5 and an overlap
				// of 1.0.
				if( onCenterDoorWidth == 0 )
				{
					// didn't find it
					// get the next best size slab
					double corrToleranceDoorWidth = 0;
					double corrOnCenterDoorWidth = 0;
					int widthIndex = 0;

					// The first case has no smaller candidate and the second has no larger one; a
					// zero width turns off the matching overlap calculation below. An empty width
					// list ends up with zero candidates, which gives all-zero results.
					if( widths.Count > 0 && doorWidth < (double)widths[0] )
					{
						corrToleranceDoorWidth = 0;
						corrOnCenterDoorWidth = (double)widths[0];
					}
					else if( widths.Count > 0 && doorWidth > (double)widths[widths.Count - 1] )
					{
						corrToleranceDoorWidth = (double)widths[widths.Count - 1];
						corrOnCenterDoorWidth = 0;
					}
					else
					{
						widthIndex = 0;

						foreach( double width in widths )
						{
							if( width > doorWidth)
							{
								// The earlier branches guarantee widths[0] <= doorWidth here, so
								// widthIndex is at least 1 when the first larger width turns up.
								corrToleranceDoorWidth = (double)widths[widthIndex - 1];
								corrOnCenterDoorWidth = (double)widths[widthIndex];
								break;
							}

							widthIndex++;
						}
					}

					double overlapPlusTolerance = 0;
					double overlapMinusTolerance = 0;
						
					if( corrToleranceDoorWidth > 0 )
					{
						overlapPlusTolerance = ((corrToleranceDoorWidth + overTolerance) * (double)door.NumDoors - jambWidth) / numOverlaps;
					}

					if( corrOnCenterDoorWidth > 0 )
					{
						overlapMinusTolerance = ((corrOnCenterDoorWidth - underTolerance) * (double)door.NumDoors - jambWidth) / numOverlaps;
					}

					double deltaForOverlapTolerance = 100.0;
					double deltaForUnderlapTolerance = 100.0;

                    if ((overlapPlusTolerance >= 0.375 && overlapPlusTolerance <= 4.0))
							deltaForOverlapTolerance = bypassTolerance - overlapPlusTolerance;
		
                    if (overlapMinusTolerance <= 4.0 && overlapMinusTolerance >= 0.375)
							deltaForUnderlapTolerance = overlapMinusTolerance - bypassTolerance;

                    // If neither candidate is in range, width, actual width and overlap are all
                    // reported as 0. If only one is in range, the other's delta of 100 makes the
                    // comparison choose the one in range.
                    if ((deltaForUnderlapTolerance == 100.0) && (deltaForOverlapTolerance == 100.0))
					{
						onCenterDoorWidth = 0;
						actualDoorWidth = 0;
						overlap = 0;
					}
					else if( deltaForUnderlapTolerance > deltaForOverlapTolerance )
					{
						onCenterDoorWidth = corrToleranceDoorWidth;
						actualDoorWidth = corrToleranceDoorWidth + overTolerance;
						overlap = overlapPlusTolerance;
					}
					else
					{
						onCenterDoorWidth = corrOnCenterDoorWidth;
						actualDoorWidth = corrOnCenterDoorWidth - underTolerance;
						overlap = overlapMinusTolerance;
					}


					if (onCenterDoorWidth > 0)
					{
                        // A chosen slab still triggers a warning when its overlap falls outside
                        // 1.0–2.0.
                        if (overlap < 1.0 || overlap > 2.0)
						{
							isWarning = true;
						}
					}
				}
			}

			ClosestBypassSlabWidthData data = new ClosestBypassSlabWidthData();
			data.DoorWidth = onCenterDoorWidth;
			data.IsWarning = isWarning;
			data.Overlap = overlap;
			data.ActualDoorWidth = actualDoorWidth;
			return data;
		}

		/// <summary>
		/// Returns the first sixteenth strictly above the fraction, so the result is always greater
		/// than the input. For example, 30.2 gives 30.25, 30.125 gives 30.1875, and a whole 30.0
		/// gives 30.0625. Since the remainder is below 1, the loop always finds a match by i = 16.
		/// </summary>
		public double RoundToNextSixteenth( double value )
		{
			double retValue = 0;

			double whole = System.Math.Floor( value );
			double remainder = value - whole;

			for( int i = 0; i <= 16; i++ )
			{
				double eachSixteenth = (double)i/16.0;
				if( remainder < eachSixteenth )
				{
					retValue = whole + eachSixteenth;
					break;
				}
			}

			return retValue;
		}

		/// <summary>
		/// Picks the height rule by system name or type, tried in this order. Swing systems measure
		/// from the top of the outline to the higher bottom corner. Bifold and bypass systems use
		/// the lowest top point and do not apply shorten. Pocket, barn and prehung systems use the
		/// full Y span. Any other system returns 0.
		/// </summary>
		public double GetJambLength( string system, double shorten )
		{
			double length = 0;
			DoorSystem currSystem = new DoorSystem( system );
			if( system == "Single Swing" )
			{	//height
				length = GetLargestY() - GetTallestBottomY();;
				length -= shorten;
			}
			else if( system == "Double Swing" )
			{	//height
				length = GetLargestY() - GetTallestBottomY();;
				length -= shorten;
			}
			else if( currSystem.Type == DoorSystemType.SingleBifold || currSystem.Type == DoorSystemType.DoubleBifold )
			{	//height
				length = GetShortestTopY() - GetTallestBottomY();
			}
			else if( system.Contains("Bypass" ) )
			{	//height
				length = GetShortestTopY() - GetTallestBottomY();;
			}
			else if( system == "Pocket" || currSystem.Type == DoorSystemType.BarnDoor )
			{	//height
				length = GetLargestY() - GetSmallestY();
				length -= shorten;
			}
			else if( currSystem.Type == DoorSystemType.SingleInteriorPrehung )
			{	//height
				length = GetLargestY() - GetSmallestY();
				length -= shorten;
			}
			return length;
		}

		/// <summary>
		/// Bifold systems measure between the innermost left and right points (4–6 minus 0–2). All
		/// other listed systems use the full X extent, and an unlisted system returns 0.
		/// </summary>
		public double GetJambWidth( string system )
		{
			double width = 0;
			DoorSystem currSystem = new DoorSystem( system );
			if( system == "Single Swing" )
			{	//width
				width = GetLargestX() - GetSmallestX();
			}
			else if( system == "Double Swing" )
			{	//width
				width = GetLargestX() - GetSmallestX();
			}
			else if( currSystem.Type == DoorSystemType.SingleBifold || currSystem.Type == DoorSystemType.DoubleBifold )
			{	//width
				width = GetSmallestRightX() - GetLargestLeftX();
			}
			else if( system.Contains("Bypass" ) )
			{	//width
				width = GetLargestX() - GetSmallestX();
			}
			else if( system == "Pocket" || currSystem.Type == DoorSystemType.BarnDoor )
			{	//width
				width = GetLargestX() - GetSmallestX();
			}
			else if( currSystem.Type == DoorSystemType.SingleInteriorPrehung )
			{	//width
				width = GetLargestX() - GetSmallestX();;
			}

			return width;
		}

		/// <summary>
		/// Runs on corrected points. Each left point (0–2) moves 0.09375 toward negative X, and any
		/// point already at a negative X is pinned to -0.09375. For example, 0.05 becomes -0.04375
		/// and -0.2 becomes -0.09375. Each right point (4–6) is capped at the override width plus
		/// 0.09375. Point 3 is not touched.
		/// </summary>
		public  void  FitMeasurePointsToSlab (Door door , ValidationResult result)
		{
          
               for( int i = 0; i < 3; i++ )
               {
					MeasurePoint currPoint = (MeasurePoint)doorPoints[i];
					if( (currPoint.X - 0.09375) < -0.09375 )
					{
						currPoint.X = -0.09375;
					}
					else
					{
						currPoint.X -= 0.09375;
					}
               }

               for (int i = 4; i < 7; i++)
             {
                    MeasurePoint currPoint = (MeasurePoint)doorPoints[i];
               
                    if (currPoint.X > result.OverrideWidthAmount + 0.09375)
                    {
                         currPoint.X = result.OverrideWidthAmount + 0.09375;
                    }
               }
		
		}
		/// <summary>
		/// Uses top-right point 4 for a Left swing and top-left point 2 otherwise. The hinge centre
		/// is the mean of hinge points firstHingeIndex-1 and firstHingeIndex, so the index must be
		/// at least 1 and below HingePointCount. For example, a reference Y of 80 with hinges at
		/// 70.0 and 70.5 and a size of 3.5 gives 80 - 70.25 - 1.75 = 8.0.
		/// </summary>
		public double GetDistanceToTopOfHinge( string swing, double hingeSize, int firstHingeIndex )
		{
			double point1Y = 0;
			if( swing == "Left" )
			{
				point1Y = GetDoorPoint(4).Y;
			}
			else
			{
				point1Y = GetDoorPoint(2).Y;
			}

			double hingeInSameArea = ( GetHingePoint(firstHingeIndex - 1).Y + GetHingePoint(firstHingeIndex).Y ) / 2;
			return System.Math.Round( point1Y - hingeInSameArea - (hingeSize/2), 2 );
		}

		/// <summary>
		/// Picks the opposite corner from GetDistanceToTopOfHinge for the same swing. strikeIndex
		/// counts from 1, so 1 reads strike point 0. For example, a reference Y of 80 with the
		/// strike at 41.5 gives 38.5, rounded to 2 decimals.
		/// </summary>
		public double GetDistanceToCenterOfStrike( string swing, int strikeIndex )
		{
			double point1Y = 0;

			if( swing == "Left" )
			{
				point1Y = GetDoorPoint(2).Y; // door point in target area (top) to compare with latch
			}
			else
			{
				point1Y = GetDoorPoint(4).Y;; // door point in target area (bottom) to compare with latch
			}

			double strikeInSameArea = GetStrikePoint(strikeIndex - 1).Y;

			return System.Math.Round( point1Y - strikeInSameArea, 2 );
		}
		#endregion Door System Measure Computations 

		#region Overrides (1) 

		/// <summary>
		/// Declared with new, so it hides Object.ToString instead of overriding it, and a call
		/// through an object-typed reference does not reach it. The output looks like
		/// "[X1:0,Y1:0,Z1:0][X2:…]" for every door point.
		/// </summary>
		public new string ToString()
		{
			string result = "";

			for( int i = 0; i < doorPoints.Count; i++ )
			{
				MeasurePoint currentPoint = (MeasurePoint)doorPoints[i];
				result += "[X" + (i+1) + ":" + currentPoint.X + ",";
				result += "Y" + (i+1) + ":" + currentPoint.Y + ",";
				result += "Z" + (i+1) + ":" + currentPoint.Z + "]";
			}

			return result;
		}

		#endregion Overrides 

        /// <summary>
        /// Returns the matched catalog length, or 0, along with the bounds around jambLength; 200
        /// serves as the "no larger size" bound. For example, with lengths 80 and 84,
        /// under-tolerance 1 and over-tolerance 0.5, a jamb of 79.5 matches 80 with the window
        /// 79–80.5. A jamb of 81.5 matches nothing and returns bounds of 80 and 84.
        /// </summary>
        internal ClosestSlabLengthData GetClosestSlabLength(double jambLength, Door door)
        {
            double closestMatch = 0;
            double thicknessValue = door.Thickness;
            double smallerLength = 0;
            double largerLength = 200;
            double actualSmallestReal = 0;
            DataLayer dataLayer = DataLayer.GetInstance();
            ArrayList doorLengths = dataLayer.GetDoorLengths(door.CoreID, door.StyleID, thicknessValue);
            double hghtUndTol = dataLayer.GetHeightUnderDoorTolerance(door.StyleID);
            double hghtOvrTol = dataLayer.GetHeightOverDoorTolerance(door.StyleID);
            double actualLargestReal = 0;

            if (doorLengths.Count > 0)
            {
                actualSmallestReal = (double)doorLengths[0];
                actualLargestReal = (double)doorLengths[doorLengths.Count - 1];
            }

            if (jambLength < actualSmallestReal - hghtUndTol)
            {
                smallerLength = 0;
                largerLength = actualSmallestReal;
            }
            else if (jambLength > actualLargestReal + hghtOvrTol)
            {
                smallerLength = actualLargestReal;
                largerLength = 200;
            }
            else
            {
                int nextIndex = 1;
                double prevSize = 0;

                foreach (double slabLength in doorLengths)
                {
                    double actual = slabLength - hghtUndTol;
                    // If the previous slab is already below jambLength, the lower edge of this
                    // slab's window is raised to the previous slab length when the under-tolerance
                    // would reach below it. This keeps neighbouring windows from overlapping.
                    if (actual< prevSize && prevSize< jambLength)
                        actual = prevSize;
                    double actualSizeWithODT = slabLength + hghtOvrTol;

                    if (actual <= jambLength &&
                        actualSizeWithODT >= jambLength)
                    {
                        smallerLength = actual;
                        largerLength = actualSizeWithODT;
                        closestMatch = slabLength;
                        break;
                    }
                    else if (jambLength >  slabLength)
                    {
                        smallerLength = slabLength;

                        if (nextIndex < doorLengths.Count)
                        {
                            largerLength = (double)doorLengths[nextIndex];
                        }
                    }

                    nextIndex++;
                    prevSize = slabLength;
                }
            }


            return new ClosestSlabLengthData(closestMatch, smallerLength, largerLength)
            {
                OverTolerance = hghtOvrTol,
                UnderTolerance = hghtUndTol
            };
        }

        /// <summary>
        /// Flush and TruStile doors return a computed width directly, with both outputs set to it.
        /// For other styles the logic follows GetClosestSlabLength, but with width tolerances, 100
        /// as the upper bound and no raised lower edge. For example, with widths 30 and 32, under
        /// 0.25 and over 0.5, 30.25 returns 30 and 30.75 returns 0 with bounds 30 and 32.
        /// </summary>
        public double GetClosestSlabWidth(double widthToCheck, Door door, ArrayList widths, out double smallerWidth, out double largerWidth)
        {
            double closestMatch = 0;
            smallerWidth = 0;
            largerWidth = 100;
            double underTolerance = DataLayer.GetInstance().GetUnderDoorTolerance(door.StyleID);
            double overTolerance = DataLayer.GetInstance().GetOverDoorTolerance(door.StyleID);

            if (door.Family != null && (door.Family.Contains("Flush")))
            {
                closestMatch = widthToCheck;
                smallerWidth = closestMatch;
                largerWidth = closestMatch;
                return closestMatch;
            }
            else if (DataLayer.GetInstance().IsTruStileStyle(door.StyleID))
            {

                closestMatch = widthToCheck + 0.125;
                closestMatch = RoundToNextSixteenth(closestMatch);
                smallerWidth = closestMatch;
                largerWidth = closestMatch;
                return closestMatch;
            }

            double actualSmallestWidth = 0;
            double actualLargestWidth = 0;

            if (widths.Count > 0)
            {
                actualSmallestWidth = (double)widths[0];
                actualLargestWidth = (double)widths[widths.Count - 1];
            }

            if (widthToCheck < actualSmallestWidth - underTolerance)
            {
                smallerWidth = 0;
                largerWidth = actualSmallestWidth;
            }
            else if (widthToCheck > actualLargestWidth + overTolerance)
            {
                smallerWidth = actualLargestWidth;
                largerWidth = 100;
            }
            else
            {
                int nextIndex = 1;

                foreach (double width in widths)
                {
                    double actualSizeWithUDT = width - underTolerance;
                    double actualSizeWithODT = width + overTolerance;

                    if (actualSizeWithUDT <= widthToCheck &&
                        actualSizeWithODT >= widthToCheck)
                    {
                        smallerWidth = actualSizeWithUDT;
                        largerWidth = actualSizeWithODT;
                        closestMatch = width;
                        break;
                    }
                    else if (widthToCheck > width)
                    {
                        smallerWidth = width;

                        if (nextIndex < widths.Count)
                        {
                            largerWidth = (double)widths[nextIndex];
                        }
                    }

                    nextIndex++;
                }
            }

            return closestMatch;
        }



        /// <summary>
        /// Packs the result and bounds of the out-parameter overload together with this style's
        /// width tolerances. Those tolerances are read from DataLayer a second time.
        /// </summary>
        public ClosestSlabWidthData GetClosestSlabWidth(double widthToCheck, Door door, ArrayList widths)
        {
            double smaller = 0;
            double larger = 0;
            double value = GetClosestSlabWidth(widthToCheck, door, widths, out smaller, out larger);
            DataLayer dataLayer = DataLayer.GetInstance();
            double underTolerance = dataLayer.GetUnderDoorTolerance(door.StyleID);
            double overTolerance = dataLayer.GetOverDoorTolerance(door.StyleID);

            return new ClosestSlabWidthData(value, smaller, larger)
            {
                OverTolerance = overTolerance,
                UnderTolerance = underTolerance
            };
		}
	}
}
