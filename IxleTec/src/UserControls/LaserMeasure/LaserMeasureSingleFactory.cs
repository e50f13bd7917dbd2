/*
 * Builds the LaserMeasureSingle control around a new controller for the given job, door and user
 * measures.
 */
using IxleTec.Models;

namespace IxleTec.UserControls.LaserMeasure
{
    public class LaserMeasureSingleFactory
    {
        public static LaserMeasureSingle Create(Job job, Door door, HardwareUserMeasures userMeasures)
        {
            return new LaserMeasureSingle(new LaserMeasureSingleController(job, door, userMeasures));
        }
    }
}
