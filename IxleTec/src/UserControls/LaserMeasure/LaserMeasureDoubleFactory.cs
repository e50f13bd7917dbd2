/*
 * Builds the LaserMeasureDouble control around a new controller for the given job, door and user
 * measures.
 */
using IxleTec.Models;

namespace IxleTec.UserControls.LaserMeasure
{
    public class LaserMeasureDoubleFactory
    {
        public static LaserMeasureDouble Create(Job job, Door door, HardwareUserMeasures userMeasures)
        {
            return new LaserMeasureDouble(new LaserMeasureDoubleController(job, door, userMeasures));
        }
    }
}
