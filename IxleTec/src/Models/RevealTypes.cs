using System.Collections;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for RevealTypes.
	/// </summary>
	public class RevealTypes
	{
		/// <summary>
		/// Returns a hard coded list of possible jamb show types that a user might select
		/// </summary> 
		public static ArrayList List()
		{
			// Two fixed jamb show choices, returned in a new list on each call.
			return new ArrayList() {"Standard", "Full"};
		} 
	}
}
