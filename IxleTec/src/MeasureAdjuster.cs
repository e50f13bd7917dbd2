/*
 * Shows a named value with minus and plus buttons that step it by 0.01, and hides each button once
 * the value reaches the minimum or maximum. The constructors and the Value setter go through
 * DisplayValues, which rounds the value, refreshes the labels and, when a second name is pending,
 * grows the control by one label height to show that name under the first. The Location2Name
 * setter only records a pending grow or shrink in flags, so nothing changes until DisplayValues
 * runs again, for example when Value is next set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxleTec
{
    public partial class MeasureAdjuster : UserControl
    {
        /// <summary>
        /// These bounds are read only by DisplayButtonsBasedOnMinMax, to decide which buttons are
        /// visible.
        /// </summary>
        private double minPossibleValue = 0.0;
        private double maxPossibleValue = 1.0;
        private double currentValue = 0.5;
        private const double INCREMENT_VALUE = .01;
        private string locationValue = "Some Place";
        /// <summary>
        /// Empty by default, so the parameterless constructor leaves the control at its
        /// single-label height.
        /// </summary>
        private string locationValue2 = ""; 
        /// <summary>
        /// shouldGrow and shouldShrink are pending requests that DisplayValues consumes and clears.
        /// isGrown records whether the extra label height is applied now, so a second non-empty
        /// name does not grow the control twice.
        /// </summary>
        private bool shouldGrow = false;
        private bool shouldShrink = false;
        private bool isGrown = false;

        public MeasureAdjuster()
        {
            InitializeComponent();
            DisplayValues();
        }

        public MeasureAdjuster(double min, double max, double current, string location, string location2)
        {
            InitializeComponent();
            minPossibleValue = min;
            maxPossibleValue = max;
            currentValue = current;
            locationValue = location;
            locationValue2 = location2;
            if (location2 != null && location2.Length > 0)
            {
                shouldGrow = true;
            }
            DisplayValues();
        }

        private void DisplayValues()
        {
            // Rounding to two places keeps repeated 0.01 steps from showing floating-point noise,
            // so 0.5 plus 0.01 displays as 0.51.
            currentValue = Math.Round(currentValue,2);
            LocationLabel.Text = locationValue;
            if (locationValue2 != null)
            {
                LocationLabel2.Text = locationValue2;
            }
            
            // Runs once per pending grow. With the 17-pixel label, the 59-pixel control becomes 76
            // pixels high, the buttons move from Y 36 to 53, and the value label moves from Y 17
            // to 34.
            if (!string.IsNullOrEmpty(locationValue2) && shouldGrow)
            {
                GrowAdjuster(LocationLabel.Height);
                LocationLabel2.Visible = true;
                // Places the second name directly below the first, in the space the grow just
                // opened.
                LocationLabel2.Location = new Point(LocationLabel.Location.X, LocationLabel.Location.Y + LocationLabel.Height); 
                shouldGrow = false;
                isGrown = true;
            }
            else if (shouldShrink)
            {
                ShrinkAdjuster(LocationLabel.Height);
                shouldShrink = false;
                isGrown = false;
            }
            
            ValueLabel.Text = currentValue.ToString();
            DisplayButtonsBasedOnMinMax();
        }

        /// <summary>
        /// The height changes by LocationLabel.Height while the child controls move by pixels.
        /// DisplayValues passes that same height, so both stay in step, and ShrinkAdjuster applies
        /// the reverse offsets.
        /// </summary>
        private void GrowAdjuster(int pixels)
        {
            this.Height = this.Height + LocationLabel.Height; 
            ShrinkButton.Location = new Point(ShrinkButton.Location.X, ShrinkButton.Location.Y + pixels);
            GrowButton.Location = new Point(GrowButton.Location.X, GrowButton.Location.Y + pixels);
            ValueLabel.Location = new Point(ValueLabel.Location.X, ValueLabel.Location.Y + pixels);
        }

        private void ShrinkAdjuster(int pixels)
        {
            this.Height = this.Height - LocationLabel.Height;
            ShrinkButton.Location = new Point(ShrinkButton.Location.X, ShrinkButton.Location.Y - pixels);
            GrowButton.Location = new Point(GrowButton.Location.X, GrowButton.Location.Y - pixels);
            ValueLabel.Location = new Point(ValueLabel.Location.X, ValueLabel.Location.Y - pixels);
        }

        public double Value
        {
            set
            {
                currentValue = value;
                DisplayValues();
            }
            get
            {
                return currentValue;
            }
        }

        public string LocationName
        {
            set
            {
                locationValue = value;
            }
            get
            {
                return locationValue;
            }
        }

        public string Location2Name
        {
            set
            {
                locationValue2 = value;
                if (locationValue2 != null && locationValue2.Length > 0)
                {
                    shouldGrow = !isGrown;
                    shouldShrink = false;
                }
                else
                {
                    shouldShrink = isGrown;
                    shouldGrow = false;
                }
            }
            get
            {
                return locationValue2;
            }
        }

        public double MinValue
        {
            set
            {
                minPossibleValue = value;
            }
            get
            {
                return minPossibleValue;
            }
        }

        public double MaxValue
        {
            set
            {
                maxPossibleValue = value;
            }
            get
            {
                return maxPossibleValue;
            }
        }

        private void MeasureAdjuster_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// With min 0 and max 1: at 0 only the plus button shows, at 1 only the minus button shows,
        /// and any value between shows both.
        /// </summary>
        private void DisplayButtonsBasedOnMinMax()
        {
            if (currentValue <= minPossibleValue)
            {
                ShrinkButton.Visible = false;
            }
            else
            {
                ShrinkButton.Visible = true;
            }

            if (currentValue >= maxPossibleValue)
            {
                GrowButton.Visible = false;
            }
            else
            {
                GrowButton.Visible = true;
            }
        }

        private void ShrinkButton_Click(object sender, EventArgs e)
        {
            // Steps and rounds the field directly instead of going through Value, so a click never
            // applies a pending grow or shrink of the second name.
            currentValue -= INCREMENT_VALUE; 
            currentValue = Math.Round(currentValue,2);
            ValueLabel.Text = currentValue.ToString();
            DisplayButtonsBasedOnMinMax();
        }

        private void GrowButton_Click(object sender, EventArgs e)
        {
            currentValue += INCREMENT_VALUE; 
            currentValue = Math.Round(currentValue,2);
            ValueLabel.Text = currentValue.ToString();
            DisplayButtonsBasedOnMinMax();
        }
    }
}
