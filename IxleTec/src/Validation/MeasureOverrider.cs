using IxleTec.Models;

namespace IxleTec.Validation
{
	/// <summary>
	/// Summary description for MeasureOverrider.
	/// </summary>
	internal class MeasureOverrider
	{
        /// <summary>
        /// Applies an approved override to the door. The result always ends as Success, even when
        /// the system matches no branch.
        /// </summary>
        public void DoOverride(Door door, ValidationResult result)
		{
			door.IsOverride = true;
			door.OverrideText = result.OverrideMessage;

			DoorSystem system = new DoorSystem(door.System);
			// Single and double swing are matched by system name. The prehung kinds are matched by
			// DoorSystem type.
			if (door.System == "Single Swing")
			{
				if (result.OverrideWidthAmount > 0)
				{
					// The measure points are fitted before SlabWidth changes. The width amount is
					// not cleared in this branch.
					door.Measurements.FitMeasurePointsToSlab(door, result);
					door.SlabWidth = result.OverrideWidthAmount;
				}
				if (result.OverrideHeightAmount > 0)
				{
                    // Shorten accumulates. Clearing the amount stops a repeat call from shortening
                    // twice.
                    door.Shorten += result.OverrideHeightAmount;
                    door.SlabLength = result.OverriddenLength;
					result.OverrideHeightAmount = 0;
				}
			}
			else if (door.System == "Double Swing")
			{
				// The amount is per door, so doubling gives the whole opening. SlabWidth is not
				// changed for a double swing.
				result.OverrideWidthAmount *= 2;
				if (result.OverrideWidthAmount > 0)
				{
					door.Measurements.FitMeasurePointsToSlab(door, result);
					result.OverrideWidthAmount = 0;
				}
				if (result.OverrideHeightAmount > 0)
				{
					// no need to worry about the offset left or right because it should be visibly the same in the height
                    door.Shorten += result.OverrideHeightAmount;
                    door.SlabLength = result.OverriddenLength;
					result.OverrideHeightAmount = 0;
				}
			}
			else if (system.Type == DoorSystemType.SingleInteriorPrehung)
			{
				if (result.OverrideWidthAmount > 0)
				{
					// only place where the door is resized...let the normal sizing path finish this
					door.SlabWidth = result.OverrideWidthAmount;
					result.OverrideWidthAmount = 0;
				}
				if (result.OverrideHeightAmount > 0)
				{
                    door.Shorten += result.OverrideHeightAmount;
                    door.SlabLength = result.OverriddenLength;
					// only place where the door is resized...let the normal sizing path finish this
					result.OverrideHeightAmount = 0;
				}
			}
			else if (system.Type == DoorSystemType.SingleFirePrehung)
			{
				if (result.OverrideWidthAmount > 0)
				{
					// only place where the door is resized...let the normal sizing path finish this
					door.SlabWidth = result.OverrideWidthAmount;
					result.OverrideWidthAmount = 0;
				}
				if (result.OverrideHeightAmount > 0)
				{
                    door.Shorten += result.OverrideHeightAmount;
                    door.SlabLength = result.OverriddenLength;
					// only place where the door is resized...let the normal sizing path finish this
					result.OverrideHeightAmount = 0;
				}
			}
			else if (door.System == "Double Prehung")
			{
				if (result.OverrideWidthAmount > 0)
				{
					// only place where the door is resized...let the normal sizing path finish this
					door.SlabWidth = result.OverrideWidthAmount * 2;
					result.OverrideWidthAmount = 0;
				}
				if (result.OverrideHeightAmount > 0)
				{
				    door.Shorten += result.OverrideHeightAmount;
                    door.SlabLength = result.OverriddenLength;
					// only place where the door is resized...let the normal sizing path finish this
					result.OverrideHeightAmount = 0;
				}
			}
			result.Type = ValidationResultType.Success;
		}
	}
}
