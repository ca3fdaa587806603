/*
 * Fills the profile screen from the signed-in Session.User, choosing labels by how the user signed
 * in, and opens the ChangePassword page from its button.
 */
using System;

using Xamarin.Forms;

namespace SYSATIX.APP.ME {
    public partial class ProfilePage : ContentPage {
        public ProfilePage() {
            InitializeComponent();

            Title = SYSATIX.APP.ME.Resources.AppResources.profilePageTitle;

            if (Session.User.IsTrainingUser) {
                Title = SYSATIX.APP.ME.Resources.AppResources.genericTrainingText + " - " + Title;
            }

            // Domain-authenticated users are identified by alias and others by email, so this
            // label and the detail set below must make the same IsAuthenticatedByDomain choice.
            this.txtUserTypeInfo.Title = Session.User.IsAuthenticatedByDomain ? SYSATIX.APP.ME.Resources.AppResources.profilePageTxtUserTypeInfoCustomer : SYSATIX.APP.ME.Resources.AppResources.profilePageTxtUserTypeInfoEmail;
            this.txtId.Title = SYSATIX.APP.ME.Resources.AppResources.profilePageTxtId;
            this.txtFname.Title = SYSATIX.APP.ME.Resources.AppResources.profilePageTxtFirstName;
            this.txtLname.Title = SYSATIX.APP.ME.Resources.AppResources.profilePageTxtLastName;
            this.btnChangePassword.Text = SYSATIX.APP.ME.Resources.AppResources.profilePageButtonTxtChangePassword;

            txtUserTypeInfo.Detail = Session.User.IsAuthenticatedByDomain ? Session.User.alias : Session.User.Email;
            txtId.Detail = Session.User.EmpId;
            txtFname.Detail = Session.User.FirstName;
            txtLname.Detail = Session.User.LastName;
            // Training users see the button disabled and domain users don't see it at all, so only
            // email users who are not training users can open ChangePassword.
            this.btnChangePassword.IsEnabled = !Session.User.IsTrainingUser;
            this.btnChangePassword.IsVisible = !Session.User.IsAuthenticatedByDomain;
        }

        async void btnChangePassword_OnClick(Object sender, EventArgs e) {
            await Navigation.PushAsync(new ChangePassword());
        }
    }
}
