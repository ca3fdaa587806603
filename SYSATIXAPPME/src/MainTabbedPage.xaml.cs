/*
 * Keeps the tabbed page's title in step with the selected tab, prefixing a training label for
 * training users. The constructor prefixes the XAML title, then a CurrentPageChanged handler
 * resets it for three tab types.
 */
using Acr.UserDialogs;
using SYSATIX.APP.ME.Resources;
using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
    public partial class MainTabbedPage : CustomTabbedPage
	{
		public MainTabbedPage()
		{
			InitializeComponent();

			if (Session.User.IsTrainingUser)
			{
				Title = AppResources.genericTrainingText + " - " + Title;
			}

			// Each branch assigns Title afresh, so the prefix never stacks; tabs of other types
			// keep the last title.
			this.CurrentPageChanged += (sender, e) =>
			{
				if (CurrentPage.GetType() == typeof(WFMPage))
				{
					Title = AppResources.WFMTabWFMTitle;
					if (Session.User.IsTrainingUser)
					{
						Title = AppResources.genericTrainingText + " - " + Title;
					}
				}
				else if (CurrentPage.GetType() == typeof(NotificationsPage))
				{
					Title = AppResources.WFMTabNotificationTitle;
					if (Session.User.IsTrainingUser)
					{
						Title = AppResources.genericTrainingText + " - " + Title;
					}
				}
				else if (CurrentPage.GetType() == typeof(SettingsPage))
				{
					Title = AppResources.settingsPageTitle;
					if (Session.User.IsTrainingUser)
					{
						Title = AppResources.genericTrainingText + " - " + Title;
					}
				}
			};
		}

        /// <summary>
        /// Only calls the base.
        /// </summary>
        protected override async void OnAppearing()
        {
			base.OnAppearing();
        }
	}
}
