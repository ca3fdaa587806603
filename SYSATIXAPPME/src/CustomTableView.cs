/*
 * A TableView subclass with an empty constructor and no added behavior.
 */
using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
	public class CustomTableView : TableView
	{
        public CustomTableView()
        {
        }

	}
}
