using System.Collections;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for HingeSizesStandard.
	/// </summary>
	public class HingeSizesStandard
	{
		/// <summary>
		/// Returns a hard coded list of possible hinge sizes that a user might select
		/// </summary>
		public static ArrayList List()
		{
			// Sizes are strings; "4" equals the only exterior prehung size.
			return new ArrayList() {"3", "3.5", "4"};
		} 
	}
}
