// Stand-in for Passcode.Google's PasscodeManager: Show asks the person at the device for the
// passcode (StandIn.Device.Ask, Kind "passcode"), then raises PasscodeEntered with the typed
// passcode, or PasscodeCancelled when the answer is null. The prompt stays open, asking again after
// each entry, until Dismiss is called or it is cancelled.
using System;

namespace Passcode.Google
{
	public class PasscodeEnteredEventArgs : EventArgs
	{
		readonly string passcode;

		public PasscodeEnteredEventArgs (string passcode) { this.passcode = passcode; }

		public string GetPasscodeAsString () => passcode;
	}

	public class PasscodeManager
	{
		// Counts the times the prompt was shown or dismissed; a prompt whose count has moved on is closed.
		int shown;

		public int PasscodeLength { get; set; } = 4;

		public bool ShowCancelButton { get; set; }

		public event EventHandler<PasscodeEnteredEventArgs> PasscodeEntered;

		public event EventHandler PasscodeCancelled;

		public async void Show (Android.App.Activity activity)
		{
			int prompt = ++shown;
			var ask = StandIn.Device.Ask;
			if (ask == null) {
				Console.WriteLine ("[passcode] no one to answer");
				return;
			}
			while (prompt == shown) {
				var answer = await ask (new StandIn.Question {
					Kind = "passcode",
					Title = "Passcode",
					Message = "Enter the " + PasscodeLength + "-digit passcode",
					Buttons = ShowCancelButton ? new [] { "Cancel" } : new string [0],
				});
				if (prompt != shown)
					return;
				if (answer == null) {
					shown++;
					PasscodeCancelled?.Invoke (this, EventArgs.Empty);
				} else
					PasscodeEntered?.Invoke (this, new PasscodeEnteredEventArgs (answer));
			}
		}

		public void Dismiss ()
		{
			shown++;
		}

		public void WrongPasscode ()
		{
			Console.WriteLine ("[passcode] wrong passcode");
		}
	}
}
