/*
 * Removes the divider lines between rows of every TableView on Android.
 */
using SYSATIX.APP.ME.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(TableView), typeof(CustomTableViewRenderer))]

namespace SYSATIX.APP.ME.Droid
{
	public class CustomTableViewRenderer : TableViewRenderer
	{
		protected override void OnElementChanged(ElementChangedEventArgs<TableView> e)
		{
			base.OnElementChanged(e);

			// The divider height is changed only when a native list control exists.
			if (Control == null) return;

			Control.DividerHeight = 0;
      	}
	}
}
