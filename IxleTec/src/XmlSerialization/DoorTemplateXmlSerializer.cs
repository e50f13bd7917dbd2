using System;
using System.Collections;
using System.Globalization;
using System.Xml;

using IxleTec.Models;

namespace IxleTec.XmlSerialization
{
	/// <summary>
	/// Reads a door template file (Templates\*.xml beside the exe): the drawing's size, then the
	/// door positions, the hinge positions for each hinge count and the latch positions for each
	/// boring, each X and Y a formula of the width W and height H.
	/// </summary>
	internal class DoorTemplateXmlSerializer
	{
		/// <summary>
		/// Fills the template's size and its three position lists. Only the Hinges element whose
		/// Count is hingesPerDoor and the Latches element whose Boring is locksetBoring (0 none,
		/// 1 standard, 2 deadbolt) are read; a count or boring the file has no element for gives
		/// no positions of that kind.
		/// </summary>
		public void LoadFromXml(string path, int hingesPerDoor, int locksetBoring, IDoorTemplate template)
		{
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			document.Load(path);

			XmlNode root = document.DocumentElement;
			template.Width = Convert.ToSingle(root.Attributes["Width"].Value, CultureInfo.InvariantCulture);
			template.Height = Convert.ToSingle(root.Attributes["Height"].Value, CultureInfo.InvariantCulture);

			template.DoorMeasurePositions = ReadPositions(root.SelectSingleNode("Door"), template);
			template.HingeMeasurePositions = ReadPositions(root.SelectSingleNode("Hinges[@Count='" + hingesPerDoor + "']"), template);
			template.LatchMeasurePositions = ReadPositions(root.SelectSingleNode("Latches[@Boring='" + locksetBoring + "']"), template);
		}

		private ArrayList ReadPositions(XmlNode parent, IDoorTemplate template)
		{
			ArrayList positions = new ArrayList();
			if (parent == null)
			{
				return positions;
			}

			foreach (XmlNode node in parent.SelectNodes("Position"))
			{
				float x = template.ResolveFormula(node.Attributes["X"].Value);
				float y = template.ResolveFormula(node.Attributes["Y"].Value);
				positions.Add(new ImagePosition(x, y));
			}
			return positions;
		}
	}
}
