using System;
using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec.UserControls
{
    /// <summary>
    /// The rules an order line asks about its door: the exterior defaults, and whether the main
    /// hardware offers functions and rosettes.
    /// </summary>
    public class OrderLineItemController
    {
        private Door door;

        public OrderLineItemController(Door door)
        {
            this.door = door;
        }

        /// <summary>
        /// An exterior door is the thick door on the large hinge.
        /// </summary>
        public void InitializeExteriorDefaultValues()
        {
            door.Thickness = Door.THICK_DOOR_THICKNESS;
            door.HingeSize = Door.LARGE_HINGE_SIZE;
        }

        /// <summary>
        /// True when the catalogue lists functions for the door's main hardware.
        /// </summary>
        public bool IsHardwareFunctionDropdownVisible()
        {
            return DataLayer.GetInstance().GetHardwareFunctions(door.HardwareID).Count > 0;
        }

        /// <summary>
        /// True when the catalogue lists rosettes for the door's main hardware.
        /// </summary>
        public bool IsRosetteDropdownVisible()
        {
            return DataLayer.GetInstance().GetHardwareRosettes(door.HardwareID).Count > 0;
        }
    }
}
