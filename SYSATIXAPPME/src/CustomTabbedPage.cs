/*
 * A TabbedPage subclass with an empty constructor and no added behavior.
 */
using SYSATIX.APP.ME.Resources;
using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
    public class CustomTabbedPage : TabbedPage
    {
        public CustomTabbedPage()
        {

        }
    }
}
