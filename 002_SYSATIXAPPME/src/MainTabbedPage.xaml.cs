using Acr.UserDialogs;
using SQLite.Net.Attributes;
using Telerik.XamarinForms.InputPrimitives;
using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
    public partial class MainTabbedPage : CustomTabbedPage
	{
		public MainTabbedPage()
		{
			InitializeComponent();

			// Prefixes the title set in XAML.
			if (Session.User.IsTrainingUser)
			{
				Title = Resources.AppResources.genericTrainingText + " - " + Title;
			}

			this.CurrentPageChanged += (sender, e) =>
			{
				// Exact type match, so a subclass or any other tab keeps the previous title.
				if (CurrentPage.GetType() == typeof(WFMPage))
				{
					// The title is rebuilt from resources before the prefix, so repeated switches
					// never double the training label.
					Title = Resources.AppResources.WFMTabWFMTitle;
					if (Session.User.IsTrainingUser)
					{
						Title = Resources.AppResources.genericTrainingText + " - " + Title;
					}
				}
				else if (CurrentPage.GetType() == typeof(NotificationsPage))
				{
					Title = Resources.AppResources.WFMTabNotificationTitle;
					if (Session.User.IsTrainingUser)
					{
						Title = Resources.AppResources.genericTrainingText + " - " + Title;
					}
				}
				else if (CurrentPage.GetType() == typeof(SettingsPage))
				{
					Title = Resources.AppResources.settingsPageTitle;
					if (Session.User.IsTrainingUser)
					{
						Title = Resources.AppResources.genericTrainingText + " - " + Title;
					}
				}
			};
		}

        protected override async void OnAppearing()
        {
			base.OnAppearing();
        }
	}
}
