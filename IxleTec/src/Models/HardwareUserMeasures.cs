using System.Collections.Generic;

namespace IxleTec.Models
{
	/// <summary>
	/// The hardware offsets the measurer typed for a laser-measured door: its hinges, top hinge
	/// first, and its deadbolt and lockset strikes (null where the door has none).
	/// </summary>
	public class HardwareUserMeasures
	{
		private List<HingeUserMeasure> hingeUserMeasures = new List<HingeUserMeasure>();

		public IEnumerable<HingeUserMeasure> HingeUserMeasures
		{
			get { return hingeUserMeasures; }
		}

		public StrikeUserMeasure DeadboltUserMeasure { get; set; }

		public StrikeUserMeasure LocksetUserMeasure { get; set; }

		public void AddHingeUserMeasure(HingeUserMeasure hingeUserMeasure)
		{
			hingeUserMeasures.Add(hingeUserMeasure);
		}

		public void ClearHingeUserMeasures()
		{
			hingeUserMeasures.Clear();
		}
	}
}
