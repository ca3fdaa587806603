/*
 * Gives CustomWhiteTextCell on Android a white background and otherwise leaves the standard text
 * cell rendering unchanged.
 */
using Android.Content;
using Android.Views;
using SYSATIX.APP.ME;
using SYSATIX.APP.ME.Droid;
using AFormsTextCell = Xamarin.Forms.Platform.Android.TextCellRenderer;
using ATextCell = Android.Widget.TextView;



[assembly: Xamarin.Forms.ExportRenderer(typeof(CustomWhiteTextCell), typeof(CustomWhiteTextCellRenderer))]


namespace SYSATIX.APP.ME.Droid
{
	public class CustomWhiteTextCellRenderer : AFormsTextCell
	{
		protected override global::Android.Views.View GetCellCore(Xamarin.Forms.Cell item, global::Android.Views.View convertView, Android.Views.ViewGroup parent, Context context)
		{
			var cell = base.GetCellCore(item, convertView, parent, context);

			// The color is set only when the base renderer returned a view; the same view is
			// returned either way.
			if(cell != null)
			{
				cell.SetBackgroundColor(Android.Graphics.Color.White);
			}




			return cell;
		}
	}
}
