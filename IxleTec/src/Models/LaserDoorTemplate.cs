namespace IxleTec.Models
{
	/// <summary>
	/// The door template of a laser-measured door: the same drawing and positions as the arm's.
	/// </summary>
	public class LaserDoorTemplate : DoorTemplate
	{
		public LaserDoorTemplate(Door door) : base(door) { }
	}
}
