using System.Collections;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for HingeSizesExteriorPrehung.
	/// </summary>
	public class HingeSizesExteriorPrehung
	{
		/// <summary>
		/// Returns a hard coded list of possible hinge sizes that a user might select
		/// </summary>
		public static ArrayList List()
		{
			// Only one choice here; it matches the largest entry in HingeSizesStandard.
			return new ArrayList() {"4"};
		} 
	}
}
