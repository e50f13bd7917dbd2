using System;
using System.Text;
using System.Web;

using IxleTec.Models;

namespace IxleTec.XmlSerialization
{
	/// <summary>
	/// Writes a door's measured points as one Measurements element with a DoorXn/DoorYn,
	/// HingeXn/HingeYn and StrikeXn/StrikeYn child for each point (numbered from 1), as
	/// DoorXmlSerializer reads them back. Z is not kept. A door with no door points gets no DoorX1,
	/// so it does not read back as measured.
	/// </summary>
	internal class DoorMeasurementsXmlSerializer
	{
		public string ToXml(DoorMeasurements measurements)
		{
			StringBuilder xml = new StringBuilder();
			xml.Append("<Measurements>\r\n");
			for (int i = 0; i < measurements.DoorPointCount; i++)
			{
				WritePoint(xml, "Door", i + 1, measurements.GetDoorPoint(i));
			}
			for (int i = 0; i < measurements.HingePointCount; i++)
			{
				WritePoint(xml, "Hinge", i + 1, measurements.GetHingePoint(i));
			}
			for (int i = 0; i < measurements.StrikePointCount; i++)
			{
				WritePoint(xml, "Strike", i + 1, measurements.GetStrikePoint(i));
			}
			xml.Append("</Measurements>\r\n");
			return xml.ToString();
		}

		private static void WritePoint(StringBuilder xml, string kind, int number, MeasurePoint point)
		{
			WriteNode(xml, kind + "X" + number, point.X.ToString());
			WriteNode(xml, kind + "Y" + number, point.Y.ToString());
		}

		private static void WriteNode(StringBuilder xml, string nodeName, string value)
		{
			xml.Append("<" + nodeName + " Value=\"" + HttpUtility.HtmlEncode(value) + "\" />\r\n");
		}
	}
}
