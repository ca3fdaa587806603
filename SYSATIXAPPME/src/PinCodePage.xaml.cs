using System;

using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
	/// <summary>
	/// Holds the signed-in domain user while the platform renderer asks for the PIN; the renderer
	/// calls back here to keep the PIN, open the main tabs or go back to login.
	/// </summary>
	public partial class PinCodePage : ContentPage
	{
		UserDetail userDetail;

		IAuth auth;

		public PinCodePage (UserDetail userDetail)
		{
			InitializeComponent ();

			this.userDetail = userDetail;
			auth = DependencyService.Get<IAuth>();

			Title = AppConstants.PinCodeTitle;
		}

		public UserDetail GetUserDetails ()
		{
			return userDetail;
		}

		/// <summary>
		/// Keeps the account with its PIN and PinCodeDateTime, which LoginPage reads back at the
		/// next start.
		/// </summary>
		public void SavePinCode (UserDetail userDetail)
		{
			this.userDetail = userDetail;
			auth.SaveAccount(userDetail);
		}

		/// <summary>
		/// Opens the main tabs the way LoginPage does, modally inside a NavigationPage.
		/// </summary>
		public async void NavigateToWFMPage ()
		{
			var _page = new Xamarin.Forms.NavigationPage(new MainTabbedPage());
			await Navigation.PushModalAsync(_page, false);
		}

		/// <summary>
		/// Forgets the saved account and the session, as a failed login does.
		/// </summary>
		public void RemoveAccountCredentials ()
		{
			auth.RemoveAccount();
			Session.User = null;
		}

		/// <summary>
		/// Closes this modal page, which shows the LoginPage that opened it.
		/// </summary>
		public async void NavigateToLogin ()
		{
			await Navigation.PopModalAsync(false);
		}
	}
}
