/*
 * Builds a DoubleSwingDoor for the given hardware user measures.
 */
namespace IxleTec.Models.LeicaDisto
{
    internal class DoubleSwingDoorFactory
    {
        public static DoubleSwingDoor Create(HardwareUserMeasures userMeasure)
        {
            return new DoubleSwingDoor(userMeasure);
        }
    }
}
