/*
 * Subclass of Xamarin.Forms TextCell that adds no members or behavior.
 */
using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
	public class CustomWhiteTextCell : TextCell
	{
		public CustomWhiteTextCell ()
		{
		}
	}
}
