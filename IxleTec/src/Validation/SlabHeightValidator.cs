/*
 * Maps a tested height to an available slab length for the door and decides whether the door can
 * use it. Unless the incoming result is already an Error, Validate first writes the closest
 * available length into door.SlabLength. It then tries in turn: a short non-flush door (error), a
 * flush interior door with no listed length (rounded up), a height outside the available range
 * (override to the longest shorter slab), and a slab that moved into a taller size band
 * (override). The band checks rely on door.OriginalLength holding the slab length from before
 * validation.
 */
using System;
using IxleTec.Models;

namespace IxleTec.Validation
{
    public class SlabHeightValidator
    {
        /// <summary>
        /// Heights below this are treated as possible heater doors unless the style is Flush
        /// Interior.
        /// </summary>
        private const double MIN_HEIGHT = 70.0;

        /// <summary>
        /// Upper bounds of the small and mid size bands, used to detect a band change.
        /// </summary>
        private const double MAX_SMALL_DOOR_HEIGHT = 80.5;
        private const double MAX_MID_DOOR_HEIGHT = 84.5;
        private const double MAX_TALL_DOOR_HEIGHT = 96.5;

        private IxleTec.Models.Door m_door;
        public SlabHeightValidator(IxleTec.Models.Door door)
        {
            m_door = door;
        }

        public ValidationResult Validate(ValidationResult result, double heightToTest)
        {
            // An earlier error stops the check before door.SlabLength is touched.
            if (IsResultError(result))
            {
                return result;
            }

            SetDoorLength(heightToTest);

            // Example: a tested height of 65 on a non-flush style stops here with
            // IsPossibleHeaterDoor set, and the handler reports that case with its own dialog.
            if (IsPossibleHeaterDoor(heightToTest))
            {
                SetHeaterDoorError(result);
                return result;
            }

            // SlabLength was just set from the lookup, so this matches flush doors for which the
            // lookup found length 0; their length becomes the height rounded up, for example 65.25
            // to 66, and the result is left unchanged.
            if (IsHeaterDoor())
            {
                SetLengthToTestHeightLength(heightToTest);
                return result;
            }

            if (IsUnavailableSlabHeight(heightToTest))
            {
                SetUnavailableSlabHeightResult(result, heightToTest);
                return result;
            }

            if (IsSlabLengthDifferent())
            {
                SetIsSlabDifferentResult(result, heightToTest);
            }

            return result;
        }

        private void SetDoorLength(double heightToTest)
        {
            var lengthData = GetClosestSlabLengthData(heightToTest);
            m_door.SlabLength = lengthData.Length;
        }

        private void SetIsSlabDifferentResult(ValidationResult result, double heightToTest)
        {
            // No unavailable flag or message is set here, so the handler's override branch shows
            // no dialog for this result; the width check still uses OverriddenLength because the
            // type is Override.
            result.Type = ValidationResultType.Override;
            result.IsSlabLengthDifferent = true;
            result.OverriddenLength = m_door.SlabLength;

            var lengthData = GetClosestSlabLengthData(heightToTest);

            double smallerLength = lengthData.SmallerLength;
            double diff = Math.Round(heightToTest + m_door.Shorten - smallerLength, 4);

            result.Type = ValidationResultType.Override;
            result.OverriddenLength = smallerLength;
            result.OverrideHeightAmount = Math.Round(heightToTest - smallerLength, 4);
            result.OverrideShorten = diff;

            // OriginalLength is moved up to the top of the band the slab left, 80.5 or 84.5.
            if (IsSlabLengthChangeFromSmallToMid())
            {
                m_door.OriginalLength = MAX_SMALL_DOOR_HEIGHT;
            }
            else if (IsSlabLengthChangeFromMidToTall())
            {
                m_door.OriginalLength = MAX_MID_DOOR_HEIGHT;
            }
        }

