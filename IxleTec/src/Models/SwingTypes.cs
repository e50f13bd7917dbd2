using System.Collections;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for SwingTypes.
	/// </summary>
	class SwingTypes
	{
		public static ArrayList List()
		{
			// These exact strings matter: StrikeUserMeasure tests Swing against "Left".
			return new ArrayList() {"Left", "Right"};
		} 
	}
}
