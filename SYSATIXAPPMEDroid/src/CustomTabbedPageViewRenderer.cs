/*
 * Registers a renderer for every TabbedPage in the app. Each time it receives a page, it colors
 * the hosting activity's action bar according to whether the signed-in user is a training user.
 */
using Android.App;
using Android.Content;
using SYSATIX.APP.ME;
using SYSATIX.APP.ME.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(TabbedPage), typeof(CustomTabbedPageViewRenderer))]

namespace SYSATIX.APP.ME.Droid
{
    public class CustomTabbedPageViewRenderer : TabbedRenderer
    {
        Android.App.Activity activity;
        TabbedPage _tabbedPage;

        protected override void OnElementChanged(ElementChangedEventArgs<TabbedPage> e)
        {
            base.OnElementChanged(e);
             activity = this.Context as Android.App.Activity;
            // Training users get a red bar. Everyone else gets the RGB 85,165,206 color, which is
            // converted from a Forms color to an Android one.
            if (Session.User.IsTrainingUser)
            {
                activity.ActionBar.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Red));

            }
            else
            {
                activity.ActionBar.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Xamarin.Forms.Color.FromRgba(85, 165, 206, 255).ToAndroid()));
            }
        }

      
    }

}
