using System;

namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for LocksetBoring.
	/// </summary>
	public class LocksetBoring
	{
		/// <summary>
		/// Plain string constants; the constructor sets nothing, so instances carry no state.
		/// </summary>
		public const String NONE="None";
		public const String STANDARD="Standard";
		public const String DEADBOLT="Deadbolt";

		public LocksetBoring()
		{
		}
	}
}
