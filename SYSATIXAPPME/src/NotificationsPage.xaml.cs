using System;

using Xamarin.Forms;
using SYSATIX.APP.ME.Resources;

namespace SYSATIX.APP.ME
{
	public partial class NotificationsPage : ContentPage
	{
		NotificationViewModel viewModel;

		public NotificationsPage()
		{
			InitializeComponent();

			Title = AppResources.WFMTabNotificationTitle;

			viewModel = new NotificationViewModel ();

			BindingContext = viewModel;
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
		}

		/// <summary>
		/// Shows the tapped alert in a dialog, then marks it read, saves it and reloads the list.
		/// The save and refresh wait until the dialog is dismissed, because DisplayAlert is awaited
		/// first.
		/// </summary>
		async void OnItemTapped (object sender, ItemTappedEventArgs e)
		{
			var alert = (Alert)e.Item;

			await DisplayAlert (alert.title, alert.notificationDate.ToLocalTime().ToString("MMM dd yyyy hh:mmtt") + Environment.NewLine + alert.message, AppConstants.GenericOkButtonTitle);
			((ListView)sender).SelectedItem = null;

			alert.hasRead = true;
			App.Database.UpdateAlert (alert);

			await viewModel.ExecuteRefreshCommand ();
		}
	}
}
