using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
	/// <summary>
	/// The notifications page's list: the signed-in user's saved alerts, newest first, at most
	/// Settings.ShowNumAlerts of them. A refresh shows the saved alerts again and fetches new ones;
	/// the list is shown again when the fetch has saved them. IsBusy ends the list's refresh.
	/// </summary>
	public class NotificationViewModel : BindableObject
	{
		bool isBusy;

		public bool IsBusy { get { return isBusy; } set { isBusy = value; OnPropertyChanged (); } }

		public ObservableCollection<Alert> Alerts { get; } = new ObservableCollection<Alert> ();

		public Command RefreshCommand { get; }

		// The user signed in when the page was made: a fetch may end after logout, when Session.User is null.
		readonly UserDetail user = Session.User;

		public NotificationViewModel ()
		{
			RefreshCommand = new Command (async () => await ExecuteRefreshCommand ());
			MessagingCenter.Subscribe<Notification, string> (this, "RefreshNotificationBadge", (sender, arg) => Device.BeginInvokeOnMainThread (LoadAlerts));
			LoadAlerts ();
		}

		void LoadAlerts ()
		{
			Alerts.Clear ();
			foreach (var alert in App.Database.GetAlerts (user.DatabaseID, Helpers.Settings.ShowNumAlerts))
				Alerts.Add (alert);
		}

		public Task ExecuteRefreshCommand ()
		{
			LoadAlerts ();
			// Training alerts are saved at sign-in; there is no server to fetch from.
			if (!Session.User.IsTrainingUser)
				new Notification ().LoadAlertItems (Session.User);
			IsBusy = false;
			return Task.FromResult (true);
		}
	}
}
