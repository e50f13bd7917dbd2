/*
 * Runs calibration walks for a measuring device: each walk steps an expected X, Y, Z position
 * along a fixed path around a frame and records the device's yaw, pitch and length counts at every
 * position. A walk button picks the walk type and calls StartMeasuring, which sets the first
 * position, the point count and a fresh row buffer. After that, CalibrateTimer ticks count down
 * and capture on their own, the yellow hardware button captures at once, and the red button or
 * Back Up steps back one point. IncrementCoordinates and DecrementCoordinates move the position
 * and clamp it onto the frame's corners and holes. When the point count passes the walk's total,
 * StopMeasuring writes the buffer to a per-walk CSV, and ConsolidateButton_Click merges those CSVs
 * into full.csv.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.IO.Ports;
using System.Media;

namespace IxleTec
{
	/// <summary>
	/// All walk state is held in fields shared by the timer, the buttons and the hardware-button
	/// handlers, and all of them run on the UI thread.
	/// </summary>
	public class SubPageScribeCalibration : UserControl
	{
		/// <summary>
		/// Counts timer ticks since secondCountdown last dropped, and wraps back to 0 at 10.
		/// </summary>
		private int tickCounter = 0;
		/// <summary>
		/// Seconds left before the timer captures on its own: 5 when a walk starts, and 3 after
		/// each capture or Back Up.
		/// </summary>
		private int secondCountdown = 5;
        /// <summary>
        /// Cleared while the timer tick is capturing, so the countdown doesn't move during the
        /// sleeps and beeps.
        /// </summary>
        private bool canCountdown = true;
        private SoundPlayer soundPlayer;
        private PhidgetsInterop device;

		// Variables for calibrating
		private bool measuring = false;
		/// <summary>
		/// Starts at 1, and CaptureData writes it to slot currentPoint - 1; once it exceeds
		/// maxPoints the walk is complete.
		/// </summary>
		private int currentPoint = 0;  // What point we are measuring out of our max points
		private int maxPoints = 0;     // How many total points we are going to measure
        /// <summary>
        /// 81 matches the left walk: -1.9, -1, then 0 through 77 in steps of 1, then 77.9.
        /// </summary>
        private int leftSidePoints = 81;      // How many points to measure on the left side
        /// <summary>
        /// The right walk visits the same 81 heights in reverse, from 77.9 down to -1.9.
        /// </summary>
        private int rightSidePoints = 81;     // How many points to measure on the right side
        /// <summary>
        /// 27 matches the top walk: -12.925, then -12 through 12, then 12.925.
        /// </summary>
        private int topPoints = 27;           // How many points to measure on the top
        /// <summary>
        /// Nine points at 0.5 apart, from -8.925 out to -12.925.
        /// </summary>
        private int bottomLeftPoints = 9;     // How many points to measure on the bottom left side
        /// <summary>
        /// Nine points at 0.5 apart, from 12.925 in to 8.925.
        /// </summary>
        private int bottomRightPoints = 9;     // How many points to measure on the bottom right side
        private double punchHoleDepth;
        private double frameInsertThickness;
        private double bottomFrameThickness;
        private double bottomY;
        private double xDistance;
        private double topY;
        /// <summary>
        /// SetFrameSize assigns all four hole positions again, and it sets topHoleY to 77, not the
        /// 78 given here.
        /// </summary>
        private double leftHoleX = -12;
        private double rightHoleX = 12;
        private double bottomHoleY = -1;
        private double topHoleY = 78;

        /// <summary>
        /// SetFrameSize derives these corner and edge values; the walks clamp to them and compare
        /// against them for exact equality after rounding.
        /// </summary>
        private double topLeftCornerX = 0;
        private double topRightCornerX = 0;
        private double topCornerY = 0;
        private double leftX = 0;
        private double rightX = 0;

        /// <summary>
        /// Lines that bound the two bottom walks, set 0.5 and 4 units in from each top corner X.
        /// </summary>
        private double leftOuterLineX = 0;
        private double rightOuterLineX = 0;
        private double leftInnerLineX = 0;
        private double rightInnerLineX = 0;

        /// <summary>
        /// Step for the left, right and top walks; the bottom walks use bottomLineIncrement.
        /// </summary>
        private double holeIncrement = 1;   // Each position we move to while calibrating         
        private double bottomLineIncrement = .5;
        private string measureType = "LeftSide"; // Current calibration type being measured
		private double currentX = 0;        // Our current X position along a calibration line
		private double currentY = 0;        // Our current Y position along a calibration line
		private double currentZ = 0;        // Our current Z position along a calibration line
        /// <summary>
        /// One CSV row per point, sized to maxPoints by StartMeasuring.
        /// </summary>
        private string[] calibrationData;
        private IContainer components;
        private Button CalibrateLeftSideButton;
        private Button CalibrateTopButton;
        private Button CalibrateRightSideButton;
        private Label TimerLabel;
        private Label StatusLabel;
        private Button BackupButton;
        private Timer CalibrateTimer;
        private Button BackButton;
        private Button StopButton;
        private Button CalibrateTop90Button;
        private Button IndexRangeButton;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label ExpectedXLabel;
        private Label ExpectedYLabel;
        private Label ExpectedZLabel;
        private Button CalibrateBottomLeftSideButton;
        private Button CalibrateBottomRightSideButton;
        private Button GoButton;
        private TextBox NumPointsTextBox;
        private Label label4;
        private Label label5;
        private Label SerialNumberLabel;
        private HeaderControl headerControl1;
        private Button ConsolidateButton;



        /// <summary>
        /// The device is stored before the layout is built, and SetFrameSize runs afterwards so the
        /// geometry is ready before any walk can start.
        /// </summary>
        public SubPageScribeCalibration(PhidgetsInterop device)
		{
            this.device = device;
			InitializeComponent();
            soundPlayer = new SoundPlayer();
            SetFrameSize();
		}

        /// <summary>
        /// Worked values: xDistance = 13 - 0.075 + 0.012 = 12.937, the corners are at X = ±12.925
        /// with Y = 77.9, topY = 77.912, the outer lines are at ±12.425 and the inner lines at
        /// ±8.925.
        /// </summary>
        private void SetFrameSize()
        {
            punchHoleDepth = .012;
            frameInsertThickness = .075;
            bottomFrameThickness = .125;
            bottomY = -1.9; // Hard coded for now but bottom frame thickness - frame insert thickness
            xDistance = 13 - frameInsertThickness + punchHoleDepth;

            topLeftCornerX = -1 * (13 - frameInsertThickness);
            topRightCornerX = 13 - frameInsertThickness;                
            // 78.1 - 0.125 - 0.075 = 77.9, and rounding to 4 places keeps it exactly equal to the
            // rounded positions the walks produce.
            topCornerY = Math.Round(78.1 - bottomFrameThickness - frameInsertThickness,4);
            // 77.9 + 0.012 = 77.912; this is the Y used for the top walk's points between its
            // corners.
            topY = Math.Round(78.1 - bottomFrameThickness - frameInsertThickness + punchHoleDepth,4);
            leftX = -1 * xDistance;
            leftHoleX = -12;
            rightHoleX = 12;
            bottomHoleY = -1;
            // Overrides the field's 78, so the left and right walks stop on 77 before jumping to
            // the corner at 77.9.
            topHoleY = 77;
            rightX = xDistance;


            leftOuterLineX = topLeftCornerX + .5;
            rightOuterLineX = topRightCornerX - .5;
            leftInnerLineX = leftOuterLineX + 3.5;
            rightInnerLineX = rightOuterLineX - 3.5;
        }



        // Functions for calibration
		private void StartMeasuring()
		{
			// The label is filled from tickCounter here, and UpdateLabels replaces that text with
			// the countdown on the next refresh.
			TimerLabel.Visible = true;
			TimerLabel.Text = tickCounter.ToString();

			// Points are counted from 1, so the walk ends once IncrementCoordinates pushes this
			// past maxPoints.
			currentPoint = 1;

            measuring = true;
            CalibrateTimer.Enabled = true;

            // Each walk type starts at one end of its path; the start must match the direction
            // IncrementCoordinates moves for that type.
            if (measureType == "LeftSide")
            {
                currentY = bottomY;
                currentX = topLeftCornerX;
                maxPoints = leftSidePoints;
            }
            else if (measureType == "RightSide")
            {
                currentY = topCornerY;
                currentX = topRightCornerX;
                maxPoints = rightSidePoints;
            }
            else if (measureType == "BottomLeftSide")
            {
                currentY = bottomY;
                currentX = leftInnerLineX;
                maxPoints = bottomLeftPoints;
            }
            else if (measureType == "BottomRightSide")
            {
                currentY = bottomY;
                currentX = topRightCornerX;
                maxPoints = bottomRightPoints;
            }
            else if (measureType == "DefinedSet")
            {
                currentY = 0;
                currentX = 0;
                // A blank or non-numeric entry makes Convert.ToInt32 throw here, before the buffer
                // is allocated.
                maxPoints = Convert.ToInt32(NumPointsTextBox.Text);
            }
            else // Default to Top
            {
                // Top, Top90 and All all start here, at the top-left corner (-12.925, 77.9), and
                // take topPoints.
                currentY = topCornerY;
                currentX = topLeftCornerX;
                maxPoints = topPoints;
            }

            // Initialize the calibration data array that we are temporarily storing all our data in
            calibrationData = new string[maxPoints];
            // The timer is already enabled here, so the button labels show the Pause state for the
            // new walk.
            UpdateButtonLabels();
		}

		/// <summary>
		/// The countdown and position are left as they were, so a resumed walk continues where it
		/// paused.
		/// </summary>
		private void ResumeMeasuring()
		{
			CalibrateTimer.Enabled = true;
            UpdateButtonLabels();
			UpdateLabels();
		}

		/// <summary>
		/// measuring stays true, so the walk and its captured rows survive until it is resumed or
		/// stopped.
		/// </summary>
		private void PauseMeasuring()
		{
			CalibrateTimer.Enabled = false;
			UpdateButtonLabels();
			UpdateLabels();
		}

		/// <summary>
		/// Stopping before the last point discards the buffer, since nothing is written unless the
		/// walk finished.
		/// </summary>
		private void StopMeasuring()
		{
			measuring = false;
			CalibrateTimer.Enabled = false;

            // Example: with 81 points, the last capture moves currentPoint to 82, and only then is
            // the file written.
            if (currentPoint > maxPoints) // Only write to the file when all points are complete
            {
                WriteDataToFile();  // More gobal write to file
            }
            // Only the Top 90 walk expects Z off the frame's plane.
            currentZ = 0;

            UpdateButtonLabels();
			UpdateLabels();
		}

		/// <summary>
		/// The timer's Interval is not set, so the default WinForms interval of 100 ms applies to
		/// each tick.
		/// </summary>
		private void CalibrateTimer_Tick(object sender, EventArgs e)
		{
			//We only count down once per second so lets increment the counter 10 times to
			//make sure it is a second
            if (canCountdown)
            {
                tickCounter++;
                // Ten ticks at 100 ms take about one second per countdown step.
                if (tickCounter == 10)
                {
                    secondCountdown--;
                    tickCounter = 0;
                }
            }

            UpdateLabels();

			// Capture runs when the countdown reaches 0; it is reset to 3 below, so each later
			// point waits three seconds.
			if (secondCountdown == 0)
			{
                canCountdown = false;
                UpdateLabels();
                // Lets the label show 0 before the sleeps below block the UI thread.
                Application.DoEvents();
                BeepSound();
                System.Threading.Thread.Sleep(300);  // Wait for phidget's data to settle
                // The capture is stored at the current point before IncrementCoordinates moves to
                // the next one.
                CaptureData();
                System.Threading.Thread.Sleep(300);
                BeepSound();
                System.Threading.Thread.Sleep(100);  // Adding some wait so the holes don't guys don't have to start the countdown right away
				// The position and point count move forward only after the row is stored, so each
				// row carries the coordinates that were on screen when it was captured.
				IncrementCoordinates();

                // Lets stop measuring once we have measured all number of points
				if (currentPoint > maxPoints)
				{
					StopMeasuring();
				}

				// This reset also runs after the walk ends, leaving 3 on the label for the next
				// refresh.
				secondCountdown = 3;
                canCountdown = true;
			}
			UpdateLabels();
			Application.DoEvents();
		}

		/// <summary>
		/// The countdown text is set in every state, but the expected X, Y and Z labels change only
		/// while the timer is running.
		/// </summary>
		private void UpdateLabels()
		{
			TimerLabel.Text = secondCountdown.ToString();

			if (measuring)
			{
                // measuring with the timer off means paused, which hides the countdown.
                if (CalibrateTimer.Enabled)
				{
					StatusLabel.Text = "Calibrating point " + currentPoint + " of " + maxPoints;
					TimerLabel.Visible = true;
					ExpectedXLabel.Text = currentX.ToString();
					ExpectedYLabel.Text = currentY.ToString();
					ExpectedZLabel.Text = currentZ.ToString();
				}
				else
				{
					StatusLabel.Text = "Waiting to calibrate point " + currentPoint + " of " + maxPoints;
					TimerLabel.Visible = false;
				}
			}
			else
			{
				StatusLabel.Text = "Waiting to Calibrate";
				TimerLabel.Visible = false;
			}
		}

		/// <summary>
		/// The button that started the active walk turns into a Pause or Resume toggle, and the
		/// buttons of other walks are disabled.
		/// </summary>
		private void UpdateButtonLabels()
		{
			if (measuring)
			{
				if (CalibrateTimer.Enabled) // If we are currently measuring/capturing point, enable pause button and update name
				{
					BackupButton.Enabled = true;
					StopButton.Enabled = true;

                    if (measureType == "LeftSide")
					{
						CalibrateLeftSideButton.Enabled = true;
						CalibrateLeftSideButton.Text = "Pause Calibrating Left Side";
						CalibrateRightSideButton.Enabled = false;
						CalibrateTopButton.Enabled = false;
					}
                    else if (measureType == "RightSide")
					{
						CalibrateRightSideButton.Enabled = true;
						CalibrateRightSideButton.Text = "Pause Calibrating Right Side";
						CalibrateLeftSideButton.Enabled = false;
						CalibrateTopButton.Enabled = false;
					}
                    else if (measureType == "BottomLeftSide")
                    {
                        CalibrateBottomLeftSideButton.Enabled = true;
                        CalibrateBottomLeftSideButton.Text = "Pause Calibrating Bottom Left Side";
                        CalibrateLeftSideButton.Enabled = false;
                        CalibrateRightSideButton.Enabled = false;
                        CalibrateTopButton.Enabled = false;
                        CalibrateBottomRightSideButton.Enabled = false;
                        CalibrateTop90Button.Enabled = false;
                    }
                    else if (measureType == "BottomRightSide")
                    {
                        CalibrateBottomRightSideButton.Enabled = true;
                        CalibrateBottomRightSideButton.Text = "Pause Calibrating Bottom Right Side";
                        CalibrateLeftSideButton.Enabled = false;
                        CalibrateRightSideButton.Enabled = false;
                        CalibrateTopButton.Enabled = false;
                        CalibrateBottomLeftSideButton.Enabled = false;
                        CalibrateTop90Button.Enabled = false;
                    }
                    else
                    {
                        // Top90, All and DefinedSet also reach this branch, so their toggle text
                        // appears on the Top button.
                        CalibrateTopButton.Enabled = true;
                        CalibrateTopButton.Text = "Pause Calibrating Top";
                        CalibrateRightSideButton.Enabled = false;
                        CalibrateLeftSideButton.Enabled = false;
                    }
				}
				else // If we are currently measuring/but pause was hit, enable resume button and update name
				{
					BackupButton.Enabled = true;
					StopButton.Enabled = true;
                    
					if (measureType == "LeftSide")
					{
						CalibrateLeftSideButton.Enabled = true;
						CalibrateLeftSideButton.Text = "Resume Calibrating Left Side";
						CalibrateRightSideButton.Enabled = false;
						CalibrateTopButton.Enabled = false;
					}
					else if (measureType == "RightSide")
					{
						CalibrateRightSideButton.Enabled = true;
						CalibrateRightSideButton.Text = "Resume Calibrating Right Side";
						CalibrateLeftSideButton.Enabled = false;
						CalibrateTopButton.Enabled = false;
					}
                    else if (measureType == "BottomLeftSide")
                    {
                        CalibrateBottomLeftSideButton.Enabled = true;
                        CalibrateBottomLeftSideButton.Text = "Resume Calibrating Bottom Left Side";
                        CalibrateLeftSideButton.Enabled = false;
                        CalibrateRightSideButton.Enabled = false;
                        CalibrateTopButton.Enabled = false;
                        CalibrateBottomRightSideButton.Enabled = false;
                        CalibrateTop90Button.Enabled = false;
                    }
                    else if (measureType == "BottomRightSide")
                    {
                        CalibrateBottomRightSideButton.Enabled = true;
                        CalibrateBottomRightSideButton.Text = "Resume Calibrating Bottom Right Side";
                        CalibrateLeftSideButton.Enabled = false;
                        CalibrateRightSideButton.Enabled = false;
                        CalibrateTopButton.Enabled = false;
                        CalibrateBottomLeftSideButton.Enabled = false;
                        CalibrateTop90Button.Enabled = false;
                    }
                    else
                    {
                        CalibrateTopButton.Enabled = true;
                        CalibrateTopButton.Text = "Resume Calibrating Top";
                        CalibrateRightSideButton.Enabled = false;
                        CalibrateLeftSideButton.Enabled = false;
                    }
				}
			}
			else // If we aren't currently measuring, disable pause and show start
			{
				// When idle, every walk button is re-enabled with its Start text, which also
				// resets any Pause or Resume label.
				BackupButton.Enabled = false;
				StopButton.Enabled = false;
				CalibrateLeftSideButton.Enabled = true;
				CalibrateLeftSideButton.Text = "Start Calibrating Left Side";
				CalibrateRightSideButton.Enabled = true;
				CalibrateRightSideButton.Text = "Start Calibrating Right Side";
				CalibrateTopButton.Enabled = true;
				CalibrateTopButton.Text = "Start Calibrating Top";
                CalibrateBottomLeftSideButton.Enabled = true;
                CalibrateBottomLeftSideButton.Text = "Start Calibrating Bottom Left";
                CalibrateBottomRightSideButton.Enabled = true;
                CalibrateBottomRightSideButton.Text = "Start Calibrating Bottom Right";
                CalibrateTop90Button.Enabled = true;
                CalibrateTop90Button.Text = "Start Calibrating Top at 90 Degrees";
			}
		}

		/// <summary>
		/// Raised through MainPage's RedButtonClicked event; it steps back one point with no check
		/// of measuring, and DecrementCoordinates does nothing at point 1.
		/// </summary>
		public void HandleRedButtonClickedEvent(object sender, SerialDataReceivedEventArgs e)
		{
			// After stepping back, the next capture overwrites the row for this point, because
			// rows are stored at currentPoint - 1.
			DecrementCoordinates();
			UpdateLabels();
		}

		/// <summary>
		/// Raised through MainPage's YellowButtonClicked event; it captures at once, whether the
		/// timer is running or paused, and leaves the countdown and timer state as they are.
		/// </summary>
		public void HandleYellowButtonClickedEvent(object sender, SerialDataReceivedEventArgs e)
		{
			// Only a walk under way, running or paused, has a point to capture.
			if (!measuring)
			{
				return;
			}
            // Same beep, settle, capture, beep order as the timer path, so both paths record rows
            // the same way.
            BeepSound();
            System.Threading.Thread.Sleep(300);
            CaptureData();
            System.Threading.Thread.Sleep(300);
            BeepSound();
			IncrementCoordinates();

			if (currentPoint > maxPoints)
			{
				StopMeasuring();
			}

			UpdateLabels();
		}


        /// <summary>
        /// Reads the device's current counts and pairs them with the expected position; example row
        /// tail for the first left point: -12.925,-1.9,0.
        /// </summary>
        private void CaptureData()
        {
            // The row holds yaw, pitch and length counts, then expected X, Y, Z, ending in CRLF to
            // follow the header in WriteDataToFile. X, Y and Z are written with a decimal point
            // whatever the culture, so a decimal comma never splits a column.
            string capturedData = device.YawCounts + "," + device.PitchCounts + "," + device.LengthCounts + "," + currentX.ToString(CultureInfo.InvariantCulture) + "," + currentY.ToString(CultureInfo.InvariantCulture) + "," + currentZ.ToString(CultureInfo.InvariantCulture) + "\r\n"; // Includes yaw / pitch / length counts in the file.

            // Indexing by point means a re-captured point replaces its earlier row instead of
            // adding a new one.
            calibrationData[currentPoint - 1] = capturedData;
        }

        
        /// <summary>
        /// Writes all gathered calibration data at once.
        /// </summary>
        private void WriteDataToFile()
        {
            // Determine what file to write to depending on the calibration type
            string filePath = "";

            // The walk type picks the file name; All is the type ConsolidateButton_Click sets, and
            // any unlisted type falls back to top.csv.
            if (measureType == "LeftSide")
            {
                filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Fensaren Digital\\HomePad\\leftside.csv";
            }
            else if (measureType == "RightSide")
            {
                filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Fensaren Digital\\HomePad\\rightside.csv";
            }
            else if (measureType == "BottomLeftSide")
            {
                filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Fensaren Digital\\HomePad\\bottomleftside.csv";
            }
            else if (measureType == "BottomRightSide")
            {
                filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Fensaren Digital\\HomePad\\bottomrightside.csv";
            }
            else if (measureType == "All")
            {
                filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Fensaren Digital\\HomePad\\full.csv";
            }
            else if (measureType == "Top90")
            {
                filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Fensaren Digital\\HomePad\\top90.csv";
            }
            else if (measureType == "DefinedSet")
            {
                filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Fensaren Digital\\HomePad\\points.csv";
            }
            else // Default to top
            {
                filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Fensaren Digital\\HomePad\\top.csv"; 
            }

            // Header columns follow the order of the fields CaptureData writes.
            string content = "Yaw Counts,Pitch Counts,RangeCounts,X,Y,Z\r\n"; 

            for (int i = 0; i < calibrationData.Length; i++)
            {
                // Slots never captured stay null and are left out.
                if (calibrationData[i] != null)
                {
                    content += calibrationData[i];
                }
            }

            // Replaces any earlier file for the same walk.
            System.IO.File.WriteAllText(filePath, content);
        }

		/// <summary>
		/// Moves the expected position one point along the current walk; a step that would cross a
		/// hole or corner stops on it, so those exact positions are always measured.
		/// </summary>
		private void IncrementCoordinates()
		{
		    // Counted before moving, so reaching maxPoints + 1 tells the callers that the walk is
		    // done.
		    currentPoint++;
		    // Left walk, climbing: from -1.9 the next step is -0.9, which is past bottomHoleY, so
		    // it snaps to -1; it then goes 0, 1, …, 77, and 78 clamps to 77.9.
		    if (measureType == "LeftSide")
		    {
		        double startY = currentY;
		        currentY += holeIncrement;  

		        // Check going up past the holes or the top corner
		        if (currentY > topCornerY)
		        {
		            // Clamps the last step to the top corner, 77.9.
		            currentY = topCornerY;
		        }
                else if (startY < bottomHoleY && currentY > bottomHoleY)
                {
                    currentY = bottomHoleY;
                }
                else if (startY < topHoleY && currentY > topHoleY)
                {
                    currentY = topHoleY;
                }
                else if (currentY > topHoleY && currentY < topCornerY)// Between Top Hole and Top
                {
                    // A step that lands between 77 and 77.9 goes to the corner.
                    currentY = topCornerY;
                }
                
                // Rounding keeps positions equal to topCornerY and bottomY, so the equality tests
                // below find the corner points.
                currentY = Math.Round(currentY, 4); // This fixes issues were we are chasing floating point numbers of 3/4ths of zero problems

                // If we are at the top reset, otherwise we are drawing horizontal lines down
		        if (currentY == topCornerY || currentY == bottomY)
		        {
		            // The corner rows use the corner X, and every other point uses leftX, which is
		            // offset by the punch depth.
		            currentX = topLeftCornerX;
		        }
		        else
		        {
		            currentX = leftX;
		        }
		    }
            else if (measureType == "RightSide")
            {
                // Right walk, descending: 77.9 steps to 76.9, which snaps up to 77; it then goes
                // down to -1, and -2 clamps to bottomY, -1.9.
                double startY = currentY;
                currentY -= holeIncrement;

                // Check going down past bottomHoleY
                if (currentY < bottomY)
                {
                    currentY = bottomY;
                }
                else if (startY > topHoleY && currentY < topHoleY)
                {
                    currentY = topHoleY;
                }
                else if (startY > bottomHoleY && currentY < bottomHoleY)
                {
                    currentY = bottomHoleY;
                }
                else if (currentY < bottomHoleY && currentY > bottomY)// Between Bottom Hole and Bottom
                {
                    // A step that lands between -1 and -1.9 goes to the bottom.
                    currentY = bottomY;
                }

                currentY = Math.Round(currentY, 4); // This fixes issues were we are chasing floating point numbers of 3/4ths of zero problems

                if (currentY == topCornerY || currentY == bottomY)
                {
                    // As on the left, the two ends use the corner X and the points between use
                    // rightX.
                    currentX = topRightCornerX;
                }
                else
                {
                    currentX = rightX;
                }
            }
            else if (measureType == "BottomLeftSide")
            {
                // Bottom-left walk, moving outward: -8.925, -9.425, …, -12.425, then -12.925, the
                // ninth point.
                double startX = currentX;
                currentX -= bottomLineIncrement;
                
                // Stops at the corner so the walk never passes the frame edge.
                if (currentX < topLeftCornerX)
                {
                    currentX = topLeftCornerX;
                }
                else if (startX > leftOuterLineX && currentX < leftOuterLineX)
                {
                    // A step crossing the outer line stops on it; with 0.5 steps from -8.925 the
                    // walk lands on -12.425 exactly anyway.
                    currentX = leftOuterLineX;
                }

                currentX = Math.Round(currentX, 4); // This fixes issues were we are chasing floating point numbers of 3/4ths of zero problems
                currentY = bottomY;
            }
            else if (measureType == "BottomRightSide")
            {
                // Bottom-right walk, moving inward from the corner: 12.925, 12.425, …, 8.925, nine
                // points.
                double startX = currentX;
                currentX -= bottomLineIncrement;

                // Clamps at the inner line, which ends this walk.
                if (currentX < rightInnerLineX)
                {
                    currentX = rightInnerLineX;
                }
                else if (startX > rightOuterLineX && currentX < rightOuterLineX)
                {
                    currentX = rightOuterLineX;
                }

                currentX = Math.Round(currentX, 4); // This fixes issues were we are chasing floating point numbers of 3/4ths of zero problems
                currentY = bottomY;            
            }
            else if (measureType == "DefinedSet")
            {
                // A defined set records every point at the origin, so only the counts differ
                // between rows.
                currentX = 0;
                currentY = 0;
            }
            else
		    {
		        // Top walk, moving right: -12.925 steps to -11.925, which snaps back to the hole
		        // at -12; it then goes -11 through 12, and 13 clamps to 12.925.
		        double startX = currentX;
		        currentX += holeIncrement;

		        // Check going past leftHoleX or rightHoleX
                // Check going past topRightCornerX
             	if (currentX > topRightCornerX)
		        {
		            // Clamps to the right corner.
		            currentX = topRightCornerX;
		        }
                else if (startX < leftHoleX && currentX > leftHoleX)
                {
                    // Stops on each hole X when a step would jump over it.
                    currentX = leftHoleX;
                }
                else if (startX < rightHoleX && currentX > rightHoleX)
                {
                    currentX = rightHoleX;
                }

                currentX = Math.Round(currentX, 4); // This fixes issues were we are chasing floating point numbers of 3/4ths of zero problems

                // If we are at the right reset, otherwise we are drawing vertical lines to right
		        if (currentX == topLeftCornerX || currentX == topRightCornerX)
		        {
		            // The corners use the frame's top line, 77.9.
		            currentY = topCornerY;
		        }
		        else
		        {
		            // Points between the corners use topY, 77.912, which includes the punch depth.
		            currentY = topY;
		        }
		    }
		}

		/// <summary>
		/// Undoes one IncrementCoordinates step by moving the opposite way with the same snapping,
		/// so going back over a hole or corner returns to it.
		/// </summary>
		private void DecrementCoordinates()
		{
			// At the first point there is nothing to go back to, so both the position and the
			// count stay as they are.
			if (currentPoint > 1)
			{
				currentPoint--;

                // Left walk, going down: from 77.9, 76.9 snaps up to 77; from -1, -2 clamps to
                // -1.9.
                if (measureType == "LeftSide")
				{
				    double startY = currentY;
				    currentY -= holeIncrement;  

                    // Check going past lastY
				    if (currentY < bottomY)
				    {
				        // Clamps at the bottom, the start of the left walk.
				        currentY = bottomY;
				    }
                    else if (startY > bottomHoleY && currentY < bottomHoleY)
                    {
                        // Stops on the hole at -1 when stepping down past it.
                        currentY = bottomHoleY;
                    }
                    else if (startY > topHoleY && currentY < topHoleY)
                    {
                        currentY = topHoleY;
                    }

                    currentY = Math.Round(currentY, 4); // This fixes issues were we are chasing floating point numbers of 3/4ths of zero problems

                    // If we are at the top reset, otherwise we are drawing horizontal lines down
				    if (currentY == topCornerY || currentY == bottomY)
				    {
				        currentX = topLeftCornerX;
				    }
				    else
                    {
                        currentX = leftX;
                    }
				}
                else if (measureType == "RightSide")
                {
                    // Right walk, going back up: from -1.9, -0.9 snaps down to -1; from 77, 78
                    // clamps to 77.9.
                    double startY = currentY;
                    currentY += holeIncrement;

                    // Check going past lastY
                    if (currentY > topCornerY)
                    {
                        currentY = topCornerY;
                    }
                    else if (startY > topHoleY && currentY < topHoleY)
                    {
                        currentY = topHoleY;
                    }
                    else if (startY < bottomHoleY && currentY > bottomHoleY)
                    {
                        // Stops on the hole at -1 when stepping up past it.
                        currentY = bottomHoleY;
                    }

                    currentY = Math.Round(currentY, 4); // This fixes issues were we are chasing floating point numbers of 3/4ths of zero problems

                    if (currentY == topCornerY || currentY == bottomY)
                    {
                        currentX = topRightCornerX;
                    }
                    else
                    {
                        currentX = rightX;
                    }
                }
                else if (measureType == "BottomLeftSide" || measureType == "BottomRightSide")
                { 
                    // Both bottom walks step X down by .5, so stepping back adds it again.
                    currentX = Math.Round(currentX + bottomLineIncrement, 4);
                }
                else
                {
                    // Top walk, going left: from 12.925, 11.925 snaps up to the hole at 12; from
                    // -12, -13 clamps to -12.925.
                    double startX = currentX;
                    currentX -= holeIncrement;

                    // Check going past the corners
                    if (currentX > topRightCornerX)
                    {
                        currentX = topRightCornerX;
                    }
                    else if (currentX < topLeftCornerX)
                    {
                        currentX = topLeftCornerX;
                    }
                    else if (startX > leftHoleX && currentX < leftHoleX)
                    {
                        // Stops on the left hole when stepping left past it.
                        currentX = leftHoleX;
                    }
                    else if (startX > rightHoleX && currentX < rightHoleX)
                    {
                        // This is the case hit when backing off the right corner onto the hole at
                        // 12.
                        currentX = rightHoleX;
                    }

                    // If we are at the right reset, otherwise we are drawing vertical lines to right
                    if (currentX == topLeftCornerX || currentX == topRightCornerX)
                    {
                        currentY = topCornerY;
                    }
                    else
                    {
                        // Same corner-versus-between choice of Y as the forward step.
                        currentY = topY;
                    }
                }
            }
        }

        /// <summary>
        /// The sound file path is set again on each call, and Play is called for every beep.
        /// </summary>
        private void BeepSound()
        {
            soundPlayer.SoundLocation = Application.StartupPath + "\\Sounds\\beep-7.wav";
            soundPlayer.Play();
        }

        /// <summary>
        /// The same button starts the left walk when idle and toggles pause or resume while a walk
        /// is under way; the other walk buttons follow this pattern with their own type.
        /// </summary>
        private void CalibrateLeftSideButton_Click(object sender, EventArgs e)
		{
			if (measuring)
			{
				if (CalibrateTimer.Enabled)
				{
					PauseMeasuring();
				}
				else
				{
					ResumeMeasuring();
				}
			}
			else
			{
                measureType = "LeftSide";
				secondCountdown = 5;
				StartMeasuring();
			}

			UpdateLabels();
			UpdateButtonLabels();
		}

		/// <summary>
		/// Pauses first, so the operator has to resume with the walk button once the position has
		/// moved back.
		/// </summary>
		private void BackupButton_Click(object sender, EventArgs e)
		{
			PauseMeasuring();
			DecrementCoordinates();
			UpdateButtonLabels();
			UpdateLabels();
			// Set after the labels are refreshed, so the label shows the old count until the next
			// refresh.
			secondCountdown = 3;
		}

		private void CalibrateTopButton_Click(object sender, EventArgs e)
		{
			if (measuring)
			{
				if (CalibrateTimer.Enabled)
				{
					PauseMeasuring();
				}
				else
				{
					ResumeMeasuring();
				}
			}
			else
			{
                measureType = "Top";
				secondCountdown = 5;
				StartMeasuring();
			}

			UpdateLabels();
			UpdateButtonLabels();
		}

		private void CalibrateRightSideButton_Click(object sender, EventArgs e)
		{
			if (measuring)
			{
				if (CalibrateTimer.Enabled)
				{
					PauseMeasuring();
				}
				else
				{
					ResumeMeasuring();
				}
			}
			else
			{
                measureType = "RightSide";
				secondCountdown = 5;
				StartMeasuring();
			}

			UpdateLabels();
			UpdateButtonLabels();
		}

		private void BackButton_Click(object sender, EventArgs e)
		{
        	// Only the timer is stopped; measuring and the captured rows are kept.
        	CalibrateTimer.Enabled = false;
			MainPage.OpenMenuPage();
		}

		/// <summary>
		/// Ends the walk at once; rows are written only if every point was already captured.
		/// </summary>
		private void StopButton_Click(object sender, EventArgs e)
		{
			StopMeasuring();
		}

        /// <summary>
        /// Runs the top path, with the same start, point count and steps as Top, but with a fixed Z
        /// and its own file, top90.csv.
        /// </summary>
        private void CalibrateTop90Button_Click(object sender, EventArgs e)
        {
            if (measuring)
            {
                if (CalibrateTimer.Enabled)
                {
                    PauseMeasuring();
                }
                else
                {
                    ResumeMeasuring();
                }
            }
            else
            {
                measureType = "Top90";
                secondCountdown = 5;
                // Only this start assigns a non-zero currentZ; StopMeasuring sets it back to 0.
                currentZ = 7.872; // (78-72)/6.25 + sqr(2)
                // StartMeasuring leaves currentZ alone, so the value set above goes into every row
                // of this walk.
                StartMeasuring();
            }

            UpdateLabels();
            UpdateButtonLabels();
        }

        /// <summary>
        /// Hands the range indexing to the device object; this page keeps no state for it.
        /// </summary>
        private void IndexRangeButton_Click(object sender, EventArgs e)
        {
            device.IndexRangeForCalibration();
        }

        /// <summary>
        /// Runs when the control loads, so the hardware-button handlers are attached only once the
        /// page is shown.
        /// </summary>
        private void SubPageScribeCalibration_Load(object sender, EventArgs e)
        {
            SerialNumberLabel.Text = device.SerialNumber;

            // These events carry SerialDataReceivedEventArgs, which is why both handlers take that
            // argument type.
            MainPage.GetInstance().RedButtonClicked += HandleRedButtonClickedEvent; 
            MainPage.GetInstance().YellowButtonClicked += HandleYellowButtonClickedEvent; 


        }

        /// <summary>
        /// Same start and toggle logic with type All; StartMeasuring treats All like Top, and
        /// WriteDataToFile sends it to full.csv.
        /// </summary>
        private void CalibrateFullButton_Click(object sender, EventArgs e)
        {
            if (measuring)
            {
                if (CalibrateTimer.Enabled)
                {
                    PauseMeasuring();
                }
                else
                {
                    ResumeMeasuring();
                }
            }
            else
            {
                measureType = "All";
                secondCountdown = 5;
                StartMeasuring();
            }

            UpdateLabels();
            UpdateButtonLabels();
        }

        /// <summary>
        /// Starts the bottom-left walk or toggles pause and resume on it.
        /// </summary>
        private void CalibrateBottomLeftSideButton_Click(object sender, EventArgs e)
        {
            if (measuring)
            {
                if (CalibrateTimer.Enabled)
                {
                    PauseMeasuring();
                }
                else
                {
                    ResumeMeasuring();
                }
            }
            else
            {
                measureType = "BottomLeftSide";
                secondCountdown = 5;
                StartMeasuring();
            }

            UpdateLabels();
            UpdateButtonLabels();
        }

        /// <summary>
        /// Starts the bottom-right walk or toggles pause and resume on it.
        /// </summary>
        private void CalibrateBottomRightSideButton_Click(object sender, EventArgs e)
        {
            if (measuring)
            {
                if (CalibrateTimer.Enabled)
                {
                    PauseMeasuring();
                }
                else
                {
                    ResumeMeasuring();
                }
            }
            else
            {
                measureType = "BottomRightSide";
                secondCountdown = 5;
                StartMeasuring();
            }

            UpdateLabels();
            UpdateButtonLabels();
        }

        /// <summary>
        /// Starts a defined set, whose point count comes from NumPointsTextBox, or toggles pause
        /// and resume on it.
        /// </summary>
        private void GoButton_Click(object sender, EventArgs e)
        {
            if (measuring)
            {
                if (CalibrateTimer.Enabled)
                {
                    PauseMeasuring();
                }
                else
                {
                    ResumeMeasuring();
                }
            }
            else
            {
                measureType = "DefinedSet";
                secondCountdown = 5;
                StartMeasuring();
            }

            UpdateLabels();
            UpdateButtonLabels();
        }

        /// <summary>
        /// Writes full.csv, the whole set of points: the rows of each walk's file that exists, in
        /// the order of the walk buttons, under one header.
        /// </summary>
        private void ConsolidateButton_Click(object sender, EventArgs e)
        {
            // The folder is built from ConfigSettings.APPDATA_DIR, and each walk file is looked up
            // in that folder.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + IxleTec.Models.ConfigSettings.APPDATA_DIR + "\\";
            // This order sets the row order in full.csv; full.csv is not in the list, so an
            // earlier merge is never read back in.
            string[] walkFiles = { "leftside.csv", "top.csv", "rightside.csv", "bottomleftside.csv", "bottomrightside.csv", "top90.csv", "points.csv" };
            List<string> rows = new List<string>();
            foreach (string walkFile in walkFiles)
            {
                if (System.IO.File.Exists(folder + walkFile))
                {
                    string[] lines = System.IO.File.ReadAllLines(folder + walkFile);
                    // Starts at 1 to skip each file's header, so full.csv has a single header,
                    // which WriteDataToFile adds.
                    for (int i = 1; i < lines.Length; i++)
                    {
                        rows.Add(lines[i] + "\r\n");
                    }
                }
            }

            // A walk under way keeps its own points and type.
            string[] walkData = calibrationData;
            // WriteDataToFile reads calibrationData and measureType, so both are swapped in for
            // the merge and put back afterwards.
            string walkType = measureType;
            calibrationData = rows.ToArray();
            // All routes the write to full.csv; if no walk files exist, the file holds only the
            // header.
            measureType = "All";
            WriteDataToFile();
            // Restoring keeps a paused walk's rows and type, so it can resume and write its own
            // file later.
            calibrationData = walkData;
            measureType = walkType;
        }

        /// <summary>
        /// The components container holds CalibrateTimer, so disposing it also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires each button's Click handler, the timer's Tick
        /// handler and the Load handler; the timer's Interval is left at its default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CalibrateLeftSideButton = new System.Windows.Forms.Button();
            this.CalibrateTopButton = new System.Windows.Forms.Button();
            this.CalibrateRightSideButton = new System.Windows.Forms.Button();
            this.TimerLabel = new System.Windows.Forms.Label();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.BackupButton = new System.Windows.Forms.Button();
            this.CalibrateTimer = new System.Windows.Forms.Timer(this.components);
            this.BackButton = new System.Windows.Forms.Button();
            this.StopButton = new System.Windows.Forms.Button();
            this.CalibrateTop90Button = new System.Windows.Forms.Button();
            this.IndexRangeButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ExpectedXLabel = new System.Windows.Forms.Label();
            this.ExpectedYLabel = new System.Windows.Forms.Label();
            this.ExpectedZLabel = new System.Windows.Forms.Label();
            this.CalibrateBottomLeftSideButton = new System.Windows.Forms.Button();
            this.CalibrateBottomRightSideButton = new System.Windows.Forms.Button();
            this.GoButton = new System.Windows.Forms.Button();
            this.NumPointsTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SerialNumberLabel = new System.Windows.Forms.Label();
            this.headerControl1 = new IxleTec.HeaderControl();
            this.ConsolidateButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CalibrateLeftSideButton
            // 
            this.CalibrateLeftSideButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrateLeftSideButton.Location = new System.Drawing.Point(85, 340);
            this.CalibrateLeftSideButton.Name = "CalibrateLeftSideButton";
            this.CalibrateLeftSideButton.Size = new System.Drawing.Size(182, 75);
            this.CalibrateLeftSideButton.TabIndex = 0;
            this.CalibrateLeftSideButton.Text = "Start Calibrating Left Side";
            this.CalibrateLeftSideButton.UseVisualStyleBackColor = true;
            this.CalibrateLeftSideButton.Click += new System.EventHandler(this.CalibrateLeftSideButton_Click);
            // 
            // CalibrateTopButton
            // 
            this.CalibrateTopButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrateTopButton.Location = new System.Drawing.Point(85, 421);
            this.CalibrateTopButton.Name = "CalibrateTopButton";
            this.CalibrateTopButton.Size = new System.Drawing.Size(182, 69);
            this.CalibrateTopButton.TabIndex = 1;
            this.CalibrateTopButton.Text = "Start Calibrating Top";
            this.CalibrateTopButton.UseVisualStyleBackColor = true;
            this.CalibrateTopButton.Click += new System.EventHandler(this.CalibrateTopButton_Click);
            // 
            // CalibrateRightSideButton
            // 
            this.CalibrateRightSideButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrateRightSideButton.Location = new System.Drawing.Point(85, 496);
            this.CalibrateRightSideButton.Name = "CalibrateRightSideButton";
            this.CalibrateRightSideButton.Size = new System.Drawing.Size(182, 67);
            this.CalibrateRightSideButton.TabIndex = 2;
            this.CalibrateRightSideButton.Text = "Start Calibrating Right Side";
            this.CalibrateRightSideButton.UseVisualStyleBackColor = true;
            this.CalibrateRightSideButton.Click += new System.EventHandler(this.CalibrateRightSideButton_Click);
            // 
            // TimerLabel
            // 
            this.TimerLabel.AutoSize = true;
            this.TimerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimerLabel.ForeColor = System.Drawing.Color.DarkGreen;
            this.TimerLabel.Location = new System.Drawing.Point(472, 289);
            this.TimerLabel.Name = "TimerLabel";
            this.TimerLabel.Size = new System.Drawing.Size(52, 55);
            this.TimerLabel.TabIndex = 3;
            this.TimerLabel.Text = "0";
            this.TimerLabel.Visible = false;
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLabel.ForeColor = System.Drawing.Color.DarkGreen;
            this.StatusLabel.Location = new System.Drawing.Point(194, 191);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(318, 37);
            this.StatusLabel.TabIndex = 4;
            this.StatusLabel.Text = "Waiting to Calibrate";
            // 
            // BackupButton
            // 
            this.BackupButton.Enabled = false;
            this.BackupButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackupButton.Location = new System.Drawing.Point(744, 273);
            this.BackupButton.Name = "BackupButton";
            this.BackupButton.Size = new System.Drawing.Size(182, 111);
            this.BackupButton.TabIndex = 5;
            this.BackupButton.Text = "Back Up";
            this.BackupButton.UseVisualStyleBackColor = true;
            this.BackupButton.Click += new System.EventHandler(this.BackupButton_Click);
            // 
            // CalibrateTimer
            // 
            this.CalibrateTimer.Tick += new System.EventHandler(this.CalibrateTimer_Tick);
            // 
            // BackButton
            // 
            this.BackButton.Location = new System.Drawing.Point(447, 680);
            this.BackButton.Name = "BackButton";
            this.BackButton.Size = new System.Drawing.Size(164, 53);
            this.BackButton.TabIndex = 6;
            this.BackButton.Text = "Back to Main Menu";
            this.BackButton.UseVisualStyleBackColor = true;
            this.BackButton.Visible = false;
            this.BackButton.Click += new System.EventHandler(this.BackButton_Click);
            // 
            // StopButton
            // 
            this.StopButton.Enabled = false;
            this.StopButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StopButton.Location = new System.Drawing.Point(744, 438);
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new System.Drawing.Size(182, 75);
            this.StopButton.TabIndex = 7;
            this.StopButton.Text = "Stop Calibration";
            this.StopButton.UseVisualStyleBackColor = true;
            this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
            // 
            // CalibrateTop90Button
            // 
            this.CalibrateTop90Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrateTop90Button.Location = new System.Drawing.Point(85, 650);
            this.CalibrateTop90Button.Name = "CalibrateTop90Button";
            this.CalibrateTop90Button.Size = new System.Drawing.Size(182, 83);
            this.CalibrateTop90Button.TabIndex = 8;
            this.CalibrateTop90Button.Text = "Start Calibrating Top at 90 Degrees";
            this.CalibrateTop90Button.UseVisualStyleBackColor = true;
            this.CalibrateTop90Button.Click += new System.EventHandler(this.CalibrateTop90Button_Click);
            // 
            // IndexRangeButton
            // 
            this.IndexRangeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IndexRangeButton.Location = new System.Drawing.Point(389, 404);
            this.IndexRangeButton.Name = "IndexRangeButton";
            this.IndexRangeButton.Size = new System.Drawing.Size(253, 162);
            this.IndexRangeButton.TabIndex = 9;
            this.IndexRangeButton.Text = "Index Range";
            this.IndexRangeButton.UseVisualStyleBackColor = true;
            this.IndexRangeButton.Click += new System.EventHandler(this.IndexRangeButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DarkGreen;
            this.label1.Location = new System.Drawing.Point(1065, 268);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 26);
            this.label1.TabIndex = 11;
            this.label1.Text = "Expected X:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.DarkGreen;
            this.label2.Location = new System.Drawing.Point(1065, 305);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(142, 26);
            this.label2.TabIndex = 12;
            this.label2.Text = "Expected Y:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DarkGreen;
            this.label3.Location = new System.Drawing.Point(1065, 343);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(139, 26);
            this.label3.TabIndex = 13;
            this.label3.Text = "Expected Z:";
            // 
            // ExpectedXLabel
            // 
            this.ExpectedXLabel.AutoSize = true;
            this.ExpectedXLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpectedXLabel.ForeColor = System.Drawing.Color.DarkGreen;
            this.ExpectedXLabel.Location = new System.Drawing.Point(1212, 268);
            this.ExpectedXLabel.Name = "ExpectedXLabel";
            this.ExpectedXLabel.Size = new System.Drawing.Size(25, 26);
            this.ExpectedXLabel.TabIndex = 14;
            this.ExpectedXLabel.Text = "0";
            // 
            // ExpectedYLabel
            // 
            this.ExpectedYLabel.AutoSize = true;
            this.ExpectedYLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpectedYLabel.ForeColor = System.Drawing.Color.DarkGreen;
            this.ExpectedYLabel.Location = new System.Drawing.Point(1213, 305);
            this.ExpectedYLabel.Name = "ExpectedYLabel";
            this.ExpectedYLabel.Size = new System.Drawing.Size(25, 26);
            this.ExpectedYLabel.TabIndex = 15;
            this.ExpectedYLabel.Text = "0";
            // 
            // ExpectedZLabel
            // 
            this.ExpectedZLabel.AutoSize = true;
            this.ExpectedZLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExpectedZLabel.ForeColor = System.Drawing.Color.DarkGreen;
            this.ExpectedZLabel.Location = new System.Drawing.Point(1213, 343);
            this.ExpectedZLabel.Name = "ExpectedZLabel";
            this.ExpectedZLabel.Size = new System.Drawing.Size(25, 26);
            this.ExpectedZLabel.TabIndex = 16;
            this.ExpectedZLabel.Text = "0";
            // 
            // CalibrateBottomLeftSideButton
            // 
            this.CalibrateBottomLeftSideButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrateBottomLeftSideButton.Location = new System.Drawing.Point(85, 258);
            this.CalibrateBottomLeftSideButton.Name = "CalibrateBottomLeftSideButton";
            this.CalibrateBottomLeftSideButton.Size = new System.Drawing.Size(182, 73);
            this.CalibrateBottomLeftSideButton.TabIndex = 17;
            this.CalibrateBottomLeftSideButton.Text = "Start Calibrating Btm Left Side";
            this.CalibrateBottomLeftSideButton.UseVisualStyleBackColor = true;
            this.CalibrateBottomLeftSideButton.Click += new System.EventHandler(this.CalibrateBottomLeftSideButton_Click);
            // 
            // CalibrateBottomRightSideButton
            // 
            this.CalibrateBottomRightSideButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrateBottomRightSideButton.Location = new System.Drawing.Point(85, 570);
            this.CalibrateBottomRightSideButton.Name = "CalibrateBottomRightSideButton";
            this.CalibrateBottomRightSideButton.Size = new System.Drawing.Size(182, 74);
            this.CalibrateBottomRightSideButton.TabIndex = 18;
            this.CalibrateBottomRightSideButton.Text = "Start Calibrating Btm Right Side";
            this.CalibrateBottomRightSideButton.UseVisualStyleBackColor = true;
            this.CalibrateBottomRightSideButton.Click += new System.EventHandler(this.CalibrateBottomRightSideButton_Click);
            // 
            // GoButton
            // 
            this.GoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GoButton.Location = new System.Drawing.Point(1094, 680);
            this.GoButton.Name = "GoButton";
            this.GoButton.Size = new System.Drawing.Size(75, 45);
            this.GoButton.TabIndex = 19;
            this.GoButton.Text = "Go";
            this.GoButton.UseVisualStyleBackColor = true;
            this.GoButton.Visible = false;
            this.GoButton.Click += new System.EventHandler(this.GoButton_Click);
            // 
            // NumPointsTextBox
            // 
            this.NumPointsTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumPointsTextBox.Location = new System.Drawing.Point(1025, 693);
            this.NumPointsTextBox.Name = "NumPointsTextBox";
            this.NumPointsTextBox.Size = new System.Drawing.Size(63, 24);
            this.NumPointsTextBox.TabIndex = 20;
            this.NumPointsTextBox.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(798, 693);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(221, 18);
            this.label4.TabIndex = 21;
            this.label4.Text = "Number of calibration points";
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.DarkGreen;
            this.label5.Location = new System.Drawing.Point(397, 156);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(172, 26);
            this.label5.TabIndex = 22;
            this.label5.Text = "Serial Number:";
            // 
            // SerialNumberLabel
            // 
            this.SerialNumberLabel.AutoSize = true;
            this.SerialNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SerialNumberLabel.ForeColor = System.Drawing.Color.DarkGreen;
            this.SerialNumberLabel.Location = new System.Drawing.Point(575, 156);
            this.SerialNumberLabel.Name = "SerialNumberLabel";
            this.SerialNumberLabel.Size = new System.Drawing.Size(25, 26);
            this.SerialNumberLabel.TabIndex = 23;
            this.SerialNumberLabel.Text = "0";
            // 
            // headerControl1
            // 
            this.headerControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.headerControl1.Location = new System.Drawing.Point(0, 0);
            this.headerControl1.Name = "headerControl1";
            this.headerControl1.Size = new System.Drawing.Size(1298, 96);
            this.headerControl1.TabIndex = 98;
            // 
            // ConsolidateButton
            // 
            this.ConsolidateButton.Location = new System.Drawing.Point(744, 607);
            this.ConsolidateButton.Name = "ConsolidateButton";
            this.ConsolidateButton.Size = new System.Drawing.Size(182, 49);
            this.ConsolidateButton.TabIndex = 99;
            this.ConsolidateButton.Text = "Consolidate points";
            this.ConsolidateButton.UseVisualStyleBackColor = true;
            this.ConsolidateButton.Click += new System.EventHandler(this.ConsolidateButton_Click);
            // 
            // SubPageScribeCalibration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ConsolidateButton);
            this.Controls.Add(this.headerControl1);
            this.Controls.Add(this.SerialNumberLabel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.NumPointsTextBox);
            this.Controls.Add(this.GoButton);
            this.Controls.Add(this.CalibrateBottomRightSideButton);
            this.Controls.Add(this.CalibrateBottomLeftSideButton);
            this.Controls.Add(this.ExpectedZLabel);
            this.Controls.Add(this.ExpectedYLabel);
            this.Controls.Add(this.ExpectedXLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.IndexRangeButton);
            this.Controls.Add(this.CalibrateTop90Button);
            this.Controls.Add(this.StopButton);
            this.Controls.Add(this.BackButton);
            this.Controls.Add(this.BackupButton);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.TimerLabel);
            this.Controls.Add(this.CalibrateRightSideButton);
            this.Controls.Add(this.CalibrateTopButton);
            this.Controls.Add(this.CalibrateLeftSideButton);
            this.Name = "SubPageScribeCalibration";
            this.Size = new System.Drawing.Size(1280, 768);
            this.Load += new System.EventHandler(this.SubPageScribeCalibration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
