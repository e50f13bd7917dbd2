/*
 * Compares a door's rectangular size with fixed nominal sizes. Heights are a single size of 80.
 * Widths run from 16.125 to 36.125 in steps of 2. Validate uses only the height test, and only for
 * families whose name contains "Signature". A height outside the nominal band turns the result
 * into an Override carrying the nominal length and the extra bottom reveal.
 */
using System;
using System.Collections.Generic;
using IxleTec.Models;

namespace IxleTec.Validation
{
    public class NominalSizeValidator
    {
        #region Fields
        /// <summary>
        /// A height counts as nominal when it lies between the nominal height minus this trim and
        /// the nominal height itself, so from 77.875 to 80.
        /// </summary>
        private const double MAX_HEIGHT_TRIM = 2.125;
        /// <summary>
        /// A width counts as nominal within 1 below a nominal width, so from 23.125 to 24.125 for
        /// example.
        /// </summary>
        private const double MAX_WIDTH_TRIM = 1;

        //height is 6'8" for all signature doors
        private Door m_door;
        private IList<double> m_nominalHeights;
        private IList<double> m_nominalWidths;
        #endregion

        #region Constructors

        public NominalSizeValidator(Door door)
        {
            m_door = door;
            m_nominalHeights = new List<double>();
            m_nominalHeights.Add(80);

            m_nominalWidths = new List<double>();
            m_nominalWidths.Add(16.125);
            m_nominalWidths.Add(18.125);
            m_nominalWidths.Add(20.125);
            m_nominalWidths.Add(22.125);
            m_nominalWidths.Add(24.125);
            m_nominalWidths.Add(26.125);
            m_nominalWidths.Add(28.125);
            m_nominalWidths.Add(30.125);
            m_nominalWidths.Add(32.125);
            m_nominalWidths.Add(34.125);
            m_nominalWidths.Add(36.125);
        }
        #endregion
        #region Validation

        public ValidationResult Validate(ValidationResult result)
        {
            // Results that are already errors are returned untouched.
            if (result.Type == ValidationResultType.Error)
                return result;

            if (m_door.Family.Contains("Signature"))
            {
                bool isNominalHeight = IsHeightNominal();
                if (isNominalHeight == false)
                {
                    // Worked example: a rectangular length of 82 gives a reveal of 2 and a nominal
                    // length of 80. A length of 77, which is below every nominal height, gives a
                    // nominal length of 0 and a reveal of 77.
                    result.NominalSizeAdditionalBottomReveal = GetAdditionalBottomReveal();
                    result.NominalLength = GetNominalLength();
                    result.Type = ValidationResultType.Override;
                    result.IsOutsideNominalSize = true;
                }

                // A nominal height clears IsOutsideNominalSize but leaves the result type as it
                // was.
                if (isNominalHeight)
                    result.IsOutsideNominalSize = false;
            }
            return result;
        }

        private double GetNominalLength()
        {
            double rectLength = m_door.RectangularLength;
            double nomLength = 0;
            // Returns the largest nominal height that does not exceed the rectangular length, or 0
            // if none does.
            foreach (double nomHeight in m_nominalHeights)
            {
                if (nomHeight <= rectLength)
                    nomLength = nomHeight;
            }
            return nomLength;
        }

        private double GetNominalWidth()
        {
            double rectWidth = m_door.RectangularWidth;
            double nomWidth = 0;
            double prevWidth = 0;
            // Returns the nominal width just below the first one larger than the rectangular
            // width. For example, 25 gives 24.125. Widths below 16.125, or at or above 36.125,
            // give 0.
            foreach (double nominalWidth in m_nominalWidths)
            {
                if (nomWidth == 0 && nominalWidth > rectWidth)
                    nomWidth = prevWidth;
                prevWidth = nominalWidth;
            }
            return nomWidth;
        }

        private double GetAdditionalBottomReveal()
        {
            double rectLength = m_door.RectangularLength;

            double nomLength = 0;
            foreach (double nomHeight in m_nominalHeights)
            {
                if (nomHeight <= rectLength)
                    nomLength = nomHeight;
            }
            // This search is the same as GetNominalLength, so the reveal is the length minus that
            // result.
            return rectLength - nomLength;
        }

        private double GetAdditionalSideReveal()
        {
            double rectWidth = m_door.RectangularWidth;
            double nomWidth = 0;
            double prevWidth = 0;
            foreach (double nominalWidth in m_nominalWidths)
            {
                if (nomWidth == 0 && nominalWidth > rectWidth)
                    nomWidth = prevWidth;
                prevWidth = nominalWidth;
            }
            // Worked example: a rectangular width of 25 gives 25 − 24.125 = 0.875.
            return rectWidth - nomWidth;
        }

        private bool IsWidthNominal()
        {
            bool isNominal = false;
            double rectWidth = m_door.RectangularWidth;
            // The loop does not stop at the first match. Any matching nominal width sets the flag.
            foreach (double nomWidth in m_nominalWidths)
            {
                double minWidth = nomWidth - MAX_WIDTH_TRIM;
                double maxWidth = nomWidth;
                if (rectWidth <= maxWidth && rectWidth >= minWidth)
                    isNominal = true;
            }
            return isNominal;
        }

        private bool IsHeightNominal()
        {
            bool isNominal = false;
            double rectLength = m_door.RectangularLength;
            foreach (double nomHeight in m_nominalHeights)
            {
                double minHeight = nomHeight - MAX_HEIGHT_TRIM;
                double maxHeight = nomHeight;
                if (rectLength <= maxHeight && rectLength >= minHeight)
                    isNominal = true;
            }
            return isNominal;
        }
        #endregion
    }
}
