/*
 * Builds a new AboutBoxModel on every call; nothing is cached or shared.
 */
namespace IxleTec.Models
{
	class AboutBoxModelFactory
	{
		public static AboutBoxModel create()
		{
			return new AboutBoxModel();
		}
	}
}
