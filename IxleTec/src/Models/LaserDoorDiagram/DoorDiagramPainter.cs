/*
 * Renders a door diagram into a fresh bitmap sized to a PictureBox and swaps it in as the box's
 * image.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxleTec.Models.LaserDoorDiagram
{
    public class DoorDiagramPainter
    {
        public static void Paint(AbstractDoorDiagram diagram, PictureBox pictureBox)
        {
            int width = pictureBox.Width;
            int height = pictureBox.Height;
            var image = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                diagram.Draw(graphics);
                if (pictureBox.Image != null)
                {
                    // The old image is disposed before the new one is assigned; zero width or
                    // height makes the Bitmap constructor throw before this point.
                    pictureBox.Image.Dispose();
                }
                pictureBox.Image = image;
            }
        }
    }
}
