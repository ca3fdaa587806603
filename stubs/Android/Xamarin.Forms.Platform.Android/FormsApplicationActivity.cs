// Stand-in for Xamarin.Forms.Platform.Android's FormsApplicationActivity: LoadApplication makes the
// app Application.Current, where the device finds its pages.
using System;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsApplicationActivity : global::Android.App.Activity
	{
		protected void LoadApplication (Application application)
		{
			if (application == null)
				throw new ArgumentNullException (nameof (application));
			Application.Current = application;
		}
	}
}
