// Stand-in hook (no real library): the person at the device who answers dialogs, set by the device
// stand-in or by tests. The running app is Xamarin.Forms' Application.Current.
using System;
using System.Threading.Tasks;

namespace StandIn
{
	public static class Device
	{
		public static Func<Question, Task<string>> Ask { get; set; }        // the person at the device answers; set by stubs/Device or by a test
	}

	public class Question
	{
		public string Kind;        // "alert", "actionsheet", "prompt", "passcode"
		public string Title;
		public string Message;
		public string[] Buttons;   // alert: accept, cancel (cancel may be null); actionsheet: cancel, destruction, then buttons
	}
}