        private void SetUnavailableSlabHeightResult(ValidationResult result, double heightToTest)
        {
            ClosestSlabLengthData lengthData = GetClosestSlabLengthData(heightToTest);

            double smallerLength = lengthData.SmallerLength;

            // Example: height 82.0 with Shorten 0.5 and a smaller length of 80.0 gives diff 2.5 as
            // the new shorten and 2.0 as OverrideHeightAmount.
            var diff = Math.Round(heightToTest + m_door.Shorten - smallerLength, 4);

            result.OverrideMessage += BuildUnavailableSlabHeightMessage(smallerLength, diff);

            result.Type = ValidationResultType.Override;
            result.OverriddenLength = smallerLength;
            result.OverrideHeightAmount = Math.Round(heightToTest - smallerLength, 4);
            result.IsUnavailableDoorDueToLength = true;
            result.OverrideShorten = diff;

            m_door.InvalidMeasureReason =
                "The measure is invalid due to height. Try increasing the reveal.";


        }

        private static string BuildUnavailableSlabHeightMessage(double smallerLength, double diff)
        {
            // Only smallerLength is shown; diff is not part of the text.
            return "The longest available door in this style is "
                + smallerLength.ToString("F2") + " inches. ";
        }

        private double SetLengthToTestHeightLength(double heightToTest)
        {
            return m_door.SlabLength = Math.Ceiling(heightToTest);
        }

        private static void SetHeaterDoorError(ValidationResult result)
        {
            result.Type = ValidationResultType.Error;
            result.IsPossibleHeaterDoor = true;
        }

        private static bool IsResultError(ValidationResult result)
        {
            return result.Type == ValidationResultType.Error;
        }

        protected virtual ClosestSlabLengthData GetClosestSlabLengthData(double heightToTest)
        {
            // Virtual so a subclass can supply the lookup; each call queries the door's
            // Measurements again with the same height.
            return m_door.Measurements.GetClosestSlabLength(heightToTest, m_door);
        }

        private bool IsSlabLengthDifferent()
        {
            if (IsSlabLengthChangeFromSmallToMid())
            {
                return true;
            }

            if (IsSlabLengthChangeFromMidToTall())
            {
                return true;
            }


            return false;
        }

        private bool IsSlabLengthChangeFromMidToTall()
        {
            var maxSmallHeight = MAX_SMALL_DOOR_HEIGHT;

            // The original length must lie strictly between 80.5 and 84.5, so an original of
            // exactly 84.5 never counts as a mid-to-tall change.
            return m_door.OriginalLength > maxSmallHeight
                && m_door.OriginalLength < MAX_MID_DOOR_HEIGHT
                && m_door.SlabLength > MAX_MID_DOOR_HEIGHT;
        }

        private bool IsSlabLengthChangeFromSmallToMid()
        {
            var maxSmallHeight = MAX_SMALL_DOOR_HEIGHT;

            // Example: an original of 80.0 and a new slab length of 84.0 counts as small to mid.
            return m_door.SlabLength > maxSmallHeight
                && m_door.OriginalLength <= maxSmallHeight;
        }

        private bool IsPossibleHeaterDoor(double heightToTest)
        {
            return heightToTest < MIN_HEIGHT && !m_door.Style.Contains("Flush Interior");
        }

        private bool IsHeaterDoor()
        {
            return m_door.SlabLength == 0 && m_door.Style.Contains("Flush Interior");
        }

        private bool IsUnavailableSlabHeight(double heightToTest)
        {
            // A height outside the range on either side, or a lookup that gave a length near zero
            // (under 0.0001), makes the height unavailable.
            if (!IsHeightToTestAboveSmallerLength(heightToTest))
            {
                return true;
            }

            if (!IsHeightToTestBelowLargerLength(heightToTest))
            {
                return true;
            }

            if (IsDoorZeroLength())
            {
                return true;
            }

            return false;
        }

        private bool IsDoorZeroLength()
        {
            if (m_door.SlabLength < 0.0001)
            {
                return true;
            }
            return false;
        }

        private bool IsHeightToTestBelowLargerLength(double heightToTest)
        {
            var lengthData = GetClosestSlabLengthData(heightToTest);

            return heightToTest <= lengthData.LargerLength;
        }

        private bool IsHeightToTestAboveSmallerLength(double heightToTest)
        {
            var lengthData = GetClosestSlabLengthData(heightToTest);

            return heightToTest >= lengthData.SmallerLength;
        }
    }
}
