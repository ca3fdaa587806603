// Stand-in for Xamarin.Forms.Platform.Android's FormsApplicationActivity: OnCreate hands the
// activity to the device (StandIn.Device.Activity), LoadApplication hands it the app
// (StandIn.Device.Application).
using System;
using Android.OS;

namespace Xamarin.Forms.Platform.Android
{
	public class FormsApplicationActivity : global::Android.App.Activity
	{
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			StandIn.Device.Activity = this;
		}

		protected void LoadApplication (Application application)
		{
			if (application == null)
				throw new ArgumentNullException (nameof (application));
			Application.Current = application;
			StandIn.Device.Application = application;
		}
	}
}
