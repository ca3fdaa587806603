/*
 * Gives every TextCell on Android a white background on top of the standard rendering.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using SYSATIX.APP.ME.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(TextCell), typeof(CustomTextCellRenderer))]

namespace SYSATIX.APP.ME.Droid
{
	public class CustomTextCellRenderer : TextCellRenderer
	{
   		protected override global::Android.Views.View GetCellCore(Cell item, global::Android.Views.View convertView, Android.Views.ViewGroup parent, Context context)
        {
            var cell = base.GetCellCore(item, convertView, parent, context);

			// The base renderer's view is used as is; only a non-null cell is colored.
			if(cell != null)
			{
				cell.SetBackgroundColor(Android.Graphics.Color.White);
			}
			return cell;
		}
	}
}
