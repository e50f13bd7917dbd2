/*
 * Takes door measurement XML pasted into the upper text box, mirrors the door, hinge and strike
 * points left to right, and moves them so the new first door point sits at the origin. It then
 * shows the updated XML in the lower box. DoItButton_Click runs the steps in order:
 * LoadMeasurements parses the text into the dom field and builds a DoorMeasurements,
 * PerformAdjustments returns a transformed set, UpdateDomMeasurements writes the new numbers back
 * into the same attribute nodes, and WriteToXml serialises the document. The dom field carries the
 * parsed document between these steps, so writing back relies on loading having run first.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Web;

using IxleTec.Models;

namespace IxleTec
{
    public partial class MeasureFlipDialog : Form
    {
        private string fileLocation;
        /// <summary>
        /// Holds the latest parse and then the adjusted set; it is null after text with no
        /// Item/DoorX1 value.
        /// </summary>
        private DoorMeasurements measurements;
        /// <summary>
        /// The parsed document is kept so that adjusted values go back into their original
        /// attributes, leaving the rest of the XML as pasted.
        /// </summary>
        private XmlDocument dom;

        public MeasureFlipDialog()
        {
            InitializeComponent();
        }

        #region OK BUTTON

        /// <summary>
        /// The button field is declared new, so it hides Form.CancelButton, and the designer's
        /// assignment sets the field and not the form property.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region DOC LOAD

        /// <summary>
        /// Parses the pasted XML into the dom field. If Item/DoorX1 is absent, the measurements
        /// field is cleared and null is returned. Malformed XML throws from LoadXml.
        /// </summary>
        private DoorMeasurements LoadMeasurements(string text)
        {
            dom = new XmlDocument();
            measurements = null;
            // Stops LoadXml from resolving external resources, such as a DTD or entities, that the
            // pasted text refers to.
            dom.XmlResolver = null;
            dom.LoadXml(text);

            // DoorX1 marks the text as measurement XML; without it, measurements stays null and
            // the caller stops.
            if (GetValueFromDom(dom, "Item/DoorX1/@Value") != null)
            {
                measurements = new DoorMeasurements();

                // get each door point value
                for (int i = 1; i <= 7; i++)
                {
                    // Exactly seven door points are read. A missing one reads as (0, 0) through
                    // GetDoubleFromDom rather than failing, and PerformAdjustments relies on all
                    // seven being present.
                    double doorX = GetDoubleFromDom(dom, "Item/DoorX" + i.ToString() + "/@Value");
                    double doorY = GetDoubleFromDom(dom, "Item/DoorY" + i.ToString() + "/@Value");
                    measurements.AddDoorPoint(new MeasurePoint(doorX, doorY, 0));
                }

                // get each hinge point
                int hingeIdx = 1;
                MeasurePoint hingePoint = null;
                do
                {
                    double x = GetDoubleFromDom(dom, "Item/HingeX" + hingeIdx.ToString() + "/@Value");
                    double y = GetDoubleFromDom(dom, "Item/HingeY" + hingeIdx.ToString() + "/@Value");
                    // Hinges are read until the first index whose X and Y are both zero or absent.
                    // For example, HingeX1=3 and HingeY1=10 with no HingeX2 give one hinge, and a
                    // hinge at exactly (0, 0) also ends the list.
                    if ((x != 0) || (y != 0))
                    {
                        hingePoint = new MeasurePoint(x, y, 0);
                        measurements.AddHingePoint(hingePoint);
                        hingeIdx++;
                    }
                    else
                    {
                        hingePoint = null;
                    }
                }
                while (hingePoint != null);

                // get each strike point
                int strikeIdx = 1;
                MeasurePoint strikePoint = null;
                do
                {
                    double x = GetDoubleFromDom(dom, "Item/StrikeX" + strikeIdx.ToString() + "/@Value");
                    double y = GetDoubleFromDom(dom, "Item/StrikeY" + strikeIdx.ToString() + "/@Value");
                    // Same stop rule as for hinges: the first index with both X and Y zero ends
                    // the strike list.
                    if ((x != 0) || (y != 0))
                    {
                        strikePoint = new MeasurePoint(x, y, 0);
                        measurements.AddStrikePoint(strikePoint);
                        strikeIdx++;
                    }
                    else
                    {
                        strikePoint = null;
                    }
                }
                while (strikePoint != null);
            }

            return measurements;
        }

        private static string GetValueFromDom(XmlNode rootNode, string xpath)
        {
            // Returns the attribute's string value, or null when the XPath matches nothing.
            string result = null;
            XmlNode node = rootNode.SelectSingleNode(xpath);
            if (node != null)
            {
                result = node.Value.ToString();
            }

            return result;
        }

        private static double GetDoubleFromDom(XmlNode rootNode, string xpath)
        {
            double result = 0.0;
            XmlNode node = rootNode.SelectSingleNode(xpath);
            if (node != null)
            {
                result = Convert.ToDouble(node.Value);
            }

            return result;
        }

        private static int GetIntFromDom(XmlNode rootNode, string xpath)
        {
            int result = 0;
            XmlNode node = rootNode.SelectSingleNode(xpath);
            if (node != null)
            {
                result = Convert.ToInt32(node.Value);
            }

            return result;
        }

        #endregion

        #region META WRITER

        private void UpdateDoubleDomValue(string xpath, double newValue)
        {
            // Only attributes that already exist are changed, and no new node is created for a
            // point. This reads the dom field, not the document parameter of
            // UpdateDomMeasurements.
            XmlNode node = dom.SelectSingleNode(xpath);
            if (node != null)
            {
                node.Value = newValue.ToString();
            }
        }

        private XmlDocument UpdateDomMeasurements(XmlDocument dom, DoorMeasurements measurements)
        {
            // door points
            for (int i = 0; i < measurements.DoorPointCount; i++)
            {
                // List index i maps to element i+1, so index 0 updates DoorX1 and DoorY1, matching
                // the numbering LoadMeasurements used.
                UpdateDoubleDomValue
                    ("Item/DoorX" + (i+1).ToString() + "/@Value",
                        measurements.GetDoorPoint(i).X);
                UpdateDoubleDomValue
                    ("Item/DoorY" + (i+1).ToString() + "/@Value",
                        measurements.GetDoorPoint(i).Y);
            }

            // hinge points
            for (int i = 0; i < measurements.HingePointCount; i++)
            {
                UpdateDoubleDomValue
                    ("Item/HingeX" + (i+1).ToString() + "/@Value", 
                        measurements.GetHingePoint(i).X);
                UpdateDoubleDomValue
                    ("Item/HingeY" + (i+1).ToString() + "/@Value", 
                        measurements.GetHingePoint(i).Y);
            }

            // strike points
            for (int i = 0; i < measurements.StrikePointCount; i++)
            {
                UpdateDoubleDomValue
                    ("Item/StrikeX" + (i+1).ToString() + "/@Value", 
                        measurements.GetStrikePoint(i).X);
                UpdateDoubleDomValue
                    ("Item/StrikeY" + (i+1).ToString() + "/@Value", 
                        measurements.GetStrikePoint(i).Y);
            }

            // Callers pass the dom field, so the returned document and the one
            // UpdateDoubleDomValue edits are the same object.
            return dom;
        }

        private string WriteToXml(XmlNode node, string xmlStr, DoorMeasurements measurements)
        {
            xmlStr = node.OuterXml;
            return xmlStr;
        }

        private string WriteNode(string nodeName, string value)
        {
            return "<" + nodeName + " Value=\"" + HttpUtility.HtmlEncode(value) + "\" />\r\n";
        }

        #endregion

        #region BUTTON EVENT HANDLERS

        private void DoItButton_Click(object sender, EventArgs e)
        {
			// load encoded text
            try
            {
                // Malformed XML shows the parser's message and leaves the lower box unchanged.
                measurements = LoadMeasurements(EncodedTextBox.Text);
            }
            catch (XmlException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Well-formed XML without Item/DoorX1 returns with no output and no message.
            if (measurements == null)
            {
                return;
            }

            // adjust measurements
            measurements = PerformAdjustments(measurements);

            // save adjusted measurements to dom
            dom = UpdateDomMeasurements(dom, measurements);

            // write adjusted dom to xml
            string reEncodedXml = "";
            reEncodedXml = WriteToXml(dom, reEncodedXml, measurements);
            ReEncodedTextBox.Text = reEncodedXml;
		}

		#endregion

		#region FLIP/TRANSLATE
		
		/// <summary>
		/// reverse the order of the door points
		/// flip x values
		/// translate to 0,0 using the first door point of the new set
		/// </summary>
		/// <param name="originalMeasurements"></param>
		/// <returns></returns>
        private DoorMeasurements PerformAdjustments(DoorMeasurements originalMeasurements)
        {
            // clone measurements
            DoorMeasurements measurementsClone = new DoorMeasurements();
            // Door points are rebuilt in reverse order, so the original DoorX7 becomes index 0 and
            // DoorX1 becomes index 6, and only X and Y carry over into the new points. Indices 6
            // down to 0 rely on the seven points that LoadMeasurements reads.
            for (int i = 6; i >= 0; i--)
            {
                MeasurePoint temp = new MeasurePoint();
                MeasurePoint origPoint = originalMeasurements.GetDoorPoint(i);
                temp.X = origPoint.X;
                temp.Y = origPoint.Y;
                measurementsClone.AddDoorPoint(temp);
            }
            // Hinge and strike points keep their order and are added as the getters return them.
            for (int i = 0; i < originalMeasurements.HingePointCount; i++)
            {
                MeasurePoint temp = originalMeasurements.GetHingePoint(i);
                measurementsClone.AddHingePoint(temp);
            }
            for (int i = 0; i < originalMeasurements.StrikePointCount; i++)
            {
                MeasurePoint temp = originalMeasurements.GetStrikePoint(i);
                measurementsClone.AddStrikePoint(temp);
            }
            
            // flip x values
            for (int i = 0; i < measurementsClone.DoorPointCount; i++)
            {
                MeasurePoint doorPoint = measurementsClone.GetDoorPoint(i);
                // Mirrors each point about the Y axis, so X = 4.25 becomes -4.25. The point is
                // written back with the Replace method so the change reaches the set.
                doorPoint.X *= -1.0;
                measurementsClone.ReplaceDoorPoint(doorPoint, i);
            }
            for (int i = 0; i < measurementsClone.HingePointCount; i++)
            {
                MeasurePoint hingePoint = measurementsClone.GetHingePoint(i);
                hingePoint.X *= -1.0;
                measurementsClone.ReplaceHingePoint(hingePoint, i);
            }
            for (int i = 0; i < measurementsClone.StrikePointCount; i++)
            {
                MeasurePoint strikePoint = measurementsClone.GetStrikePoint(i);
                strikePoint.X *= -1.0;
                measurementsClone.ReplaceStrikePoint(strikePoint, i);
            }

            // translate X to 0, take translation amount from top-left-most door point
            MeasurePoint topLeft = measurementsClone.GetDoorPoint(0);
            // The shift comes from new door point 0 after mirroring. For example, an original
            // DoorX7=12.5, DoorY7=80 mirrors to (-12.5, 80), giving translateX 12.5 and translateY
            // -80; that point lands on (0, 0), and a door point at original X=2.5 goes to -2.5 and
            // then to 10.0.
            double translateX = topLeft.X * -1.0;
            for (int i = 0; i < measurementsClone.DoorPointCount; i++)
            {
                MeasurePoint doorPoint = measurementsClone.GetDoorPoint(i);
                // The shift is rounded to four decimals before it is added, so a translateX of
                // 12.34567 adds 12.3457 and the anchor's X ends at 0.00003 instead of 0.
                doorPoint.X += Math.Round(translateX, 4);
                measurementsClone.ReplaceDoorPoint(doorPoint, i);
            }
            for (int i = 0; i < measurementsClone.HingePointCount; i++)
            {
                MeasurePoint hingePoint = measurementsClone.GetHingePoint(i);
                hingePoint.X += Math.Round(translateX, 4);
                measurementsClone.ReplaceHingePoint(hingePoint, i);
            }
            for (int i = 0; i < measurementsClone.StrikePointCount; i++)
            {
                MeasurePoint strikePoint = measurementsClone.GetStrikePoint(i);
                strikePoint.X += Math.Round(translateX, 4);
                measurementsClone.ReplaceStrikePoint(strikePoint, i);
            }

            // translate Y to 0, using same translation point
            double translateY = topLeft.Y * -1.0;
            // translateY was taken from topLeft.Y before any Y shift, and the X pass leaves Y
            // alone, so all three lists move by the same amount.
            for (int i = 0; i < measurementsClone.DoorPointCount; i++)
            {
                MeasurePoint doorPoint = measurementsClone.GetDoorPoint(i);
                doorPoint.Y += Math.Round(translateY, 4);
                measurementsClone.ReplaceDoorPoint(doorPoint, i);
            }
            for (int i = 0; i < measurementsClone.HingePointCount; i++)
            {
                MeasurePoint hingePoint = measurementsClone.GetHingePoint(i);
                hingePoint.Y += Math.Round(translateY, 4);
                measurementsClone.ReplaceHingePoint(hingePoint, i);
            }
            for (int i = 0; i < measurementsClone.StrikePointCount; i++)
            {
                MeasurePoint strikePoint = measurementsClone.GetStrikePoint(i);
                strikePoint.Y += Math.Round(translateY, 4);
                measurementsClone.ReplaceStrikePoint(strikePoint, i);
            }

            return measurementsClone;
        }

        #endregion

        private void MeasureFlipDialog_Load(object sender, EventArgs e)
        {
            // Puts input focus on the paste box when the dialog opens.
            EncodedTextBox.Select();
        }

	}
}
