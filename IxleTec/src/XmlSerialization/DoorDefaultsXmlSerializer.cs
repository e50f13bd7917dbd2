using System;
using System.Web;
using System.Xml;

using IxleTec.Models;

namespace IxleTec.XmlSerialization
{
	/// <summary>
	/// Writes a job's door defaults as the Defaults element of the job file and reads them back.
	/// </summary>
	internal class DoorDefaultsXmlSerializer
	{
		public string ToXml(DoorDefaults defaults)
		{
			string xml = "<Defaults>\r\n";
			xml += WriteNode("HingeSize", defaults.HingeSize.ToString());
			xml += WriteNode("HingeRadius", defaults.HingeRadius);
			xml += WriteNode("HingeBackset", defaults.HingeBackset);
			xml += WriteNode("FloorReveal", defaults.FloorReveal.ToString());
			xml += WriteNode("HingeQuantity", defaults.HingeQuantity.ToString());
			xml += "</Defaults>\r\n";
			return xml;
		}

		/// <summary>
		/// A value missing from the file stays unset: 0 or null, and a floor reveal of -1, since
		/// any reveal above -1 counts as chosen.
		/// </summary>
		public static DoorDefaults FromXml(XmlNode defaultsNode, Job job)
		{
			DoorDefaults defaults = new DoorDefaults();
			defaults.HingeSize = Convert.ToDouble(GetValue(defaultsNode, "HingeSize", "0"));
			defaults.HingeRadius = GetValue(defaultsNode, "HingeRadius", null);
			defaults.HingeBackset = GetValue(defaultsNode, "HingeBackset", null);
			defaults.FloorReveal = Convert.ToDouble(GetValue(defaultsNode, "FloorReveal", "-1"));
			defaults.HingeQuantity = Convert.ToInt32(GetValue(defaultsNode, "HingeQuantity", "0"));
			return defaults;
		}

		private static string GetValue(XmlNode defaultsNode, string nodeName, string missingValue)
		{
			XmlNode valueNode = defaultsNode.SelectSingleNode(nodeName + "/@Value");
			return valueNode != null ? valueNode.Value : missingValue;
		}

		private string WriteNode(string nodeName, string value)
		{
			return "<" + nodeName + " Value=\"" + HttpUtility.HtmlEncode(value) + "\" />\r\n";
		}
	}
}
