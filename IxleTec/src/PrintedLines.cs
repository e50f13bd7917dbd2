/*
 * Holds the pieces of a printed quote as plain containers of public lists. A door group collects
 * header labels, door and hardware lines with their header lines, and notes. An
 * additional-hardware group has one line header plus its lines. An image group keeps names and
 * images in two separate lists.
 */
#region

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace IxleTec
{
	public class PrintedDoorGroup
	{
		public List<Label> DoorGroupMainHeaderLabels;
		public List<Label> DoorGroupSubHeaderLabels;

		public List<PrintedDoorHeader> DoorLineHeaderLines;
		public List<PrintedDoor> DoorLines;
		public List<PrintedHardwareHeader> HardwareLineHeaderLines;
		public List<PrintedHardware> HardwareLines;
		public List<PrintedNotes> NotesLines;

		/// <summary>
		/// Each of the seven lists starts empty, so callers can Add without null checks.
		/// </summary>
		public PrintedDoorGroup(bool showPrices, bool showHWFunction)
		{
			DoorGroupMainHeaderLabels = new List<Label>();
			DoorGroupSubHeaderLabels = new List<Label>();
			DoorLineHeaderLines = new List<PrintedDoorHeader>();
			DoorLines = new List<PrintedDoor>();
			HardwareLineHeaderLines = new List<PrintedHardwareHeader>();
			HardwareLines = new List<PrintedHardware>();
			NotesLines = new List<PrintedNotes>();
		}
	}

	public class PrintedAddlHardwareGroup
	{
		public List<Label> HardwareGroupHeaderLabels;
		public PrintedAddlHardwareHeader HardwareLineHeader;
		public List<PrintedAddlHardware> HardwareLines;

		/// <summary>
		/// The single line header is built here and given showPrices, so that choice is fixed for
		/// this group's header at construction.
		/// </summary>
		public PrintedAddlHardwareGroup(bool showPrices)
		{
			HardwareGroupHeaderLabels = new List<Label>();
			HardwareLineHeader = new PrintedAddlHardwareHeader(showPrices);
			HardwareLines = new List<PrintedAddlHardware>();
		}
	}

	public class PrintedImageGroup
	{
		public List<Image> Images;
		public List<string> Names;

		/// <summary>
		/// Names and Images are independent lists; nothing here ties index i in one to index i in
		/// the other.
		/// </summary>
		public PrintedImageGroup()
		{
			Names = new List<string>();
			Images = new List<Image>();
		}
	}
}
