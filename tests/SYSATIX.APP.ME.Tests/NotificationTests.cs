/*
 * Follows an alert from the test server's Store through the app: it is fetched on pull-to-refresh,
 * saved to the app's database, listed, shown in a dialog when tapped and then marked read. A count
 * of RefreshNotificationBadge messages orders the waits: one at sign-in, a second after the
 * refresh and a third after the reload that follows the read.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace SYSATIX.APP.ME.Tests
{
	/// <summary>Notifications: fetched from the server into the app's database, listed, marked read.</summary>
	public class NotificationTests : AppTest
	{
		[Fact]
		public void NewAlertsAreFetchedListedAndMarkedRead()
		{
			// Each fetch ends with the app's message to refresh the badge.
			var fetched = 0;
			// The subscription is made before sign-in so the count includes the first fetch.
			MessagingCenter.Subscribe<Notification, string>(this, "RefreshNotificationBadge", (n, s) => fetched++);
			SignIn("jane@example.com", "secret1");
			WaitFor(() => fetched, "the fetch at sign-in");
			var tabs = StandIn.DeviceHost.Chain().OfType<MainTabbedPage>().Single();
			tabs.CurrentPage = tabs.Children.OfType<NotificationsPage>().Single();
			var page = WaitForPage<NotificationsPage>();
			var list = All(page).OfType<ListView>().Single();

			// A new id keeps this alert apart from any other alert in the store.
			var id = "g3-" + Guid.NewGuid();
			Store.Alerts.Add(new Server.Alert { id = id, Emp = 1001, title = "Shift moved", message = "Your Friday shift starts at 09:00.", notificationDate = DateTimeOffset.Now });
			list.BeginRefresh();
			WaitFor(() => fetched == 2, "the fetch on refresh");
			Assert.False(list.IsRefreshing);
			// Adding 1 maps not found (-1) to 0 and index 0 to 1, so the value is non-zero only
			// once the alert is listed; subtracting 1 restores the index.
			var index = WaitFor(() => list.ItemsSource.Cast<Alert>().ToList().FindIndex(a => a.id == id) + 1, "the new alert") - 1;
			var saved = App.Database.GetAlert(id);
			Assert.Equal(("Shift moved", 1, false), (saved.title, saved.DatabaseID, saved.hasRead));

			list.NotifyRowTapped(index, null);
			var shown = Answer(AppConstants.GenericOkButtonTitle);
			Assert.Equal("Shift moved", shown.Title);
			Assert.EndsWith(Environment.NewLine + "Your Friday shift starts at 09:00.", shown.Message);
			WaitFor(() => App.Database.GetAlert(id).hasRead, "the alert marked read");
			// The list is loaded again from the database with the alert read.
			WaitFor(() => fetched == 3 && list.ItemsSource.Cast<Alert>().ToList().Single(a => a.id == id).hasRead, "the list reloaded");
			MessagingCenter.Unsubscribe<Notification, string>(this, "RefreshNotificationBadge");
		}
	}
}
