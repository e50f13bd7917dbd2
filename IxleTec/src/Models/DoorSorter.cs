/*
 * Orders Door objects by their OpeningNumber read as an integer, for non-generic sorts that take
 * an IComparer. Comparing numbers puts opening 9 before 10, where text order would put 10 first.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace IxleTec.Models
{
    public class DoorSorter : IComparer
    {
        /// <summary>
        /// An opening number that fails to convert, such as A3 or empty text, counts as 0 and sorts
        /// together with opening 0. A pair that is not two Door objects, including a null, throws
        /// ArgumentException.
        /// </summary>
        int IComparer.Compare(Object x, Object y)
        {
            if (x is Door && y is Door)
            {
                Door door1 = (Door)x;
                Door door2 = (Door)y;

                int left = 0;
                int right = 0;

                try
                {
                    left = Convert.ToInt32(door1.OpeningNumber);
                }
                catch
                {
                    // Ignore invalid format
                }
                
                try
                { 
                    right = Convert.ToInt32(door2.OpeningNumber);
                }
                catch
                {
                    // Ignore invalid format
                }

                return left.CompareTo(right);
            }

            throw new ArgumentException("Object is not a Door.");
        }
    }
}
