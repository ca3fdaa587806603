/*
 * Tests the settings tab of the e-mail user: the connection status row, the about and profile
 * pages, changing the password and logging out. SignInToSettings signs in, switches MainTabbedPage
 * to its SettingsPage and waits for it. SelectRow stands for a tap on a row by calling RowSelected
 * on the TableView's model. OpenChangePassword reaches the change-password page through the
 * profile page. The password change is undone in Store in finally.
 */
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using StandIn;
using SYSATIX.APP.ME.Resources;
using Xamarin.Forms;
using Xunit;

namespace SYSATIX.APP.ME.Tests
{
	/// <summary>The settings tab of an e-mail user: system status, about, profile, change password, logout.</summary>
	public class SettingsTests : AppTest
	{
		/// <summary>
		/// Resolved through DependencyService on each access, so it reads the account through the
		/// IAuth the app registered.
		/// </summary>
		static IAuth Auth => DependencyService.Get<IAuth>();

		// Jane signs in and opens the settings tab.
		static SettingsPage SignInToSettings()
		{
			SignIn("jane@example.com", "secret1");
			var tabs = WaitFor(() => DeviceHost.Chain().OfType<MainTabbedPage>().FirstOrDefault(), "the main tabs");
			tabs.CurrentPage = tabs.Children.OfType<SettingsPage>().Single();
			return WaitForPage<SettingsPage>();
		}

		/// <summary>
		/// Section 0 of the TableView inside the page's Grid. As the tests use it, row 0 opens
		/// about, row 1 opens the profile and row 2 rechecks the connection.
		/// </summary>
		static void SelectRow(SettingsPage settings, int row) =>
			((ITableViewController)((Grid)settings.Content).Children.OfType<TableView>().Single()).Model.RowSelected(0, row);

		static ChangePassword OpenChangePassword(SettingsPage settings)
		{
			SelectRow(settings, 1);
			Find<Button>(WaitForPage<ProfilePage>(), "btnChangePassword").SendClicked();
			return WaitForPage<ChangePassword>();
		}

		[Fact]
		public void SettingsShowStatusAboutAndProfile()
		{
			var settings = SignInToSettings();
			var status = Find<Label>(settings, "txtTraingMode");
			WaitFor(() => status.Text == AppResources.settingsPageConnectedModeText, "connected");
			// With the server offline, rechecking the status row must switch the label to offline
			// mode.
			Store.Offline = true;
			SelectRow(settings, 2);
			WaitFor(() => status.Text == AppResources.settingsPageOfflineModeText, "offline");
			Store.Offline = false;

			// A host that does not answer leaves the page usable while the check waits.
			var silent = new TcpListener(IPAddress.Loopback, 0);
			silent.Start();
			Session.User.CustomerURL1 = "http://" + silent.LocalEndpoint;
			var watch = Stopwatch.StartNew();
			SelectRow(settings, 2);
			// Selecting the row must return within 5 seconds. The check therefore must not hold
			// the caller while the silent host stays quiet.
			Assert.True(watch.ElapsedMilliseconds < 5000);
			silent.Stop();

			SelectRow(settings, 0);
			var about = WaitForPage<AboutPage>();
			Assert.Equal(AppResources.aboutPageTitle, about.Title);
			Assert.False(string.IsNullOrEmpty(Find<Label>(about, "txtVersion").Text));
			DeviceHost.Do("back");

			SelectRow(WaitForPage<SettingsPage>(), 1);
			var profile = WaitForPage<ProfilePage>();
			// The profile's detail cells, in this order: e-mail, employee id, first name, last
			// name.
			Assert.Equal(new[] { "jane@example.com", "E1001", "Jane", "Doe" },
				new[] { "txtUserTypeInfo", "txtId", "txtFname", "txtLname" }.Select(n => Find<CustomTextCellView>(profile, n).Detail));
			Assert.True(Find<Button>(profile, "btnChangePassword").IsVisible);
		}

		[Fact]
		public void ChangePasswordReturnsToProfileAndAutoSignInUsesTheNewPassword()
		{
			var jane = Store.Emps.Single(e => e.Email == "jane@example.com");
			try
			{
				var settings = SignInToSettings();
				var page = OpenChangePassword(settings);
				Assert.Equal(AppResources.profilePageButtonTxtChangePassword, page.Title);
				((IMenuItemController)page.ToolbarItems.Single()).Activate();
				WaitForPage<ProfilePage>();

				page = OpenChangePassword(settings);
				Find<EntryCell>(page, "lblOldPassword").Text = "secret1";
				Find<EntryCell>(page, "lblNewPassword").Text = "secret9";
				Find<EntryCell>(page, "lblRePassword").Text = "secret9";
				Find<Button>(page, "btnChangePassword").SendClicked();
				WaitForPage<ProfilePage>();
				// Both the server's record and the account saved on the device must hold the new
				// password.
				Assert.Equal("secret9", jane.password);
				Assert.Equal(("jane@example.com", "secret9"), (Auth.RetrieveAccount().Email, Auth.RetrieveAccount().password));

				// A restart signs in with the saved account and leaves no question pending.
				StartApp();
				WaitFor(() => DeviceHost.Chain().OfType<MainTabbedPage>().FirstOrDefault(), "the main tabs");
				Assert.Null(DeviceHost.Pending);
			}
			finally
			{
				// Restores the shared Store record even if an assertion failed.
				jane.password = "secret1";
			}
		}

		[Fact]
		public void LogoutReturnsToLoginAndForgetsTheAccount()
		{
			var settings = SignInToSettings();
			// This button logs out: the app returns to login, clears the saved account and clears
			// the session.
			Find<Button>(settings, "btnChangeLoginDetails").SendClicked();
			WaitForPage<LoginPage>();
			Assert.Null(Auth.RetrieveAccount());
			Assert.Null(Session.User);

			// With no saved account, a restart stays on LoginPage and asks nothing.
			StartApp();
			Assert.IsType<LoginPage>(Top);
			Assert.Null(DeviceHost.Pending);
		}
	}
}
