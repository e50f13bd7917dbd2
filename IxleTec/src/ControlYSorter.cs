/*
 * Orders WinForms controls top to bottom by Location.Y; a pair with any non-Control argument
 * returns 1.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace IxleTec
{
	public class ControlYSorter : IComparer
	{
		int IComparer.Compare(Object x, Object y)
		{
			if(x is Control && y is Control)
			{
				var cX = (Control)x;
				var cY = (Control)y;
				return cX.Location.Y.CompareTo(cY.Location.Y);
			}

			return 1;
		}
	}
}
