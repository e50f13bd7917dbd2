/*
 * Creates a SingleSwingDoor from the given user measures, with no other setup.
 */
namespace IxleTec.Models.LeicaDisto {
    public class SingleSwingDoorFactory {
        public static SingleSwingDoor Create(HardwareUserMeasures userMeasures) {
            return new SingleSwingDoor(userMeasures);
        }
    }
}
