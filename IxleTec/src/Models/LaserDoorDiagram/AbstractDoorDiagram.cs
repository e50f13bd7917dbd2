/*
 * Base for door diagrams that show one bitmap per measuring step: subclasses fill measurePoints,
 * and each advance moves to the next image.
 */
using System.Collections.Generic;
using System.Drawing;

namespace IxleTec.Models.LaserDoorDiagram
{
    public abstract class AbstractDoorDiagram
    {
        protected int currentIndex;
        protected List<Bitmap> measurePoints;

        public AbstractDoorDiagram()
        {
            measurePoints = new List<Bitmap>();
        }

        public void Draw(Graphics graphics)
        {
            // currentIndex must stay below measurePoints.Count, or the list indexer throws.
            graphics.DrawImage(measurePoints[currentIndex], 0, 0);
        }

        public void MoveMarkerToNextMeasureLocation()
        {
            currentIndex++;
        }
    }

    
    
}
