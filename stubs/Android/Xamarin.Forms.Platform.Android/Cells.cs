// Stand-in for Xamarin.Forms.Platform.Android's cell renderers (CellRenderer, TextCellRenderer,
// EntryCellRenderer) and the views they hand out (BaseCellView, EntryCellView, EntryCellEditText).
// Nothing is drawn: GetCellCore hands out a small view for the cell, reusing convertView when it
// is one already.
using System;
using Android.Content;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
	public class CellRenderer : IRegisterable
	{
		protected virtual AView GetCellCore (Cell item, AView convertView, AViewGroup parent, Context context)
		{
			return convertView as BaseCellView ?? new BaseCellView (context, item);
		}
	}

	public class TextCellRenderer : CellRenderer
	{
	}

	public class EntryCellRenderer : CellRenderer
	{
		protected override AView GetCellCore (Cell item, AView convertView, AViewGroup parent, Context context)
		{
			return convertView as EntryCellView ?? new EntryCellView (context, item);
		}
	}

	public class BaseCellView : global::Android.Widget.LinearLayout
	{
		public BaseCellView (Context context, Cell cell) : base (context) { }
	}

	public class EntryCellView : global::Android.Widget.LinearLayout
	{
		public EntryCellView (Context context, Cell cell) : base (context)
		{
			EditText = new EntryCellEditText (context);
		}

		public EntryCellEditText EditText { get; }
	}

	public class EntryCellEditText : global::Android.Widget.EditText
	{
		public EntryCellEditText (Context context) : base (context) { }
	}
}
