/*
 * Runs the PIN lock screen for PinCodePage on Android with a six-digit passcode dialog. On attach
 * it reads the user's details from the page. It then skips the dialog while a saved PIN is still
 * within its session timeout, or else shows the dialog to enter or set a PIN. With no saved PIN,
 * the first entry is held and must be typed again to be saved; with a saved PIN, the entry must
 * match it. Three wrong entries in a row clear the account credentials and go to login.
 */
using System;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SYSATIX.APP.ME;
using SYSATIX.APP.ME.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Passcode.Google;

[assembly: ExportRenderer(typeof(PinCodePage), typeof(SYSATIX.APP.ME.Droid.CustomLockScreenPinCodeViewRenderer))]

namespace SYSATIX.APP.ME.Droid {
	public class CustomLockScreenPinCodeViewRenderer : PageRenderer {

		/// <summary>
		/// Counts consecutive wrong entries. It is reset to 0 on success, after the third failure
		/// and on a reset.
		/// </summary>
		public int WrongPasscodeCount { get; private set; }

		/// <summary>
		/// Holds the first entry while a new PIN is being set. It stays set after a mismatch, so
		/// later tries are compared with that first entry.
		/// </summary>
		public string IntialPassCode { get; private set; }

		public UserDetail userDetail { get; private set;}

		
		

