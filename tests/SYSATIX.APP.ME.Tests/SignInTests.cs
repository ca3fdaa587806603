/*
 * Tests sign-in from LoginPage and auto sign-in at the next start, for e-mail users and for domain
 * users. Domain users also answer a company-alias prompt and a PIN. The helpers set a PIN in a
 * fixed question order and age the saved PIN time past the timeout. Each test calls StartApp first
 * and then checks what Session.User, the saved IAuth account and the top page hold.
 */
using System;
using System.Linq;
using StandIn;
using SYSATIX.APP.ME.Resources;
using Xamarin.Forms;
using Xunit;

namespace SYSATIX.APP.ME.Tests
{
	/// <summary>Sign-in through LoginPage (e-mail and domain users), the PIN of domain users, auto sign-in and device registration.</summary>
	public class SignInTests : AppTest
	{
		static IAuth Auth => DependencyService.Get<IAuth>();

		static MainTabbedPage Tabs() => WaitFor(() => DeviceHost.Chain().OfType<MainTabbedPage>().FirstOrDefault(), "the main tabs");

		// Bob signs in with the company alias and sets PIN 123456, confirming it.
		static Question[] SignInDomainUserSettingPin()
		{
			StartApp();
			Login("bsmith", "secret2");
			// The order of the questions is fixed: company alias, then the PIN, then the PIN again
			// to confirm it.
			var questions = new[] { Answer("ACME"), Answer("123456"), Answer("123456") };
			Tabs();
			return questions;
		}

		// As if the PIN was last entered longer ago than the user's SessionTimeout (30 minutes).
		static void PinTimesOut()
		{
			var account = Auth.RetrieveAccount();
			// Saved in UTC, one minute past the timeout, so the next start must ask for the PIN
			// again.
			account.PinCodeDateTime = DateTime.UtcNow.AddMinutes(-31);
			Auth.SaveAccount(account);
		}

		[Fact]
		public void EmailUserSignsInAndReachesTheMainTabs()
		{
			StartApp();
			Login("jane@example.com", "secret1");
			var tabs = Tabs();
			// The main tabs, in order: WFM, notifications, settings.
			Assert.Equal(new[] { typeof(WFMPage), typeof(NotificationsPage), typeof(SettingsPage) }, tabs.Children.Select(c => c.GetType()));
			Assert.Equal("E1001", Session.User.EmpId);
			Assert.False(Session.User.IsAuthenticatedByDomain);
			Assert.Equal("jane@example.com", Auth.RetrieveAccount().Email);
		}

		[Fact]
		public void WrongPasswordShowsTheFailureMessageAndStaysOnLogin()
		{
			StartApp();
			Login("jane@example.com", "wrong");
			// A failed login shows an error dialog. No session is kept and no account is saved.
			var q = Answer(AppResources.genericCloseText);
			Assert.Equal(AppResources.genericErrorText, q.Title);
			Assert.Equal(AppResources.loginPageLoginFailed, q.Message);
			Assert.IsType<LoginPage>(Top);
			Assert.Null(Session.User);
			Assert.Null(Auth.RetrieveAccount());
		}

		[Fact]
		public void ServerOfflineShowsTheHostNotReachableMessage()
		{
			StartApp();
			Store.Offline = true;
			Login("jane@example.com", "secret1");
			// With the server offline, the dialog's title is the host-not-reachable text and the
			// app stays on login.
			var q = Answer("1");
			Assert.Equal(AppConstants.HostNotReachableMsg, q.Title);
			Assert.IsType<LoginPage>(Top);
		}

