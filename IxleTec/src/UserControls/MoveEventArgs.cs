/*
 * Carries the door of an order line that asks to move, and declares the handler delegates for the
 * order line events. The move handlers receive the door, the price hover handler receives
 * PriceHoverEventArgs, and the others receive plain EventArgs.
 */
using System;
using IxleTec.Models;

namespace IxleTec.UserControls
{
    /// <summary>
    /// The door of the order line that asks to move up or down.
    /// </summary>
    public class MoveEventArgs : EventArgs
    {
        private Door door;

        /// <summary>
        /// The door is fixed at construction, since Door has no setter.
        /// </summary>
        public MoveEventArgs(Door door)
        {
            this.door = door;
        }

        public Door Door
        {
            get { return door; }
        }
    }

    public delegate void MoveUpEventHandler(object sender, MoveEventArgs e);

    public delegate void MoveDownEventHandler(object sender, MoveEventArgs e);

    public delegate void ResizeLineEventHandler(object sender, EventArgs e);

    public delegate void UpdatePriceEventHandler(object sender, EventArgs e);

    public delegate void UpdateStyleEventHandler(object sender, EventArgs e);

    public delegate void CopyLineValuesEventHandler(object sender, EventArgs e);

    public delegate void StatusUpdateEventHandler(object sender, EventArgs e);

    public delegate void ShowPriceHoverEventHandler(object sender, PriceHoverEventArgs e);
}
