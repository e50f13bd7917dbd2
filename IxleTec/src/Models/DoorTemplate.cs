/*
 * Holds the on-screen measuring template for one door. SelectDoorTemplate picks a template XML
 * from the door's system and swing, sets the door's point limits, and has the serializer load that
 * template into this object. DrawDoorTemplate then paints the door image, hinge and lockset images
 * at the stored positions, an optional highlight overlay and optional dimension lines. The
 * Next/Previous methods walk a cursor (currentType plus a 1-based currentPosition) through the
 * door, hinge and latch position lists in that order. HighlightMeasureLocation turns that cursor
 * into the ImagePosition that the next draw marks, and xOffset/yOffset shift every drawn element
 * together.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using LoreSoft.MathExpressions;
using IxleTec.XmlSerialization;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for DoorTemplate.
	/// </summary>
	public class DoorTemplate : IDoorTemplate
	{
		/// <summary>
		/// Width and height are bound as W and H in ResolveFormula and size the lines in
		/// DrawDimensions; the hinge and latch edge tests use the door image's own width instead.
		/// </summary>
		float width;		// 	Window Width
		float height;		//	Window Height		
		/// <summary>
		/// Added to every X coordinate that is drawn, so the whole template moves as one; yOffset
		/// does the same for Y.
		/// </summary>
		float xOffset;		//  Used when the user wants to move the door template around
		float yOffset;		//	Used when the user wants to move the door template around
		string _topDimension;
		string _bottomDimension;
		string _leftDimension;
		string _rightDimension;
		Door _door;

		/// <summary>
		/// The three lists hold ImagePosition objects. The Next/Previous cursor walks them as door,
		/// then hinge, then latch, and DrawDoorTemplate places one image per hinge and latch entry.
		/// </summary>
		private ArrayList doorMeasurePositions = new ArrayList();

		private ArrayList hingeMeasurePositions = new ArrayList();

		private ArrayList latchMeasurePositions = new ArrayList();

		/// <summary>
		/// Indicates whether the image being worked on is the door, a hinge, or a latch.
		/// </summary>
		private MeasureType currentType = MeasureType.Door;

		/// <summary>
		/// 1-based, because HighlightMeasureLocation reads index currentPosition - 1; it is 0 only
		/// while switching type inside a step or after the last position has been passed.
		/// </summary>
		private int currentPosition = 1;

		private Bitmap _doorBitmap;

		/// <summary>
		/// One slot per drawn hinge position, so the hinge loop fits 20 positions and the latch
		/// loop 5; the images stay in fields so the next draw can dispose them.
		/// </summary>
		private Bitmap[] _hingeBitmaps = new Bitmap[20];

		private Bitmap[] _latchBitmaps = new Bitmap[5];

		/// <summary>
		/// Set by HighlightMeasureLocation together with _drawCircle; UnhighlightMeasureLocation
		/// clears only the flag, and the overlay is drawn only when the flag is set and a position
		/// exists.
		/// </summary>
		private ImagePosition _currentImagePosition;

		private bool _drawCircle;

		#region Properties
		public float Width
		{
			get { return width; }
			set { width = value; }
		}

		public float Height
		{
			get { return height; }
			set { height = value; }
		}

		public float XOffset
		{
			get { return xOffset; }
			set { xOffset = value; }
		}

		public float YOffset
		{
			get { return yOffset; }
			set { yOffset = value; }
		}

		public ArrayList DoorMeasurePositions
		{
			get { return doorMeasurePositions; }
			set { doorMeasurePositions = value; }
		}

		public ArrayList HingeMeasurePositions
		{
			get { return hingeMeasurePositions; }
			set { hingeMeasurePositions = value; }
		}

		public ArrayList LatchMeasurePositions
		{
			get { return latchMeasurePositions; }
			set { latchMeasurePositions = value; }
		}

		public MeasureType CurrentType
		{
			get { return currentType; }
			set { currentType = value; }
		}

		public int CurrentPosition
		{
			get { return currentPosition; }
			set { currentPosition = value; }
		}

		//  Used to model the door
		public DoorTemplate( Door door ) { _door = door; }

		public string TopDimension
		{
			get { return _topDimension; }
			set { _topDimension = value; }
		}

		public string BottomDimension
		{
			get { return _bottomDimension; }
			set { _bottomDimension = value; }
		}

		public string LeftDimension
		{
			get { return _leftDimension; }
			set { _leftDimension = value; }
		}

		public string RightDimension
		{
			get { return _rightDimension; }
			set { _rightDimension = value; }
		}

		#endregion

		/// <summary>
		/// Fetches the template file for the particular door type.
		/// Yes, you could store these files in one file... but it
		/// would be easier to debug with different files.
		/// </summary>
		public void SelectDoorTemplate()
		{
			DoorTemplateXmlSerializer serializer = new DoorTemplateXmlSerializer();

			DoorSystem	theDoorSystem	=	new DoorSystem (_door.System);

			// Branch order matters: system names are tested before swing, so double, bifold,
			// bypass, pocket and barn systems never reach the Left/Right branches. If no branch
			// matches (e.g. Swing is neither value), nothing is loaded and the door's point limits
			// stay as they were.
			if( _door.System == "Double Swing" || _door.System == "Double Prehung" )
			{
				int locksetBoring = 0;

				_door.Measurements.MaxDoorPoints = 7;
				// HingesPerDoor × 4 on double doors against × 2 on single doors; e.g. 3 hinges per
				// door gives 12 here and 6 on a single.
				_door.Measurements.MaxHingePoints = _door.HingesPerDoor * 4;
				_door.Measurements.MaxLatchPoints = 0;

				// The template path is built from the application's start-up folder, and this
				// object is passed as the load target together with the hinge count and boring
				// code.
				serializer.LoadFromXml( Application.StartupPath + "\\Templates\\Double.xml", _door.HingesPerDoor, locksetBoring, this );
			}
			else if( theDoorSystem.Type == DoorSystemType.SingleBifold || theDoorSystem.Type == DoorSystemType.DoubleBifold )
			{
				int locksetBoring = 0;

				_door.Measurements.MaxDoorPoints = 7;
				_door.Measurements.MaxHingePoints = 0;
				_door.Measurements.MaxLatchPoints = 0;

				serializer.LoadFromXml( Application.StartupPath + "\\Templates\\Bifold.xml", _door.HingesPerDoor, locksetBoring, this );
			}
			else if( _door.System.Contains("Bypass") )
			{
				int locksetBoring = 0;

				_door.Measurements.MaxDoorPoints = 7;
				_door.Measurements.MaxHingePoints = 0;
				_door.Measurements.MaxLatchPoints = 0;

				serializer.LoadFromXml( Application.StartupPath + "\\Templates\\Bypass.xml", _door.HingesPerDoor, locksetBoring, this );
			}
			else if( _door.System == "Pocket" || theDoorSystem.Type == DoorSystemType.BarnDoor )
			{
				int locksetBoring = 0;

				_door.Measurements.MaxDoorPoints = 7;
				_door.Measurements.MaxHingePoints = 0;
				_door.Measurements.MaxLatchPoints = 0;

				serializer.LoadFromXml( Application.StartupPath + "\\Templates\\Pocket.xml", _door.HingesPerDoor, locksetBoring, this );
			}
			else if( _door.Swing == "Left" )
			{
				int locksetBoring = 0;

				_door.Measurements.MaxDoorPoints = 7;
				_door.Measurements.MaxHingePoints = _door.HingesPerDoor * 2;
				_door.Measurements.MaxLatchPoints = 0;

				// Boring code 0 means none, 1 Standard and 2 Deadbolt; the code equals the number
				// of latch points allowed and is handed to the loader.
				if( _door.LocksetBoring == "Standard" )
				{
					locksetBoring = 1;
					_door.Measurements.MaxLatchPoints = 1;
				}
				else if( _door.LocksetBoring == "Deadbolt" )
				{
					locksetBoring = 2;
					_door.Measurements.MaxLatchPoints = 2;
				}

				serializer.LoadFromXml( Application.StartupPath + "\\Templates\\LeftSingle.xml", _door.HingesPerDoor, locksetBoring, this );
			}
			else if( _door.Swing == "Right" )
			{
				int locksetBoring = 0;

				_door.Measurements.MaxDoorPoints = 7;
				_door.Measurements.MaxHingePoints = _door.HingesPerDoor * 2;
				_door.Measurements.MaxLatchPoints = 0;

				if( _door.LocksetBoring == "Standard" )
				{
					locksetBoring = 1;
					_door.Measurements.MaxLatchPoints = 1;
				}
				else if( _door.LocksetBoring == "Deadbolt" )
				{
					locksetBoring = 2;
					_door.Measurements.MaxLatchPoints = 2;
				}

				serializer.LoadFromXml( Application.StartupPath + "\\Templates\\RightSingle.xml", _door.HingesPerDoor, locksetBoring, this );
			}
		}

		/// <summary>
		/// Draws the door template onto the graphic that is passed in.
		/// </summary>
		/// <param name="gfx">The graphic that will hold the template.</param>
		/// <param name="showDimensions">Indicates whether or not to show
		/// the pre-generated dimensions.</param>
		public void DrawDoorTemplate( Graphics gfx, bool showDimensions )
		{
			// Images from the previous draw are disposed before new ones are fetched, since every
			// call reloads all of them from resources.
			if( _doorBitmap != null )
			{
				_doorBitmap.Dispose();
			}

			foreach( Bitmap hingeBitmap in _hingeBitmaps )
			{
				if( hingeBitmap != null )
				{
					hingeBitmap.Dispose();
				}
			}

			foreach( Bitmap latchBitmap in _latchBitmaps )
			{
				if( latchBitmap != null )
				{
					latchBitmap.Dispose();
				}
			}

			Pen pen = new Pen(Color.Black);
			pen.Width = 1.0f;		

			DoorSystem	theDoorSystem	=	new DoorSystem (_door.System);

			// Only two door images are used: bifold and bypass systems reuse the double image,
			// while pocket, barn and unmatched systems use the single one.
			if( _door.System == "Single Swing" )
			{
				_doorBitmap = Properties.Resources.door_nohinges;
			}
			else if( _door.System == "Double Swing" || _door.System == "Double Prehung" )
			{
				_doorBitmap = Properties.Resources.doubledoor_nohinges_03;
			}
			else if( theDoorSystem.Type == DoorSystemType.SingleBifold || theDoorSystem.Type == DoorSystemType.DoubleBifold )
			{
				_doorBitmap = Properties.Resources.doubledoor_nohinges_03;
			}
			else if( _door.System.Contains("Bypass") )
			{
				_doorBitmap = Properties.Resources.doubledoor_nohinges_03;
			}
			else if( _door.System == "Pocket" || theDoorSystem.Type == DoorSystemType.BarnDoor )
			{
				_doorBitmap = Properties.Resources.door_nohinges;
			}
			else 
			{
				_doorBitmap = Properties.Resources.door_nohinges;
			}
				
			// The door is drawn first so that hinges, latches and the overlay paint over it.
			gfx.DrawImage( _doorBitmap, xOffset, yOffset );

			Pen hingePen = new Pen(Color.DarkBlue);
			hingePen.Width = 3.0f;		

			int	index	=	0;
			foreach( ImagePosition pos in hingeMeasurePositions )
			{
				_hingeBitmaps[index] = Properties.Resources.hinge;
				float	hingeOffsetX	=	5;

                // A hinge whose X equals the door image width sits on the right edge; its image is
                // turned 180° and moved 15 px left so it lies inside the door, while left-edge
                // hinges move 5 px right.
                if (pos.X == _doorBitmap.Width)
                {
                    hingeOffsetX = -15;
                    _hingeBitmaps[index].RotateFlip(RotateFlipType.Rotate180FlipNone);
                }

				// Subtracting half the image height centres the hinge on pos.Y; e.g. a 40 px tall
				// image at Y 100 is drawn from 80.
				gfx.DrawImage( _hingeBitmaps[index], xOffset + pos.X + hingeOffsetX, yOffset + pos.Y - (_hingeBitmaps[index].Height / 2) );
				index++;
			}

			Pen latchPen = new Pen(Color.DarkBlue);
			latchPen.Width = 3.0f;		

			index = 0;
			
			// index and index2 advance together. Index 0 with more than one latch position marks
			// the first latch, which gets the deadbolt image and, on the right edge, a -10 offset
			// instead of -25.
			int	index2	=	0;
			foreach( ImagePosition pos in latchMeasurePositions )
			{
				_latchBitmaps[index2] = Properties.Resources.lockset;

				//	Add a second latch for Deadbolt Single Doors only.
				//
				if( latchMeasurePositions.Count > 1 && index == 0 )
				{
					_latchBitmaps[index2].Dispose();
					_latchBitmaps[index2] = Properties.Resources.deadbolt;
				}

				float	latchOffsetX	=	3;

				if( pos.X == _doorBitmap.Width )
				{
					latchOffsetX = -25;

					//	Not the best of places for this... but... geez...
					//
					if( latchMeasurePositions.Count > 1 && index == 0 )
					{
						latchOffsetX = -10;
					}

					_latchBitmaps[index2].RotateFlip(RotateFlipType.Rotate180FlipNone);
				}

				gfx.DrawImage( _latchBitmaps[index2], xOffset + pos.X + latchOffsetX, yOffset + pos.Y - (_latchBitmaps[index2].Height / 2) );

				index++;
				index2++;
			}

			// Drawn after every image so the overlay stays on top; it is skipped while no position
			// is highlighted.
			if( _drawCircle && _currentImagePosition != null )
			{
				this.DrawMeasureIndicator( gfx, _currentImagePosition.X, _currentImagePosition.Y );
			}

			if( showDimensions )
			{
				this.DrawDimensions( gfx, pen );
			}

			pen.Dispose();
			hingePen.Dispose();
			latchPen.Dispose();
		}

		/// <summary>
		/// This one is similar to the MoveUp call except this one is used when
		/// the user hits the Next button.
		/// </summary>
		/// <returns>True when the last measure position has been passed.</returns>
		public bool HighlightNextMeasureLocation()
		{
			// The blocks fall through within one call. With 7 door points and currentPosition 7,
			// the door block switches to Hinge at 0 and the hinge block then steps to 1. If there
			// are no hinges, the same call goes on to latch 1.
			bool reachedMaxPositions = false;

			if( currentType == MeasureType.Door )
			{
		        if( currentPosition >= doorMeasurePositions.Count )
				{
					currentType = MeasureType.Hinge;
					currentPosition = 0;
				}
				else
				{
					currentPosition++;
				}
			}
			
			if( currentType == MeasureType.Hinge )
			{
				if( currentPosition >= hingeMeasurePositions.Count )
				{
					currentType = MeasureType.Latch;
					currentPosition = 0;
				}
				else
				{
					currentPosition++;
				}
			}

			if( currentType == MeasureType.Latch )
			{
				if( currentPosition >= latchMeasurePositions.Count )
				{
					// Past the last latch, or once every list is used up, the cursor becomes None,
					// the door is flagged measured and true is returned; no new highlight is set.
					currentType = MeasureType.None;
					reachedMaxPositions = true;
					_door.IsMeasured = true;
                    currentPosition = 0;
				}
				else
				{
					currentPosition++;
				}
			}

			if( currentType != MeasureType.None )
			{
				this.HighlightMeasureLocation();
			}

			return reachedMaxPositions;
		}

		/// <summary>
		/// This method is called when the user hits the 'Previous' button.
		/// We have to be carefully going back.
		/// </summary>
		public void HighlightPreviousMeasureLocation()
		{
			// done gates the cascade. Once a block has stepped, done is cleared if the category
			// stepped into has positions, so the following block does not step a second time in
			// the same call.
			bool	done	=	true;

			// Coming from None, the cursor is placed at the end of the last non-empty list, and
			// the block for that type then steps back from there.
			if( currentType == MeasureType.None )
			{
				if( latchMeasurePositions.Count > 0 )
				{
					currentType = MeasureType.Latch;
					currentPosition = latchMeasurePositions.Count;
				}
				else if( hingeMeasurePositions.Count > 0 )
				{
					currentType = MeasureType.Hinge;
					currentPosition = hingeMeasurePositions.Count;
				}
				else
				{
					currentType = MeasureType.Door;
					currentPosition = doorMeasurePositions.Count;
				}
			}

			if( currentType == MeasureType.Latch )
			{
				if( currentPosition == 1 )
				{
					currentType = MeasureType.Hinge;
					currentPosition = hingeMeasurePositions.Count;
				}
				else
				{
					currentPosition--;
				}

				if( hingeMeasurePositions.Count > 0 )
				{
					done = false;
				}
			}

			if( currentType == MeasureType.Hinge && done )
			{
				if( currentPosition == 1 )
				{
					currentType = MeasureType.Door;
					currentPosition = doorMeasurePositions.Count;
				}
				else
				{
					currentPosition--;
				}

				if( doorMeasurePositions.Count > 0 )
				{
					done = false;
				}
			}

			if( currentType == MeasureType.Door && done )
			{
				// The door position never drops below 1.
				if( currentPosition != 1 )
				{
					currentPosition--;
				}
			}

			this.HighlightMeasureLocation();
		}

		public void HighlightMeasureLocation()
        {
			ImagePosition pos = null;

			if( currentType == MeasureType.Door )
			{
				// When the type is None, pos stays null, so the next draw shows no overlay even
				// though _drawCircle is set.
				pos = (ImagePosition)doorMeasurePositions[currentPosition - 1];
			}
			else if( currentType == MeasureType.Hinge )
			{
				pos = (ImagePosition)hingeMeasurePositions[currentPosition - 1];
			}
			else if( currentType == MeasureType.Latch )
			{
                pos = (ImagePosition)latchMeasurePositions[currentPosition - 1];
			}

			_currentImagePosition = pos;
			_drawCircle = true;
		}

		public void UnhighlightMeasureLocation()
		{
			_drawCircle = false;
		}

		/// <summary>
		/// Evaluates a formula using the template width (W) and height (H).
		/// </summary>
		/// <param name="formula">The formula to evaluate.</param>
		/// <returns>The evaluated value.</returns>
		public float ResolveFormula( string formula )
		{
			MathEvaluator me = new MathEvaluator();

			// Each call builds a new evaluator with W and H bound to the current width and height;
			// e.g. "W/2" with width 30 gives 15, and the double result is narrowed to float.
			me.Variables.Add("W", width);
			me.Variables.Add("H", height);

			return Convert.ToSingle( me.Evaluate( formula ) );
		}

		/// <summary>
		/// Draws the dimensions.
		/// </summary>
		/// <param name="gfx">The graphics object where the dimensions will be drawn.</param>
		/// <param name="pen">The pen used for the dimension lines.</param>
		private void DrawDimensions( Graphics gfx, Pen pen )
		{
			// The 15 values leave a gap on each side of a midpoint for the label, and the 10
			// values inset the lines from the edges; the vertical sides use yOffSet2 as their
			// horizontal inset and xOffSet2 as their gap.
			int	xOffSet		=	15;
			int	yOffSet		=	10;
			int yOffSet2	=	10;
			int xOffSet2	=	15;

			//	Create a font and a brush that will be used to draw text.
			//
			Font	font		=	new System.Drawing.Font("Arial", 10);
			Brush	brush		=	new SolidBrush(Color.Black);			

			//	Draw the first left dimension.
			//
			gfx.DrawLine( pen, xOffset + yOffSet2, yOffset + xOffSet2, xOffset + yOffSet2, yOffset + (height / 2.0f) - xOffSet2);
			gfx.DrawLine( pen, xOffset + yOffSet2, yOffset + (height / 2.0f) + xOffSet2, xOffset + yOffSet2, yOffset + height - xOffSet2);
			// The label text is a fixed string; only its position depends on width and height.
			gfx.DrawString( "80", font, brush, xOffset + yOffSet2/2, height/2 + yOffset - xOffSet2);

			//	Draw the first right dimension.
			//
			gfx.DrawLine( pen, xOffset + width - yOffSet2, yOffset + xOffSet2, xOffset + width - yOffSet2, yOffset + (height / 2.0f) - xOffSet2);
			gfx.DrawLine( pen, xOffset + width - yOffSet2, yOffset + (height / 2.0f) + xOffSet2, xOffset + width - yOffSet2, yOffset + height - xOffSet2);
			gfx.DrawString( "80", font, brush, xOffset + width - (yOffSet2*2), height/2 + yOffset - xOffSet2);

			//	Draw the first top dimension
			//
			gfx.DrawLine( pen, xOffset + xOffSet, yOffset + yOffSet, xOffset + (width / 2.0f) - xOffSet, yOffset + yOffSet);
			gfx.DrawLine( pen, xOffset + (width / 2.0f) + xOffSet, yOffset + yOffSet, xOffset + width - xOffSet, yOffset + yOffSet);
			gfx.DrawString( "30", font, brush, xOffset + width/2 - 5, yOffset + yOffSet/2 );

			//	Draw the first bottom dimension
			//
			gfx.DrawLine( pen, xOffset + xOffSet, yOffset + height - yOffSet, xOffset + (width / 2.0f) - xOffSet, yOffset + height - yOffSet);
			gfx.DrawLine( pen, xOffset + (width / 2.0f) + xOffSet, yOffset + height - yOffSet, xOffset + width - xOffSet, yOffset + height - yOffSet);
			gfx.DrawString( "30", font, brush, xOffset + width/2, yOffset + height - yOffSet);

			font.Dispose();
			brush.Dispose();
		}

		/// <summary>
		/// Draws an indicator that shows where to place the measurement
		/// tool for the door, hinge, or latch.
		/// </summary>
		/// <param name="gfx">The graphics object where the indicator will be drawn.</param>
		/// <param name="startX">The starting X position that denotes the measure indicator position..</param>
		/// <param name="startY">The starting Y position that denotes the measure indicator position.</param>
		private void DrawMeasureIndicator( Graphics gfx, float startX, float startY )
		{
			Bitmap internalBitmap = null;
			float offsetX = 0;
			float offsetY = 0;

			// startY 0 means a top-edge point, so the indicator moves below it. Any startX above 0
			// counts as the right side, where the image is turned 180° and shifted 25 px left.
			if( currentType == MeasureType.Door )
			{
				internalBitmap = Properties.Resources.icon_overlay20;

				offsetX = 5;
				offsetY = -15;

				if( startY == 0 )
				{
					offsetY = 8;
				}

				if( startX > 0 )
				{
					internalBitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
					offsetX = -25;
				}
			}
			else if( currentType == MeasureType.Hinge )
			{
				offsetY = -25;

				if( startX > 0 )
				{
					// Odd and even hinge positions alternate between two overlay images; e.g.
					// position 1 uses the …1 image and position 2 the …2 image.
					if( (currentPosition % 2) == 0 )
					{
						internalBitmap = Properties.Resources.hinge_over_R2;
						offsetX = -53;
					}
					else
					{
						internalBitmap = Properties.Resources.hinge_over_R1;
						offsetX = -53;
					}
				}
				else
				{
					if( (currentPosition % 2) == 0 )
					{
						internalBitmap = Properties.Resources.hinge_over_L2;
						offsetX = 4;
					}
					else
					{
						internalBitmap = Properties.Resources.hinge_over_L1;
						offsetX = 4;
					}
				}
			}
			else if( currentType == MeasureType.Latch )
			{
				// The first of several latch positions is the deadbolt, matching the image choice
				// in DrawDoorTemplate.
				if( latchMeasurePositions.Count > 1 && currentPosition == 1 )
				{
					internalBitmap = Properties.Resources.deadbolt_over;
				}
				else
				{
					internalBitmap = Properties.Resources.lockset_red;
				}

				offsetY = -9;

				if( startX > 0 )
				{
					internalBitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);

					offsetX = -25;

					//	Not the best of places for this... but... geez...
					//
					if( latchMeasurePositions.Count > 1 && currentPosition == 1 )
					{
						offsetX = -10;
					}
				}
				else
				{
					offsetX = 3;
				}
			}

			if( currentType == MeasureType.Hinge )
			{
				if( internalBitmap != null )
				{
					// Hinge overlays are scaled to 52×39; the other overlays draw at their native
					// size.
					gfx.DrawImage( internalBitmap, xOffset + startX + offsetX, yOffset + startY + offsetY, 52f, 39f );
				}
			}
			else
			{
				if( internalBitmap != null )
				{
					gfx.DrawImage( internalBitmap, xOffset + startX + offsetX, yOffset + startY + offsetY );
				}
			}

			if( internalBitmap != null )
			{
				// Disposed after drawing because each call fetches its own overlay image.
				internalBitmap.Dispose();
			}
		}
	}
}
