// Stand-in hook (no real library): what the Android stand-in hands to the device stand-in and to tests,
// the running Application and Activity, and the person at the device who answers dialogs.
using System;
using System.Threading.Tasks;

namespace StandIn
{
	public static class Device
	{
		public static Xamarin.Forms.Application Application { get; set; }   // set by FormsApplicationActivity.LoadApplication
		public static Android.App.Activity Activity { get; set; }           // set by FormsApplicationActivity.OnCreate
		public static Func<Question, Task<string>> Ask { get; set; }        // the person at the device answers; set by stubs/Device or by a test
	}

	public class Question
	{
		public string Kind;        // "alert", "actionsheet", "prompt", "passcode"
		public string Title;
		public string Message;
		public string[] Buttons;   // alert: accept, cancel (cancel may be null); actionsheet: cancel, destruction, then buttons
		public string InitialText;
	}
}
