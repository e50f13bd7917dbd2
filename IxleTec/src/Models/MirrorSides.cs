using System.Collections;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for MirrorSides.
	/// </summary>
	public class MirrorSides
	{
		/// <summary>
		/// Returns a hard coded list of possible mirror types that a user might select
		/// </summary> 
		public static ArrayList List()
		{
			// Two fixed choices, returned in a new list on each call.
			return new ArrayList() {"Stop Side", "Hinge Side"};
		} 
	}
}
