using System.Collections;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for HandleBacksets.
	/// </summary>
	public class HandleBacksets
	{
		/// <summary>
		/// Returns a hard coded list of possible handle backsets that a user might select
		/// </summary> 
		public static ArrayList List()
		{
			// Two fixed choices as strings; each call returns a new list.
			return new ArrayList() {"2.375", "2.75"};
		} 
	}
}
