/*
 * Carries a Door and two integers, x and y, as event data; the constructor sets them once and
 * read-only properties expose them.
 */
using IxleTec.Models;
using System;

namespace IxleTec
{

    public class PriceHoverEventArgs: EventArgs
    {

        private int x;

        private int y;

        private Door door;

        /// <summary>
        /// Arguments are stored without checks, so a null door or any integer values pass straight
        /// through to the properties.
        /// </summary>
        public PriceHoverEventArgs(Door door,int x, int y)
        {
            this.x = x;
            this.y = y;
            this.door = door;
        }

        public int X
        {
            get {
                return this.x;
            }

        }

        public int Y
        {
            get {
                return this.y;
            }

        }

        public Door Door
        {
            get {
                return this.door;
            }

        }
    }

}