		[Fact]
		public void DomainUserSignsInWithCompanyAliasAndSetsPinWithEncryptedPassword()
		{
			var q = SignInDomainUserSettingPin();
			Assert.Equal(("prompt", AppResources.loginPageCompanyNameText), (q[0].Kind, q[0].Title));
			// Both PIN questions are passcode prompts, not text prompts.
			Assert.Equal(new[] { "passcode", "passcode" }, q.Skip(1).Select(x => x.Kind));
			var account = Auth.RetrieveAccount();
			Assert.True(account.IsAuthenticatedByDomain);
			Assert.Equal(("bsmith", "ACME", "123456"), (account.userName, account.alias, account.PinCode));
			// The server decrypted it to sign in: what the app sent and keeps is the RSA-2048 ciphertext.
			Assert.True(account.isEncrypted);
			// 2048 bits divided by 8 gives 256 bytes of ciphertext once the Base64 is decoded.
			Assert.Equal(256, Convert.FromBase64String(account.password).Length);
		}

		[Fact]
		public void NextStartSignsInFromTheSavedAccount()
		{
			StartApp();
			Login("jane@example.com", "secret1");
			Tabs();
			StartApp();
			// No pending question means the saved account signed in without asking anything.
			Assert.Null(DeviceHost.Pending);
			Tabs();
			Assert.Equal("jane@example.com", Session.User.Email);
		}

		[Fact]
		public void DomainUserIsAskedForThePinOnceItTimesOut()
		{
			SignInDomainUserSettingPin();
			StartApp();
			Tabs();
			Assert.Null(DeviceHost.Pending);

			PinTimesOut();
			StartApp();
			Assert.Equal("passcode", Answer("123456").Kind);
			Tabs();
			// A correct PIN renews the saved PIN time to within the last minute.
			Assert.True(Auth.RetrieveAccount().PinCodeDateTime > DateTime.UtcNow.AddMinutes(-1));
		}

		[Fact]
		public void ThreeWrongPinsClearTheAccount()
		{
			SignInDomainUserSettingPin();
			PinTimesOut();
			StartApp();
			// Three wrong PINs in a row.
			Answer("000000");
			Answer("000000");
			Answer("000000");
			WaitFor(() => Top is LoginPage && Auth.RetrieveAccount() == null, "login with the account cleared");
			Assert.Null(Session.User);

			// The same login page no longer holds the cleared account: an unknown company alias fails.
			Login("bsmith", "secret2");
			Answer("NOPE");
			Assert.Equal(AppResources.loginPageLoginFailed, Answer(AppResources.genericCloseText).Message);
			Assert.Null(Session.User);
		}

		[Fact]
		public void CancellingThePinOffersAReset()
		{
			SignInDomainUserSettingPin();
			PinTimesOut();
			StartApp();
			// An empty answer to the PIN prompt leads to a reset question. No returns to the PIN
			// prompt, which is left empty again. Yes resets the account and confirms it, and the
			// app goes back to login.
			Answer("");
			Assert.Equal(AppConstants.PinCodeConfirmResetMessage, Answer(AppResources.genericNoText).Message);
			Answer("");
			Answer(AppResources.genericYesText);
			Assert.Equal(AppConstants.PinCodeResetSuccessfulMessage, Answer(AppResources.genericOkText).Message);
			WaitFor(() => Top is LoginPage && Auth.RetrieveAccount() == null, "login with the account cleared");
		}

		[Fact]
		public void RegisterDeviceAnswersWithTheServersResult()
		{
			StartApp();
			var register = Find<Button>(Top, "btnRegister");
			register.SendClicked();
			// An e-mail id is submitted directly.
			Assert.Equal(AppResources.loginPageDeviceRegistrationIDText, Answer("jane@example.com").Title);
			Assert.Equal(AppConstants.DeviceRegistrationSubmitted, Answer("1").Title);

			register.SendClicked();
			// A domain username leads to a company-name prompt before submitting.
			Answer("bsmith");
			Assert.Equal(AppResources.loginPageCompanyNameText, Answer("ACME").Title);
			Assert.Equal(AppConstants.DeviceRegistrationSubmitted, Answer("1").Title);

			register.SendClicked();
			// An id the server does not know gets the failure title.
			Answer("nobody@example.com");
			Assert.Equal(AppConstants.DeviceRegistrationFailed, Answer("1").Title);
		}
	}
}
