/*
 * Lets a user paste a URL-encoded XML door record, change its measurements through adjuster
 * controls, and get the record back URL-encoded with the new values. Load decodes the text into an
 * XmlDocument, reads the door-system settings and the door, hinge and strike points into a
 * DoorMeasurements, then builds and lays out adjusters seeded from spans between those points. Do
 * It reads the adjusters back, moves the points to match, writes their X and Y into the same
 * XmlDocument attributes they came from, and encodes its OuterXml into the second text box. The
 * document, the measurements and the system, lockset, hinge size and hinges-per-door values are
 * form state shared by both steps, so a Load that finds door points must come before Do It changes
 * anything.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Xml;
using System.Web;

using SourceGrid.Cells.Views;
using SourceGrid.Cells.Models;

using IxleTec.Models;

namespace IxleTec
{
	/// <summary>
	/// Summary description for MeasureAdjustDialog.
	/// </summary>
	public class MeasureAdjustDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// SetUpAdjusters creates the five frame-span adjusters on every call. It creates the
		/// single-swing hinge and strike pair or the double-swing left and right hinge pair only
		/// for that door system.
		/// </summary>
		MeasureAdjuster TopWidthAdjuster;
		MeasureAdjuster MiddleWidthAdjuster;
		MeasureAdjuster BottomWidthAdjuster;
		MeasureAdjuster LeftHeightAdjuster;
		MeasureAdjuster RightHeightAdjuster;
		MeasureAdjuster TopHingeDistanceAdjuster;
		MeasureAdjuster StrikeDistanceAdjuster;
		MeasureAdjuster LeftTopHingeDistanceAdjuster;
		MeasureAdjuster RightTopHingeDistanceAdjuster;
        string fileLocation;
        /// <summary>
        /// Filled by LoadMeasurements and edited in place by CaptureAdjustments. It is null until a
        /// record with a DoorX1 attribute loads, and both button handlers check it before going on.
        /// </summary>
        DoorMeasurements measurements;
        /// <summary>
        /// Read from the record. system and locksetBoring keep their previous values when the
        /// record lacks them, while hingeSize and hingesPerDoor fall back to 0.
        /// </summary>
        string system;
        string locksetBoring;
        double hingeSize;
        int hingesPerDoor;
        /// <summary>
        /// The parsed record. Adjusted values are written back into its attributes, so the output
        /// keeps every element the input had.
        /// </summary>
        XmlDocument dom;

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.TextBox EncodedTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button LoadButton;
        private System.Windows.Forms.TextBox ReEncodedTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button DoItButton;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

		public MeasureAdjustDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Each adjuster is seeded with a span computed from door points 0 to 6; for example, point
		/// 2 at (0, 80) and point 4 at (36, 80) give a starting top width of 36. This needs seven
		/// door points, at least two hinge points, the right door's hinge pair in a double swing,
		/// and the strike points the lockset uses.
		/// </summary>
		private void SetUpAdjusters()
		{
			// The adjusters of an earlier Load leave the form before this record's are added.
			foreach (MeasureAdjuster oldAdjuster in new MeasureAdjuster[] { TopWidthAdjuster, MiddleWidthAdjuster, BottomWidthAdjuster, LeftHeightAdjuster, RightHeightAdjuster, TopHingeDistanceAdjuster, StrikeDistanceAdjuster, LeftTopHingeDistanceAdjuster, RightTopHingeDistanceAdjuster })
			{
				// A field is null on the first Load, or when the previous record's system did not
				// create that adjuster.
				if (oldAdjuster != null)
				{
					this.Controls.Remove(oldAdjuster);
					oldAdjuster.Dispose();
				}
			}

			TopWidthAdjuster = new MeasureAdjuster(0, 100, this.measurements.GetDoorPoint(4).X - this.measurements.GetDoorPoint(2).X, "Top Width", "");
			this.Controls.Add(TopWidthAdjuster);

			MiddleWidthAdjuster = new MeasureAdjuster(0, 100, this.measurements.GetDoorPoint(5).X - this.measurements.GetDoorPoint(1).X, "Mid Width", "");
			this.Controls.Add(MiddleWidthAdjuster);

			BottomWidthAdjuster = new MeasureAdjuster(0, 100, this.measurements.GetDoorPoint(6).X - this.measurements.GetDoorPoint(0).X, "Bottom Width", "");
			this.Controls.Add(BottomWidthAdjuster);

			LeftHeightAdjuster = new MeasureAdjuster(0, 100, this.measurements.GetDoorPoint(2).Y - this.measurements.GetDoorPoint(0).Y, "Left Height", "");
			this.Controls.Add(LeftHeightAdjuster);

			RightHeightAdjuster = new MeasureAdjuster(0, 100, this.measurements.GetDoorPoint(4).Y - this.measurements.GetDoorPoint(6).Y, "Right Height", "");
			this.Controls.Add(RightHeightAdjuster);

			// The system strings are compared exactly, so any other value gets only the five span
			// adjusters.
			if (this.system == "Single Swing")
			{
				double topPointY = this.measurements.GetDoorPoint(2).Y;

				// A first hinge with X above 2 makes the gap measure from point 4, the top of the
				// right-height side, instead of point 2.
				if (this.measurements.GetHingePoint(0).X > 2)
				{
					topPointY = this.measurements.GetDoorPoint(4).Y;
				}

				// The hinge top is the average Y of the first two hinge points plus half the hinge
				// size. With Ys 70 and 74 and size 4 that is 72 + 2 = 74, so a top at 80 gives a
				// starting gap of 6.
				double hingeTopY = ((this.measurements.GetHingePoint(0).Y + this.measurements.GetHingePoint(1).Y) / 2) + hingeSize / 2;
				this.TopHingeDistanceAdjuster = new MeasureAdjuster(1, 20, topPointY - hingeTopY, "Top to Top of", "First Hinge");
				this.Controls.Add(this.TopHingeDistanceAdjuster);

				// Cleared so that DisplayAdjusters and CaptureAdjustments skip the strike when the
				// lockset is None.
				this.StrikeDistanceAdjuster = null;

				if (this.locksetBoring != "None")
				{
					double latchPointY = this.measurements.GetDoorPoint(2).Y;

					double strikeY = this.measurements.GetStrikePoint(0).Y;
					// A deadbolt is measured from the second strike point and any other boring
					// from the first. The side is still chosen by the first strike point's X.
					if (this.locksetBoring == "Deadbolt")
					{
						strikeY = this.measurements.GetStrikePoint(1).Y;
					}
					
					if (this.measurements.GetStrikePoint(0).X > 2)
					{
						latchPointY = this.measurements.GetDoorPoint(4).Y;
					}

					this.StrikeDistanceAdjuster = new MeasureAdjuster(1, 70, latchPointY - strikeY, "Top to Ctr", "of Strike");
					this.Controls.Add(this.StrikeDistanceAdjuster);
				}

			}
			else if (this.system == "Double Swing")
			{
				double hingeTopY = ((this.measurements.GetHingePoint(0).Y + this.measurements.GetHingePoint(1).Y) / 2) + hingeSize / 2;
				this.LeftTopHingeDistanceAdjuster = new MeasureAdjuster(1, 20, this.measurements.GetDoorPoint(2).Y - hingeTopY, "Top to Top of", "Top Left Hinge");
				this.Controls.Add(this.LeftTopHingeDistanceAdjuster);

				// The right door's hinge pair starts after 2 * hingesPerDoor entries; with 3
				// hinges per door it sits at indices 6 and 7.
				int twiceHingesPerDoor = hingesPerDoor * 2;

				hingeTopY = ((this.measurements.GetHingePoint(twiceHingesPerDoor).Y + this.measurements.GetHingePoint(twiceHingesPerDoor + 1).Y) / 2) + hingeSize / 2;
				this.RightTopHingeDistanceAdjuster = new MeasureAdjuster(1, 20, this.measurements.GetDoorPoint(4).Y - hingeTopY, "Top to Top of", "Top Right Hinge");
				this.Controls.Add(this.RightTopHingeDistanceAdjuster);

			}
		}


        /// <summary>
        /// An XmlException from LoadXml leaves measurements null and dom as a new empty document
        /// for the caller to report.
        /// </summary>
        private DoorMeasurements LoadMeasurements(string encodedText)
        {
			//read the DOM
			this.dom = new XmlDocument();
			this.measurements = null;
			// With no resolver, external DTDs and entities named in the record are not fetched.
			this.dom.XmlResolver = null;

			string decodedText = System.Web.HttpUtility.UrlDecode(encodedText);

			this.dom.LoadXml(decodedText);
			string value;

			value = GetValueFromDom(this.dom, "Item/DoorSystem/@Value");
			if (value != null)
			{
                this.system = value;
			}

			value = GetValueFromDom(this.dom, "Item/LocksetBoring/@Value");
			if (value != null)
			{
                this.locksetBoring = value;
			}

			double doubleValue;

			// A missing HingeSize or HingesPerDoor reads as 0. With 0 hinges per door, the
			// double-swing right-door hinge index starts at 0.
			doubleValue = GetDoubleFromDom(this.dom, "Item/HingeSize/@Value");
            this.hingeSize = doubleValue;

			int intValue;
			intValue = GetIntFromDom(this.dom, "Item/HingesPerDoor/@Value");
            this.hingesPerDoor = intValue;

			value = GetValueFromDom(this.dom, "Item/DoorX1/@Value");
			// Points are read only when DoorX1 exists. Otherwise measurements stays null.
			if (value != null)
			{
                this.measurements = new DoorMeasurements();
				// Door points come from DoorX1..DoorX7 and DoorY1..DoorY7 and are stored at
				// indices 0 to 6; a missing coordinate reads as 0.
				for (int i=1; i<8; i++)
				{
                    double x = GetDoubleFromDom(this.dom, "Item/DoorX" + i.ToString() + "/@Value");
                    double y = GetDoubleFromDom(this.dom, "Item/DoorY" + i.ToString() + "/@Value");
                    this.measurements.AddDoorPoint(new MeasurePoint(x, y, 0));

				}
				int hingeCount = 1;
				MeasurePoint mp = null;

				// Hinge points are read HingeX1, HingeX2 and so on until the first index whose X
				// and Y are both 0, which includes both being absent. A point at (0, 0) therefore
				// ends the list, and hinges after it are not read.
				do
				{
                    double x = GetDoubleFromDom(this.dom, "Item/HingeX" + hingeCount.ToString() + "/@Value");
                    double y = GetDoubleFromDom(this.dom, "Item/HingeY" + hingeCount.ToString() + "/@Value");

                    if (x != 0.0 || y != 0.0)
					{
                        mp = new MeasurePoint(x, y, 0);
                        this.measurements.AddHingePoint(mp);
						hingeCount ++;
					}
					else
					{
						mp = null;
					}

				} while(mp != null);

				int strikeCount = 1;
				mp = null;

				// Strike points follow the same rule: reading stops at the first pair that is zero
				// or absent.
				do
				{
                    double x = GetDoubleFromDom(this.dom, "Item/StrikeX" + strikeCount.ToString() + "/@Value");
                    double y = GetDoubleFromDom(this.dom, "Item/StrikeY" + strikeCount.ToString() + "/@Value");

                    if (x != 0.0 || y != 0.0)
					{
                        mp = new MeasurePoint(x, y, 0);
                        this.measurements.AddStrikePoint(mp);
						strikeCount ++;
					}
					else
					{
						mp = null;
					}

				} while(mp != null);

			}

            return this.measurements;

		}

		/// <summary>
		/// Returns null when the XPath matches nothing, so callers can keep their current value.
		/// The paths used select attributes, whose Value is the attribute text.
		/// </summary>
		private static string GetValueFromDom(XmlNode rootNode, string xpath)
		{
			string value = null;
			XmlNode node = rootNode.SelectSingleNode(xpath);
			if (node != null)
			{
				value = node.Value.ToString();
			}
			return value;
		}

		private static double GetDoubleFromDom(XmlNode rootNode, string xpath)
		{
            double value = 0.0;
			XmlNode node = rootNode.SelectSingleNode(xpath);
			if (node != null)
			{
				value = Convert.ToDouble(node.Value);
			}
			return value;
		}

		/// <summary>
		/// Works like GetDoubleFromDom for integers, returning 0 when the node is absent.
		/// </summary>
		private static int GetIntFromDom(XmlNode rootNode, string xpath)
		{
			int value = 0;
			XmlNode node = rootNode.SelectSingleNode(xpath);
			if (node != null)
			{
				value = Convert.ToInt32(node.Value);
			}
			return value;
		}

        /// <summary>
        /// Lays out the adjusters in rows 20 pixels apart below the Load button: the three widths
        /// across, the two heights under top and middle width, then the system-specific pair under
        /// the heights. It must run after SetUpAdjusters, because it reads the sizes of the
        /// adjusters that call created.
        /// </summary>
        private void DisplayAdjusters()
        {
            TopWidthAdjuster.Location = new Point(20, LoadButton.Location.Y + LoadButton.Height + 20);
            MiddleWidthAdjuster.Location = new Point(TopWidthAdjuster.Location.X + TopWidthAdjuster.Width + 20, TopWidthAdjuster.Location.Y);
            BottomWidthAdjuster.Location = new Point(MiddleWidthAdjuster.Location.X + MiddleWidthAdjuster.Width + 20, MiddleWidthAdjuster.Location.Y);

            LeftHeightAdjuster.Location = new Point(TopWidthAdjuster.Location.X ,TopWidthAdjuster.Location.Y + TopWidthAdjuster.Height + 20);
            RightHeightAdjuster.Location = new Point(MiddleWidthAdjuster.Location.X, TopWidthAdjuster.Location.Y + TopWidthAdjuster.Height + 20);

			if (this.system == "Single Swing")
			{
				this.TopHingeDistanceAdjuster.Location = new Point(LeftHeightAdjuster.Location.X, LeftHeightAdjuster.Location.Y + LeftHeightAdjuster.Height + 20);
				if (this.StrikeDistanceAdjuster != null)
				{
					this.StrikeDistanceAdjuster.Location = new Point(RightHeightAdjuster.Location.X, RightHeightAdjuster.Location.Y + RightHeightAdjuster.Height + 20);
				}
			}
			else if (this.system == "Double Swing")
			{
				this.LeftTopHingeDistanceAdjuster.Location = new Point(LeftHeightAdjuster.Location.X, LeftHeightAdjuster.Location.Y + LeftHeightAdjuster.Height + 20);
				this.RightTopHingeDistanceAdjuster.Location = new Point(RightHeightAdjuster.Location.X, RightHeightAdjuster.Location.Y + RightHeightAdjuster.Height + 20);
			}


			// Visibility is set only on the system-specific adjusters.
			if (this.system == "Single Swing")
			{
				this.TopHingeDistanceAdjuster.Visible = true;
				if (this.StrikeDistanceAdjuster != null)
				{
					this.StrikeDistanceAdjuster.Visible = true;
				}
			}
			else if (this.system == "Double Swing")
			{
				this.LeftTopHingeDistanceAdjuster.Visible = true;
				this.RightTopHingeDistanceAdjuster.Visible = true;
			}
		}

		/// <summary>
		/// Moves points so each span matches its adjuster, and the order matters. Point 4 is
		/// replaced for the top width and then re-read for the right height, so its new X survives.
		/// The hinge and strike gaps are measured from the door tops after the height changes.
		/// </summary>
		private void CaptureAdjustments()
		{

			double topWidth = this.TopWidthAdjuster.Value;
			MeasurePoint mp = this.measurements.GetDoorPoint(4);
			// Point 4's X becomes point 2's X plus the top width; point 2 at X 0 and a width of
			// 36.5 put point 4 at 36.5.
			MeasurePoint mpNew = new MeasurePoint(this.measurements.GetDoorPoint(2).X + topWidth, mp.Y, mp.Z);
			this.measurements.ReplaceDoorPoint(mpNew, 4);

			double midWidth = this.MiddleWidthAdjuster.Value;
			mp = this.measurements.GetDoorPoint(5);
			double currentSpan = mp.X - this.measurements.GetDoorPoint(1).X;
			// Shifting point 5 by the difference makes its distance from point 1 equal the new
			// width: a span of 36 and a target of 35.5 give a diff of 0.5, and X moves left by
			// 0.5.
			double diff = currentSpan - midWidth;
			mpNew = new MeasurePoint(mp.X - diff, mp.Y, mp.Z);
			this.measurements.ReplaceDoorPoint(mpNew, 5);

			double bottomWidth = this.BottomWidthAdjuster.Value;
			mp = this.measurements.GetDoorPoint(6);
			// Point 6's X is set to the adjuster value itself rather than offset from point 0.
			// Point 2's Y below likewise takes the left height directly.
			mpNew = new MeasurePoint(bottomWidth, mp.Y, mp.Z);
			this.measurements.ReplaceDoorPoint(mpNew, 6);

			double leftHeight = this.LeftHeightAdjuster.Value;
			mp = this.measurements.GetDoorPoint(2);
			mpNew = new MeasurePoint(mp.X, leftHeight, mp.Z);
			this.measurements.ReplaceDoorPoint(mpNew, 2);

			double rightHeight = this.RightHeightAdjuster.Value;
			mp = this.measurements.GetDoorPoint(4);
			currentSpan = mp.Y - this.measurements.GetDoorPoint(6).Y;
			diff = currentSpan - rightHeight;
			// The right-height change is split between point 4 and point 6, half each, rounded to
			// 2 decimals. A span of 80 and a target of 79 give a diff of 1 and a half of 0.5, so
			// point 4 drops 0.5 and point 6 rises 0.5.
			double half = Math.Round(diff / 2.0, 2);

			mpNew = new MeasurePoint(mp.X, mp.Y - half, mp.Z);
			this.measurements.ReplaceDoorPoint(mpNew, 4);

			mp = this.measurements.GetDoorPoint(6);
			mpNew = new MeasurePoint(mp.X, mp.Y + half, mp.Z);
			this.measurements.ReplaceDoorPoint(mpNew, 6);


			if (this.system == "Single Swing")
			{
				double topHingeToTop = this.TopHingeDistanceAdjuster.Value;
				double topPointY = this.measurements.GetDoorPoint(2).Y;

				// Uses the same side choice as SetUpAdjusters, now against the adjusted door tops.
				if (this.measurements.GetHingePoint(0).X > 2)
				{
					topPointY = this.measurements.GetDoorPoint(4).Y;
				}

				mp = this.measurements.GetHingePoint(0);
				double currentGap = Math.Round(topPointY - ((this.measurements.GetHingePoint(0).Y + this.measurements.GetHingePoint(1).Y) / 2 + hingeSize / 2), 2);
				// Every hinge point moves by the same amount, so their spacing is kept. A gap of 6
				// and a target of 7 give a diff of 1, and lowering each hinge Y by 1 makes the gap
				// 7.
				diff = Math.Round(topHingeToTop - currentGap, 2);

				MeasurePoint tempMp = null;
				for (int i=0; i<this.measurements.HingePointCount; i++)
				{
					tempMp = new MeasurePoint(this.measurements.GetHingePoint(i).X, this.measurements.GetHingePoint(i).Y - diff, this.measurements.GetHingePoint(i).Z);
					this.measurements.ReplaceHingePoint(tempMp, i);
				}

				if (this.StrikeDistanceAdjuster != null)
				{
					double latchToCenter = this.StrikeDistanceAdjuster.Value;

					// The strike point measured depends on the boring, but all strike points are
					// then shifted together by the same diff.
					if (this.locksetBoring == "Deadbolt")
					{
						mp = this.measurements.GetStrikePoint(1);
					}
					else
					{
						mp = this.measurements.GetStrikePoint(0);
					}
					double latchPointY = this.measurements.GetDoorPoint(2).Y;
					
					if (this.measurements.GetStrikePoint(0).X > 2)
					{
						latchPointY = this.measurements.GetDoorPoint(4).Y;
					}

					currentGap = Math.Round(latchPointY - mp.Y, 2);
					diff = Math.Round(latchToCenter - currentGap, 2);

					MeasurePoint replacementMp = null;
					for (int i=0; i<this.measurements.StrikePointCount; i++)
					{
						replacementMp = new MeasurePoint(this.measurements.GetStrikePoint(i).X, this.measurements.GetStrikePoint(i).Y - diff, this.measurements.GetStrikePoint(i).Z);
						this.measurements.ReplaceStrikePoint(replacementMp, i);
					}

				}

			}
			else if (this.system == "Double Swing")
			{
				double topHingeToTop = this.LeftTopHingeDistanceAdjuster.Value;

				double topPointY = this.measurements.GetDoorPoint(2).Y;
				mp = this.measurements.GetHingePoint(0);
				double currentGap = Math.Round(topPointY - ((this.measurements.GetHingePoint(0).Y + this.measurements.GetHingePoint(1).Y) / 2 + hingeSize / 2), 2);
				diff = Math.Round(topHingeToTop - currentGap, 2);

				MeasurePoint tempMp = null;
				// The left door's hinges are the first half of the hinge list, and the right
				// door's run from index 2 * hingesPerDoor to the end. Each group is shifted by its
				// own diff, measured against point 2 or point 4.
				for (int i=0; i<(this.measurements.HingePointCount / 2); i++)
				{
					tempMp = new MeasurePoint(this.measurements.GetHingePoint(i).X, this.measurements.GetHingePoint(i).Y - diff, this.measurements.GetHingePoint(i).Z);
					this.measurements.ReplaceHingePoint(tempMp, i);
				}

				topHingeToTop = this.RightTopHingeDistanceAdjuster.Value;
				topPointY = this.measurements.GetDoorPoint(4).Y;

				int twiceHingesPerDoor = hingesPerDoor * 2;
				mp = this.measurements.GetHingePoint(twiceHingesPerDoor);
				currentGap = Math.Round(topPointY - ((this.measurements.GetHingePoint(twiceHingesPerDoor).Y + this.measurements.GetHingePoint(twiceHingesPerDoor + 1).Y) / 2 + hingeSize / 2), 2);
				diff = Math.Round(topHingeToTop - currentGap, 2);

				MeasurePoint tempMp2 = null;
				for (int i=twiceHingesPerDoor; i<this.measurements.HingePointCount; i++)
				{
					tempMp2 = new MeasurePoint(this.measurements.GetHingePoint(i).X, this.measurements.GetHingePoint(i).Y - diff, this.measurements.GetHingePoint(i).Z);
					this.measurements.ReplaceHingePoint(tempMp2, i);
				}

			}
		}

        /// <summary>
        /// Malformed XML is reported in a message box and stops the load. A record without door
        /// points returns before the adjusters are rebuilt.
        /// </summary>
        private void LoadButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                LoadMeasurements(this.EncodedTextBox.Text);
            }
            catch (XmlException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            if (this.measurements == null)
            {
                return;
            }
			SetUpAdjusters();
            DisplayAdjusters();
        }

        private void SaveAndCloseButton_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// HttpUtility.UrlEncode emits lowercase hex and + for spaces. These replacements uppercase
        /// only the listed codes and use %20 instead, so "a b&lt;" becomes "a+b%3c" and then
        /// "a%20b%3C". A literal plus is already encoded as %2b, so every remaining + stands for a
        /// space.
        /// </summary>
        private string UrlEncode(string text)
        {
            text = System.Web.HttpUtility.UrlEncode(text);

            /* use these replacements to match .NET's uppercase codes */
            text = text.Replace("%0a", "%0A");
            text = text.Replace("%5b", "%5B");
            text = text.Replace("%5d", "%5D");
            text = text.Replace("%3b", "%3B");
            text = text.Replace("%3c", "%3C");
            text = text.Replace("%3d", "%3D");
            text = text.Replace("%3e", "%3E");
            text = text.Replace("%2c", "%2C");
            text = text.Replace("%2f", "%2F");

            /* don't make spaces into pluses - use this to replace them with %20 */
            text = text.Replace("+", "%20");

            /* replace ! with %21 */
            text = text.Replace("!", "%21");

            return text;
        }

        /// <summary>
        /// Overwrites the attribute's text with the value formatted in the current culture.
        /// Attributes the record lacks stay absent rather than being created.
        /// </summary>
        private void UpdateDoubleDomValue(string xpath, double newValue)
        {
			XmlNode node = this.dom.SelectSingleNode(xpath);
			if (node != null)
            {
                node.Value = newValue.ToString();
            }
        }

        /// <summary>
        /// Writes X and Y of each point back to the 1-based attribute names they were read from; Z
        /// is not written. The edits go to this.dom through UpdateDoubleDomValue, and
        /// DoItButton_Click passes this.dom, so the returned document is the edited one.
        /// </summary>
        private XmlDocument UpdateDomMeasurements(XmlDocument dom, DoorMeasurements measurements)
        {
			for(int i=0;i<measurements.DoorPointCount;i++)
			{
				UpdateDoubleDomValue("Item/DoorX" + (i + 1).ToString() + "/@Value", measurements.GetDoorPoint(i).X);
				UpdateDoubleDomValue("Item/DoorY" + (i + 1).ToString() + "/@Value", measurements.GetDoorPoint(i).Y);
			}
			for(int i=0;i<measurements.HingePointCount;i++)
			{
				UpdateDoubleDomValue("Item/HingeX" + (i + 1).ToString() + "/@Value", measurements.GetHingePoint(i).X);
				UpdateDoubleDomValue("Item/HingeY" + (i + 1).ToString() + "/@Value", measurements.GetHingePoint(i).Y);
			}
			for(int i=0;i<measurements.StrikePointCount;i++)
			{
				UpdateDoubleDomValue("Item/StrikeX" + (i + 1).ToString() + "/@Value", measurements.GetStrikePoint(i).X);
				UpdateDoubleDomValue("Item/StrikeY" + (i + 1).ToString() + "/@Value", measurements.GetStrikePoint(i).Y);
			}

			return dom;
        }

        /// <summary>
        /// Returns the node's OuterXml. For the XmlDocument passed by DoItButton_Click, that is the
        /// whole record, including any XML declaration it had.
        /// </summary>
        private string WriteToXml(XmlNode node, string xmlStr, DoorMeasurements measurements)
        {
            xmlStr = node.OuterXml;
            return xmlStr;
        }


        /// <summary>
        /// Builds a self-closing element whose Value attribute is HTML-encoded, ending in CRLF.
        /// </summary>
        private string WriteNode(string nodeName, string value)
        {
            return "<" + nodeName + " Value=\"" + System.Web.HttpUtility.HtmlEncode(value) + "\" />\r\n";
        }

        private void DoItButton_Click(object sender, System.EventArgs e)
        {
            // Nothing is applied until a record with door points is loaded.
            if (this.measurements == null)
            {
                return;
            }
			// The adjusters are read and the points moved before the DOM is updated, so the output
			// carries the current adjuster values.
			CaptureAdjustments();
			this.dom = UpdateDomMeasurements(this.dom, this.measurements);
            string xmlStr = "";
            xmlStr = WriteToXml(this.dom, xmlStr, this.measurements);

            // The result uses the same encoding the Load box decodes, so it can be pasted back and
            // loaded again.
            xmlStr = this.UrlEncode(xmlStr);
            this.ReEncodedTextBox.Text = xmlStr;
        }

        private void MeasureAdjustDialog_Load(object sender, System.EventArgs e)
        {
            // Puts the cursor in the input box when the form opens.
            this.EncodedTextBox.Select();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer components. The adjusters are children in Controls, so the
            // base Form disposal releases them.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.CancelButton = new System.Windows.Forms.Button();
            this.EncodedTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LoadButton = new System.Windows.Forms.Button();
            this.ReEncodedTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DoItButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(250, 681);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(117, 43);
            this.CancelButton.TabIndex = 3;
            this.CancelButton.Text = "Close";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // EncodedTextBox
            // 
            this.EncodedTextBox.Location = new System.Drawing.Point(36, 26);
            this.EncodedTextBox.Multiline = true;
            this.EncodedTextBox.Name = "EncodedTextBox";
            this.EncodedTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.EncodedTextBox.Size = new System.Drawing.Size(571, 156);
            this.EncodedTextBox.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "URLEncoded XML";
            // 
            // LoadButton
            // 
            this.LoadButton.Location = new System.Drawing.Point(233, 189);
            this.LoadButton.Name = "LoadButton";
            this.LoadButton.Size = new System.Drawing.Size(162, 29);
            this.LoadButton.TabIndex = 6;
            this.LoadButton.Text = "Load";
            this.LoadButton.UseVisualStyleBackColor = true;
            this.LoadButton.Click += new System.EventHandler(this.LoadButton_Click);
            // 
            // ReEncodedTextBox
            // 
            this.ReEncodedTextBox.Location = new System.Drawing.Point(39, 519);
            this.ReEncodedTextBox.Multiline = true;
            this.ReEncodedTextBox.Name = "ReEncodedTextBox";
            this.ReEncodedTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ReEncodedTextBox.Size = new System.Drawing.Size(571, 156);
            this.ReEncodedTextBox.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 503);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Re-Encoded XML";
            // 
            // DoItButton
            // 
            this.DoItButton.Location = new System.Drawing.Point(490, 329);
            this.DoItButton.Name = "DoItButton";
            this.DoItButton.Size = new System.Drawing.Size(117, 43);
            this.DoItButton.TabIndex = 9;
            this.DoItButton.Text = "Do It!";
            this.DoItButton.UseVisualStyleBackColor = true;
            this.DoItButton.Click += new System.EventHandler(this.DoItButton_Click);
            // 
            // MeasureAdjustDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(655, 729);
            this.Controls.Add(this.DoItButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ReEncodedTextBox);
            this.Controls.Add(this.LoadButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.EncodedTextBox);
            this.Controls.Add(this.CancelButton);
            this.Name = "MeasureAdjustDialog";
            this.Text = "MeasureAdjustDialog";
            this.Load += new System.EventHandler(this.MeasureAdjustDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
