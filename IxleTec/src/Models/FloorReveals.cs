using System.Collections;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for FloorReveals.
	/// </summary>
	public class FloorReveals
	{
		/// <summary>
		/// Returns a hard coded list of possible floor reveals that a user might select
		/// </summary> 
		public static ArrayList List()
		{
			// Strings, not numbers, in steps of .125 from 0 to 1.5; each call builds a new list.
			return new ArrayList() {"0", ".125", ".25", ".375", ".5", ".625", ".75", ".875", "1", "1.125", "1.25", "1.375", "1.5"};
		} 
	}
}
