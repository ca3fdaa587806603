// Stand-in for Mono.Android's Android.Content.Context, Android.Util.IAttributeSet, Android.Views
// (View, ViewGroup), Android.Widget (TextView, EditText, LinearLayout, ListView, Toast) and
// Android.Text.Method. Nothing is drawn; Toast prints its text.
using System;
using Android.Runtime;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		protected Context () { }
	}
}

namespace Android.Util
{
	public interface IAttributeSet : IJavaObject
	{
	}
}

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		public View (Android.Content.Context context) { Context = context; }

		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Android.Content.Context Context { get; }

		public bool Enabled { get; set; } = true;

		// Nothing is drawn here.
		public virtual void SetBackgroundColor (Android.Graphics.Color color) { }
	}

	public abstract class ViewGroup : View
	{
		protected ViewGroup (Android.Content.Context context) : base (context) { }
	}
}

namespace Android.Widget
{
	public class LinearLayout : Android.Views.ViewGroup
	{
		public LinearLayout (Android.Content.Context context) : base (context) { }
	}

	public class ListView : Android.Views.ViewGroup
	{
		public ListView (Android.Content.Context context) : base (context) { }

		public int DividerHeight { get; set; }
	}

	public class TextView : Android.Views.View
	{
		public TextView (Android.Content.Context context) : base (context) { }

		public string Text { get; set; }

		public Android.Text.Method.ITransformationMethod TransformationMethod { get; set; }

		/// <summary>
		/// The color is not kept, unlike Android, where the text is then drawn in it;
		/// SetHintTextColor below does the same for the hint.
		/// </summary>
		public void SetTextColor (Android.Graphics.Color color) { }

		public void SetHintTextColor (Android.Graphics.Color color) { }
	}

	public class EditText : TextView
	{
		public EditText (Android.Content.Context context) : base (context) { }
	}

	public enum ToastLength
	{
		Short = 0,
		Long = 1,
	}

	public class Toast : Java.Lang.Object
	{
		readonly string text;

		Toast (string text) { this.text = text; }

		/// <summary>
		/// The context and the duration are ignored here; on Android the duration sets how long the
		/// toast stays on screen.
		/// </summary>
		public static Toast MakeText (Android.Content.Context context, string text, ToastLength duration) => new Toast (text);

		public void Show () => Console.WriteLine ("[toast] " + text);
	}
}

namespace Android.Text.Method
{
	public interface ITransformationMethod : IJavaObject
	{
	}

	public class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
	{
		static PasswordTransformationMethod instance;

		public static PasswordTransformationMethod Instance => instance ??= new PasswordTransformationMethod ();
	}
}
