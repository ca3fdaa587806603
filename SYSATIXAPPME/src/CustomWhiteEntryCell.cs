/*
 * Subclass of Xamarin.Forms EntryCell that adds no members or behavior.
 */
using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
	public class CustomWhiteEntryCell : EntryCell
	{
		public CustomWhiteEntryCell ()
		{
		}
	}
}
