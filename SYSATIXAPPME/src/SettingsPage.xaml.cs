/*
 * Settings screen code-behind that fills the page with localized text and shows whether the app is
 * in training, connected or offline mode. The status check runs each time the page appears and
 * again when the status cell is tapped. Tapping About or Profile pushes that page. Logout clears
 * the user's stored alerts and account, tells the host about the logout when it is reachable,
 * clears Session.User, and then shows LoginPage modally. The logout steps must read Session.User
 * before it is set to null.
 */
using System;
using System.Threading.Tasks;

using SYSATIX.APP.ME.Resources;

using Xamarin.Forms;
using Telerik.XamarinForms.Input;

namespace SYSATIX.APP.ME
{
    public partial class SettingsPage : ContentPage
    {

        /// <summary>
        /// Resolved in the constructor and used for the host reachability check in both the status
        /// update and logout.
        /// </summary>
        IUtil util;

        public SettingsPage()
        {
            InitializeComponent();

            util = DependencyService.Get<IUtil>();

            // Only Android and Windows override the row height, and other platforms keep the
            // height set in XAML.
            if (Device.OS == TargetPlatform.Android)
            {
                firstRow.Height = 220.0;
            }
            else if (Device.OS == TargetPlatform.Windows)
            {
                firstRow.Height = 140.0;
            }

            this.Title = AppResources.settingsPageTitle;
            txtMenuAbout.Text = AppResources.settingsPageAboutMenuText;
            txtMenuProfile.Text = AppResources.settingsPageProfileMenuText;
            txtMenuSystemStatus.Text = AppResources.settingsPageSystemStatusMenuText;
            btnChangeLoginDetails.Text = AppResources.settingsPageChangeLoginDetailsBtnText;

            btnChangeLoginDetails.FontSize = 13;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Checks again every time the page is shown, so the label reflects the current state
            // after returning from another page.
            UpdateSystemStatus();
        }

        private void cellAbout_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new AboutPage());
        }

        private void cellProfile_Tapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new ProfilePage());
        }

        private void cellSystemStatus_Tapped(object sender, EventArgs e)
        {
           // Runs the same check on demand, without leaving the page.
           UpdateSystemStatus();
        }

        /// <summary>
        /// Async void, so callers cannot await it. Any exception, for example from the reachability
        /// call, is swallowed by the empty catch and leaves both labels as they were.
        /// </summary>
        private async void UpdateSystemStatus()
        {
            try
            {
                // Stays false on the training branch, where no network check is made.
                Boolean isReachable = false;

                //agent is in training mode don't bother checking
                //internet connectivity
                if (Session.User.IsTrainingUser)
                {
                    txtTraingMode.Text = AppResources.settingsPageTrainingModeText;
                    txtTraingMode.TextColor = Color.Blue;
                }
                else
                {
                    // The label is written only after this call completes, so the previous status
                    // stays visible while the check is running.
                    isReachable = await util.WFMHostReachable(Session.User);

                    //check if host is reachable
                    if (isReachable)
                    {
                        txtTraingMode.Text = AppResources.settingsPageConnectedModeText;
                        txtTraingMode.TextColor = Color.FromRgb(50, 205, 50);
                    }
                    else
                    {
                        txtTraingMode.Text = AppResources.settingsPageOfflineModeText;
                        txtTraingMode.TextColor = Color.Red;
                    }
                }

                // The leading space in the format separates the timestamp from the resource text.
                // It uses a 12-hour clock with the AM/PM designator of the current culture. This
                // stamp is set only when one of the status branches above finished without
                // throwing.
                txtLastCheckedDate.Text = AppResources.settingsPageLastCheckedText + DateTime.Now.ToString(" MMM dd yyyy h:mm:ss tt");
                txtLastCheckedDate.TextColor = Color.FromRgba(85, 165, 206, 255);
                txtLastCheckedDate.FontSize = 14;
                txtLastCheckedDate.HorizontalOptions = LayoutOptions.Center;
                

            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// The steps run in order: local cleanup, an optional host notification, clearing the
        /// session, and navigating to login. Local cleanup happens before the network check, so it
        /// is done even when the host is offline.
        /// </summary>
        async void btnLogout_OnClick(object sender, EventArgs e)
        {
            IAuth auth = DependencyService.Get<IAuth>();
            IDeviceInfo deviceInfo = DependencyService.Get<IDeviceInfo>();

            IMEClient meClient = DependencyService.Get<IMEClient>();

            // Alerts are deleted by the current user's DatabaseID, so this must run while
            // Session.User is still set.
            App.Database.DeleteAllAlerts(Session.User.DatabaseID);

            auth.RemoveAccount();

            // The host is told about the logout only when it is reachable. Otherwise the logout
            // finishes locally without notifying it.
            var isHostReachable = await util.WFMHostReachable(Session.User);

            if (isHostReachable)
            {
                // The loading dialog is dismissed when the using block disposes it.
                using (Acr.UserDialogs.UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                {
                    //use if user is domain authenticated
                    if (Session.User.IsAuthenticatedByDomain)
                    {
                        //let the host know of the logout
                        //for notification purposes
                        meClient.LogoutUserByDomain(Session.User.userName, deviceInfo.DeviceToken, Session.User.alias);
                    }
                    else
                    {
                        //let the host know of the logout
                        //for notification purposes
                        meClient.LogoutUser(Session.User.Email, deviceInfo.DeviceToken);
                    }
                }
            }

               // Every read of Session.User in this method happens above this line. Code that
               // reads it after this point sees null.
               Session.User = null;

                 // On Android, RemoveAccount is called a second time after the session has been
                 // cleared.
                 if (Device.OS == TargetPlatform.Android)
                 {
                     auth.RemoveAccount();
                 }

            //send notification to update the notification badge
            MessagingCenter.Send<SettingsPage, string>(this, "NotificationBadge", "");
                // LoginPage is pushed modally without animation and is not awaited, so the handler
                // returns right after starting the navigation.
                Navigation.PushModalAsync(new LoginPage(),false);
        }
    }
}
