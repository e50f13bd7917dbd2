/*
 * Returns a new double-swing diagram on every call; the door argument is not read.
 */
namespace IxleTec.Models.LaserDoorDiagram
{
    public class DoubleSwingDiagramFactory
    {
        public static AbstractDoorDiagram Create(Door door)
        {
            return new DoubleSwingDiagram();
        }
    }
}
