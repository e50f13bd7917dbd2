using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for TransparentGraphicsPathFactory.
	/// </summary>
	public class TransparentGraphicsPathFactory
	{
		// Creates a graphics path from a bitmap with a transparent background
		public static GraphicsPath Create(System.Drawing.Image im)
		{
			int x = 0;
			int y ;
			// Works on a copy, so the caller keeps and disposes its own image.
			Bitmap bm = new Bitmap(im);

			// Declare a GraphicsPath.
			GraphicsPath gp = new GraphicsPath();

			// Take the top left pixel as the background color.
			Color backColor = bm.GetPixel(0, 0);

			// Loop through the bitmap pixels.
			for (x = 0; x <= bm.Width - 1; x++)
			{
				for (y = 0; y <= bm.Height - 1; y++)
				{
					// If this pixel is not the background color,
					// add it to the path.
					if (! (bm.GetPixel(x, y).Equals(backColor)))
					{ 
						// One 1x1 rectangle per non-background pixel; a 100x100 image can add up
						// to 10,000 rectangles.
						gp.AddRectangle(new Rectangle(x, y, 1, 1));
					}
				}
			}

			bm.Dispose();
			return gp;
		}

	}
}
