using IxleTec.Models;
using System;

namespace IxleTec.Validation
{
    internal class MinimumShortenCalculator
    {
        /// <summary>
        /// Works out a shorten amount from the closest slab lengths for the opening height. When an
        /// exact fit exists the amount is 0.375. Otherwise it is the gap to the next smaller slab,
        /// rounded up to the eighth, with a floor of 0.375. With no smaller slab the amount is 0.
        /// </summary>
        internal double Calculate(Door door, double openingHeight)
        {
            //work through the math
            ClosestSlabLengthData slabLengthData = door.Measurements.GetClosestSlabLength(openingHeight, door);
            double length = slabLengthData.Length;
            double smallerLength = slabLengthData.SmallerLength;
            double largerLength = slabLengthData.LargerLength;

            double reductionAmount = 0;
            if (length > 0)
                reductionAmount = 0.375d;
            else if (smallerLength > 0)
            {
                reductionAmount = openingHeight - smallerLength;
                // Worked example: an opening of 82.3 with a smaller slab of 80 gives 2.3, then
                // 18.4 eighths, rounded up to 19, which is 2.375.
                reductionAmount = Math.Ceiling(reductionAmount * 8) / 8;
                if (reductionAmount < .375)
                    reductionAmount = .375;
            }
            return reductionAmount;

        }
    }
}
