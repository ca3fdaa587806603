/*
 * Checks a fresh start: LoginPage with its login button, an id cell followed by a password cell,
 * and that login with the id left empty opens the main tabs as a training user.
 */
using System.Linq;
using SYSATIX.APP.ME.Resources;
using Xamarin.Forms;
using Xunit;

namespace SYSATIX.APP.ME.Tests
{
	public class StartTests : AppTest
	{
		[Fact]
		public void MainActivityStartsOnLoginPage()
		{
			StartApp();
			var login = Assert.IsType<LoginPage>(Top);
			Assert.Equal(AppResources.loginPagebtnLoginText, Find<Button>(login, "btnLogin").Text);
			var cells = Find<TableView>(login, "loginTable").Root[0].Cast<CustomEntryCell>().ToList();
			Assert.Equal(new[] { false, true }, cells.Select(c => c.IsPassword));
		}

		[Fact]
		public void LoginWithEmptyIdEntersTrainingMode()
		{
			StartApp();
			Find<Button>(Top, "btnLogin").SendClicked();
			var tabs = WaitFor(() => DeviceHost_Tabs(), "the main tabs");
			// The tab page's title carries the training prefix in front of the WFM title.
			Assert.Equal(AppResources.genericTrainingText + " - " + AppResources.WFMTabWFMTitle, tabs.Title);
			Assert.Equal(new[] { typeof(WFMPage), typeof(NotificationsPage), typeof(SettingsPage) }, tabs.Children.Select(c => c.GetType()));
			Assert.True(Session.User.IsTrainingUser);
		}

		/// <summary>
		/// Returns null until the tabs exist, so WaitFor retries.
		/// </summary>
		static MainTabbedPage DeviceHost_Tabs() => StandIn.DeviceHost.Chain().OfType<MainTabbedPage>().FirstOrDefault();
	}
}