		protected override void OnElementChanged (ElementChangedEventArgs<Page> args)
		{
			base.OnElementChanged (args);


			// The Forms context is cast to an Activity, which the dialog and the toasts need.
			var app = (Activity)Xamarin.Forms.Forms.Context;

			if (args.NewElement == null) {
				return;
			}

            var page = (PinCodePage)args.NewElement;
			userDetail = page.GetUserDetails ();
				

			var PasscodeManager = new PasscodeManager();

			PasscodeManager.PasscodeLength = 6;
			PasscodeManager.ShowCancelButton = true;

			WrongPasscodeCount = 0;

			PasscodeManager.PasscodeEntered += (sender, x) => {


				//this wil be called when a passcode is entered in any of the methods
				if (String.IsNullOrEmpty (userDetail.PinCode)) {
					if (String.IsNullOrEmpty (IntialPassCode)) {
						IntialPassCode = x.GetPasscodeAsString ();
						PasscodeManager.Dismiss ();
						// The dialog is closed and shown again for the confirmation entry.
						PasscodeManager.Show (app);
						Toast.MakeText (app, AppConstants.PinCodeConfirmMessage, ToastLength.Long).Show ();
					} else {
						if (x.GetPasscodeAsString () == IntialPassCode) {
							WrongPasscodeCount = 0;
							userDetail.PinCode = IntialPassCode;
						    // Stamped in UTC; the start-up check adds the session timeout to this
						    // time.
						    userDetail.PinCodeDateTime = DateTime.UtcNow;

							page.SavePinCode (userDetail);
							PasscodeManager.Dismiss();
                            page.NavigateToWFMPage();
						} else {
							WrongPasscodeCount = WrongPasscodeCount + 1;
							// For example, three mismatches in a row, counted 1, 2 and 3, reach
							// this branch, remove the credentials and send the user to login.
							if (WrongPasscodeCount >=3) {
								WrongPasscodeCount = 0;
								page.RemoveAccountCredentials ();
								// The flag is true only while the code itself dismisses the
								// dialog, which keeps the cancel handler below from acting.
								Session.isPinPromptDismiss = true;
								PasscodeManager.Dismiss ();
								Toast.MakeText (app, AppConstants.PinCodeConfirmMaxTries, ToastLength.Long).Show ();
								page.NavigateToLogin ();
								Session.isPinPromptDismiss = false;

                           } else {
								Toast.MakeText (app, AppConstants.PinCodeConfirmErrorMessage, ToastLength.Long).Show ();
								PasscodeManager.WrongPasscode ();
							}
						}
					}
				} else {
					if (x.GetPasscodeAsString () == userDetail.PinCode) {
						WrongPasscodeCount = 0;
						// A correct PIN restarts the session window by saving a new timestamp.
						userDetail.PinCodeDateTime = DateTime.UtcNow;
						page.SavePinCode (userDetail);
						PasscodeManager.Dismiss ();
						page.NavigateToWFMPage ();
					}				
					else {					
						WrongPasscodeCount = WrongPasscodeCount + 1;
						if (WrongPasscodeCount >= 3) {
							WrongPasscodeCount = 0;							
							Session.isPinPromptDismiss = true;
							PasscodeManager.Dismiss ();
							Toast.MakeText (app, AppConstants.PinCodeConfirmMaxTries, ToastLength.Long).Show ();
							Session.isPinPromptDismiss = false;
							page.RemoveAccountCredentials ();
							page.NavigateToLogin ();
                            
                        } else {
							Toast.MakeText (app, AppConstants.PinCodeConfirmErrorMessage, ToastLength.Long).Show ();
							PasscodeManager.WrongPasscode ();
						}
					}
				}
			};
			PasscodeManager.PasscodeCancelled += async (sender, e) => {
                
				// Does nothing while the code itself is closing the dialog.
				if(Session.isPinPromptDismiss == false) {
				if (!String.IsNullOrEmpty (userDetail.PinCode)) {
					PasscodeManager.Dismiss ();
					Session.isPinPromptDismiss = true; /*set the seesion variable to true when the pin code windows is dismissed*/
					// With a saved PIN, cancelling asks whether to reset it. Yes clears the
					// credentials and goes to login; no shows the dialog again.
					var answer = await page.DisplayAlert (AppConstants.PinCodeTitle, AppConstants.PinCodeConfirmResetMessage, AppResources.genericYesText, AppResources.genericNoText);
					if (answer) {
							WrongPasscodeCount = 0;
						page.RemoveAccountCredentials ();
						await page.DisplayAlert (AppConstants.PinCodeTitle, AppConstants.PinCodeResetSuccessfulMessage, AppResources.genericOkText);
						page.NavigateToLogin ();

					} else {
						PasscodeManager.Show (app);
					}
					Session.isPinPromptDismiss = false; /*set the seesion variable to false when the pin code windows is dismissed*/
				} else {
					// Cancelling while setting a PIN drops the credentials and returns to login.
					WrongPasscodeCount = 0;
					PasscodeManager.Dismiss ();
					page.RemoveAccountCredentials ();
					page.NavigateToLogin ();
				}		

				} 
			};
			//Check if passcode is already saved and check if its still valid.
			if(Session.isPinPromptDismiss == false)
			{
			if(userDetail != null){
				if (!String.IsNullOrEmpty (userDetail.PinCode)) {
				// The PIN stays valid for SessionTimeout minutes after PinCodeDateTime. For a PIN
				// saved at 10:00 with a timeout of 15, a check at 10:10 goes straight to the main
				// page and one at 10:20 asks for the PIN.
				var pinCodeDateTime = userDetail.PinCodeDateTime.AddMinutes(Convert.ToDouble(userDetail.SessionTimeout));
				var currentDateTime = DateTime.UtcNow;
				if (pinCodeDateTime > currentDateTime) {				
					page.NavigateToWFMPage();
				} else {
					Toast.MakeText(app, AppResources.genericEnterYourPasswordText, ToastLength.Long).Show();					
					PasscodeManager.Show(app);
				}
				} else {
					Toast.MakeText(app, AppResources.genericPinCodeSetMessage, ToastLength.Long).Show();
					PasscodeManager.Show(app);
				}
				
			}
			else
			{
				// With no user details, the set-PIN prompt is shown.
				Toast.MakeText(app, AppResources.genericPinCodeSetMessage, ToastLength.Long).Show();
				PasscodeManager.Show(app);	
			}

			}
		}


	}
}
