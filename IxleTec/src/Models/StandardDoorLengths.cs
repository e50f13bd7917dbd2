namespace IxleTec.Models
{
	/// <summary>
	/// Summary description for StandardDoorLengths.
	/// </summary>
	class StandardDoorLengths
	{
		/// <summary>
		/// Int constants only; the constructor sets nothing.
		/// </summary>
		public const int LEN_80_INCHES = 80;
		public const int LEN_84_INCHES = 84;
		public const int LEN_96_INCHES = 96;

		public StandardDoorLengths()
		{
		}
	}
}
