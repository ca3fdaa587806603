/*
 * Renders CustomWhiteEntryCell on Android as a white entry cell with gray text whose field is
 * disabled, so it shows a value without accepting input.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AFormsEntryCell = Xamarin.Forms.Platform.Android.EntryCellRenderer;
using Android.Content;
using Android.Views;
using Android.App;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;
using SYSATIX.APP.ME;
using SYSATIX.APP.ME.Droid;
using AEntryCell = Android.Widget.EditText;
using AECell = Xamarin.Forms.Platform.Android.EntryCellEditText;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;

[assembly: Xamarin.Forms.ExportRenderer(typeof(CustomWhiteEntryCell), typeof(CustomWhiteEntryCellRenderer))]
namespace SYSATIX.APP.ME.Droid
{
	public class CustomWhiteEntryCellRenderer: AFormsEntryCell
	{
		protected override AView GetCellCore (Xamarin.Forms.Cell item, AView convertView, AViewGroup parent, Context context)
		{

			// as gives null for any view that is not an EntryCellView, and the cell is then
			// returned unstyled.
			var cell = base.GetCellCore (item, convertView, parent, context) as EntryCellView;

			if (cell != null) {

				cell.SetBackgroundColor (Android.Graphics.Color.White);
				var entryCell = cell.EditText;
				entryCell.SetBackgroundColor (Android.Graphics.Color.White);
				entryCell.SetTextColor (Android.Graphics.Color.Gray);
				// Disabling the field makes this cell display-only; the lines above only change
				// colors.
				entryCell.Enabled = false;
			}
			return cell;
		}
	}
}
