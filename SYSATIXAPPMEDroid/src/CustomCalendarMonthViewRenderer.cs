/*
 * Registers a plain ViewRenderer subclass, through the ExportRenderer attribute, as the Android
 * renderer used for every CustomCalendarMonthView.
 */
using Xamarin.Forms;
using Telerik.XamarinForms;
using Telerik.XamarinForms.Input;
using Xamarin.Forms.Platform.Android;
using Android.Widget;
using Android.Content;
using Android.Runtime;
using Android.Views;

using SYSATIX.APP.ME.Droid;

[assembly: ExportRenderer(typeof(SYSATIX.APP.ME.CustomCalendarMonthView), typeof(SYSATIX.APP.ME.Droid.CustomCalendarMonthViewRenderer))]

namespace SYSATIX.APP.ME.Droid
{
    /// <summary>
    /// Passes the element through to the base renderer without changes.
    /// </summary>
    public class CustomCalendarMonthViewRenderer : ViewRenderer
    {    
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.View> e)
        {
            base.OnElementChanged(e);
        }
    }
}
