using SYSATIX.APP.ME.Resources;
using System;

using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
    public partial class ChangePassword : ContentPage
    {
        
        // WS Client to call Webservice functions
        private IMEClient meClient;

        // Get Device Info
        private IDeviceInfo deviceInfo;

        // Helper in Android/iOS to store the account
        private IAuth auth;

        // Contains the response from the webservice
        private UserDetail userDetail;


        /// <summary>
        /// Needs Session.User to be set before the page is built.
        /// </summary>
        public ChangePassword()
        {
            InitializeComponent();

            // Initializing
            meClient = DependencyService.Get<IMEClient>();
            deviceInfo = DependencyService.Get<IDeviceInfo>();
            auth = DependencyService.Get<IAuth>();


            // Setting the username (or email) field to not editable as we don't want user to change his email/username
            lblEmail.Text = Session.User.Email;
            // The email is shown read-only; the same value is sent as the account to change.
            lblEmail.IsEnabled = false;

            // If the user is a training user, append the [TRG] to the title so the user knows it is the training database
            this.Title = AppResources.profilePageButtonTxtChangePassword;
            if (Session.User.IsTrainingUser)
            {
                this.Title = AppResources.genericTrainingText + " - " + this.Title;
            }
            lblEmail.Label = AppResources.changePasswordPageLblEmail;
            lblOldPassword.Label = AppResources.changePasswordPageLblOldPassword;
            lblNewPassword.Label = AppResources.changePasswordPageLblNewPassword;
            lblRePassword.Label = AppResources.changePasswordPageLblConfirmPassword;
            btnChangePassword.Text = AppResources.changePasswordPageSubmitButton;

        }

        /// <summary>
        /// The pop is not awaited, so the handler returns before the page closes.
        /// </summary>
        private async void btnClose_OnClick(object sender, EventArgs e)
        {
            this.Navigation.PopAsync();
        }

        private async void btnChangePassword_OnClick(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first failure, so only one error shows at a
            // time.
            if (string.IsNullOrEmpty(lblOldPassword.Text))
            {
                Acr.UserDialogs.UserDialogs.Instance.ShowError(AppResources.changePasswordPageOldPasswordPrompt, 2000);
            }
            else if (string.IsNullOrEmpty(lblNewPassword.Text))
            {
                Acr.UserDialogs.UserDialogs.Instance.ShowError(AppResources.changePasswordPageNewPasswordPrompt, 2000);
            }
            else if (string.IsNullOrEmpty(lblRePassword.Text))
            {
                Acr.UserDialogs.UserDialogs.Instance.ShowError(AppResources.changePasswordPageLblConfirmPassword, 2000);
            }
            else if (!lblNewPassword.Text.Equals(lblRePassword.Text))
            {
                Acr.UserDialogs.UserDialogs.Instance.ShowError(AppResources.changePasswordPageNewPasswordMismatch, 2000);
            }
            else
            {
                using (Acr.UserDialogs.UserDialogs.Instance.Loading(AppConstants.GenericSubmittingMsg))
                {
                    // The loading dialog is disposed, closing it, before the result is checked.
                    userDetail = await meClient.ChangePassword(lblEmail.Text, lblOldPassword.Text, lblNewPassword.Text, deviceInfo.DeviceIdentifier, deviceInfo.GetDeviceModel);
                }

                // A null result or one with an empty Email counts as a failure.
                if (userDetail != null && !string.IsNullOrEmpty(userDetail.Email))
                {
                    // The stored credentials are replaced with the new password so that later
                    // automatic sign-in still works.
                    auth.RemoveAccount();
                    auth.SaveAccount(new UserDetail { Email = userDetail.Email, password = lblNewPassword.Text});
                    // The pop is not awaited, so the success toast can appear while the page is
                    // still closing.
                    this.Navigation.PopAsync();
                    Acr.UserDialogs.UserDialogs.Instance.ShowSuccess(AppResources.changePasswordPagePasswordSuccessful, 2000);
                }
                else
                {
                    Acr.UserDialogs.UserDialogs.Instance.ShowError(AppResources.changePasswordPageErrorChangingPassword, 2000);
                }
            }

        }

    }
}
