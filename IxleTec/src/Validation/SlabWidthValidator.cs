/*
 * Chooses the closest available slab width for the door and flags widths that no slab can match.
 * The list of widths comes from the DataLayer singleton. It is keyed by style, core and a
 * height/thickness id derived from the slab length, or from OverriddenLength when the height check
 * already proposed an override. Validate writes the closest width into door.SlabWidth and
 * classifies a zero result by which neighbouring width is nearer. It then puts the tested width
 * back into door.SlabWidth when the two differ and the tested width is positive.
 */
using System;
using System.Collections;

namespace IxleTec.Validation
{
    using System.Windows.Forms;

    using IxleTec.Models;
    using IxleTec.Persistence;

    internal class SlabWidthValidator
    {
        private IxleTec.Models.Door m_door;

        /// <summary>
        /// The width being tested, kept so door.SlabWidth can be put back at the end of Validate.
        /// </summary>
        private double m_originalSlabWidth;

        public SlabWidthValidator(IxleTec.Models.Door door)
        {
            m_door = door;
        }

        internal ValidationResult Validate(ValidationResult result, double widthToTest)
        {
            SetDoorWidth(result, widthToTest);

            // Flush interior doors skip the tolerance checks and take the tested width rounded up.
            if (IsFlushInteriorDoor())
            {
                RoundToNextInteger(widthToTest);
            }
            else if (IsBelowTolerances(result, widthToTest))
            {
                SetBelowTolerancesResult(result);
            }
            else if (IsAboveTolerances(result, widthToTest))
            {
                SetAboveTolerancesResult(result, widthToTest);
            }

            // This restore runs after every branch, so it also replaces the rounded flush interior
            // width with the tested one whenever that width is positive and not whole.
            if (m_door.SlabWidth != m_originalSlabWidth && m_originalSlabWidth > 0)
            {
                m_door.SlabWidth = m_originalSlabWidth;
            }

            return result;
        }

        private void SetDoorWidth(ValidationResult result, double widthToTest)
        {
            m_originalSlabWidth = widthToTest;
            m_door.SlabWidth = GetClosestSlabWidth(result, widthToTest);
        }

        private double GetClosestSlabWidth(ValidationResult result, double widthToTest)
        {
            GetDoorWidths(m_door, result);

            var data = GetClosestSlabWidthData(widthToTest, result);
            return data.Width;
        }

        private double GetLargerWidth(IxleTec.Models.Door door, ValidationResult result, double widthToTest)
        {
            GetDoorWidths(door, result);
            var data = GetClosestSlabWidthData(widthToTest, result);
            return data.LargerWidth;
        }

        private double GetSmallerWidth(IxleTec.Models.Door door, ValidationResult result, double widthToTest)
        {
            GetDoorWidths(door, result);

            var data = GetClosestSlabWidthData(widthToTest, result);
            return data.SmallerWidth;
        }

        private double GetDistanceToSmallerWidth(ValidationResult result, double widthToTest)
        {
            double smallerWidth = GetSmallerWidth(m_door, result, widthToTest);

            return widthToTest - smallerWidth;
        }

        private double GetDistanceToLargerWidth(ValidationResult result, double widthToTest)
        {
            return GetLargerWidth(m_door, result, widthToTest) - widthToTest;
        }

        private static ArrayList GetDoorWidths(IxleTec.Models.Door door, ValidationResult result)
        {
            long styleId = door.StyleID;
            long coreId = door.CoreID;
            DataLayer dataLayer = GetDataLayerInstance();

            // Widths depend on slab length, so an Override from the height check changes which
            // widths are offered.
            var lengthToUse = GetLength(door, result);
            long heightThicknessId = GetHeightThicknessID(door, lengthToUse);
            ArrayList widths = dataLayer.GetDoorWidths(styleId, coreId, heightThicknessId);
            return widths;
        }

        private static long GetHeightThicknessID(IxleTec.Models.Door door, double lengthToUse)
        {
            return GetDataLayerInstance().GetHeightThicknessID(door.Thickness, lengthToUse);
        }

        private static DataLayer GetDataLayerInstance()
        {
            return DataLayer.GetInstance();
        }

        private static double GetLength(IxleTec.Models.Door door, ValidationResult result)
        {
            double lengthToUse = door.SlabLength;

            if (result.Type == ValidationResultType.Override)
            {
                lengthToUse = result.OverriddenLength;
            }
            return lengthToUse;
        }

        private void SetAboveTolerancesResult(ValidationResult result, double widthToTest)
        {
            var door = m_door;

            var data = GetClosestSlabWidthData(widthToTest, result);
            double smallerWidth = data.SmallerWidth;

            // Adds 0.1875 to the gap; for example, a tested width of 40.8125 and a smaller width
            // of 36.0 give 5.0.
            double tolerance = 0.1875;
            double diff = Math.Round(widthToTest - smallerWidth + tolerance, 4);

            result.OverrideMessage += BuildUnavailableSlabWidthMessage(smallerWidth, diff);

            // Marked Error, not Override, so the handler shows its general failure dialog and
            // stores OverrideMessage as the invalid-measure reason.
            result.Type = ValidationResultType.Error;
            // OverrideWidthAmount holds the smaller width and OverriddenWidth holds the computed
            // total side reveal.
            result.OverrideWidthAmount = smallerWidth;
            result.OverriddenWidth = diff;
            result.IsUnavailableDoorDueToWidth = true;
        }

        private string BuildUnavailableSlabWidthMessage(double smallerWidth, double diff)
        {
            return "The widest available door in this style is "
                + smallerWidth.ToString("F2") + " inches.";
        }

        /// <summary>
        /// Applies only when the closest-width lookup left SlabWidth at 0. Example: with smaller 36
        /// and larger 42, a tested 38 is 2 from smaller and 4 from larger, so it counts as above
        /// tolerances.
        /// </summary>
        private bool IsAboveTolerances(ValidationResult result, double widthToTest)
        {
            double distanceToLargerWidth = GetDistanceToLargerWidth(result, widthToTest);
            double distanceToSmallerWidth = GetDistanceToSmallerWidth(result, widthToTest);

            return m_door.SlabWidth == 0 && distanceToLargerWidth >= distanceToSmallerWidth;
        }

        private static void SetBelowTolerancesResult(ValidationResult result)
        {
            result.ErrorMessage += "There are no door slabs that will fit the width of this opening.\n\n";
            result.Type = ValidationResultType.Error;
        }

        private bool IsBelowTolerances(ValidationResult result, double widthToTest)
        {
            double distanceToSmallerWidth = GetDistanceToSmallerWidth(result, widthToTest);
            double distanceToLargerWidth = GetDistanceToLargerWidth(result, widthToTest);

            // Example: with smaller 36 and larger 42, a tested 41 is 1 from larger and 5 from
            // smaller, so no slab is reported to fit.
            return m_door.SlabWidth == 0 && distanceToLargerWidth < distanceToSmallerWidth;
        }

        private double RoundToNextInteger(double widthToTest)
        {
            var door = m_door;
            return door.SlabWidth = Math.Ceiling(widthToTest);
        }

        private bool IsFlushInteriorDoor()
        {
            var door = m_door;

            return door.Style.Contains("Flush Interior");
        }

        private ClosestSlabWidthData GetClosestSlabWidthData(double widthToTest, ValidationResult result)
        {
            // Each call re-reads the width list from the data layer for the current length.
            var widths = GetDoorWidths(m_door, result);

            return m_door.Measurements.GetClosestSlabWidth(widthToTest, m_door, widths);
        }
    }
}
