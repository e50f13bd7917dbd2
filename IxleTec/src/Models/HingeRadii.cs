using System.Collections;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for HingeRadii.
	/// </summary>
	public class HingeRadii
	{
		/// <summary>
		/// Returns a hard coded list of possible hinge radii that a user might select
		/// </summary>
		public static ArrayList List()
		{
			// Fractions and a word are mixed, so entries cannot all be parsed as numbers.
			return new ArrayList() {"5/8", "1/4", "Square"};
		} 
	}
}
