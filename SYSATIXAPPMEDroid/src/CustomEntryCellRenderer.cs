/*
 * Styles entry cells on Android: each cell from the standard renderer gets a white background with
 * gray text and hint. Its input is masked or unmasked to match the cell's IsPassword setting.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using AECell = Xamarin.Forms.Platform.Android.EntryCellEditText;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;
using SYSATIX.APP.ME;
using SYSATIX.APP.ME.Droid;
using Java.Lang;
using AFormsEntryCell = Xamarin.Forms.Platform.Android.EntryCellRenderer;


[assembly: Xamarin.Forms.ExportRenderer(typeof(CustomEntryCell), typeof(CustomEntryCellRenderer))]

namespace SYSATIX.APP.ME.Droid
{
	public class CustomEntryCellRenderer : AFormsEntryCell
	{
		protected override AView GetCellCore(Xamarin.Forms.Cell item, AView convertView, AViewGroup parent, Context context)
		{
            // The cast throws if the item is not a CustomEntryCell; the renderer is registered for
            // that type.
            var customCell = (CustomEntryCell)item;
			// as gives null when the base view is not an EntryCellView, and the cell is then
			// returned unstyled.
			var cell = base.GetCellCore(item, convertView, parent, context) as Xamarin.Forms.Platform.Android.EntryCellView;

            if (cell != null) 
			{
                cell.SetBackgroundColor(Android.Graphics.Color.White);
                var textView = cell.EditText;
                textView.SetTextColor(Android.Graphics.Color.Gray);
                textView.SetBackgroundColor(Android.Graphics.Color.White);
                textView.SetHintTextColor(Android.Graphics.Color.Gray);

                // Masks the input only when IsPassword is set. The transformation is assigned or
                // removed only if a recycled view does not already match the cell.
                if (textView != null && customCell.IsPassword != (textView.TransformationMethod == PasswordTransformationMethod.Instance))
                {
                    textView.TransformationMethod = customCell.IsPassword ? PasswordTransformationMethod.Instance : null;
				}
			}

			return cell;
		}
	}
}
