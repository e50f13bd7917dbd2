using System.Collections;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for HingeNumbers.
	/// </summary>
	class HingeNumbers
	{
		/// <summary>
		/// Returns a hard coded list of possible hinge options that a user might select
		/// </summary>
		public static ArrayList List()
		{
			// Hinge counts are strings; each call returns a new list.
			return new ArrayList() {"2", "3", "4", "5"};
		} 
	}
}
