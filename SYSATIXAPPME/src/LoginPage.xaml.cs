/*
 * Drives the login screen: it builds two entry cells for login and password to suit the platform,
 * then sends a sign-in to email authentication, to company-alias (domain) authentication, or, when
 * the login is left empty, to an offline training session seeded with sample alerts. On appearing
 * it replays a saved account through the same two authentication methods, so a stored user signs
 * in without typing. Both authentication methods share the userDetail field. They fill it from the
 * service, stamp it with mode flags and credentials, persist it through IAuth and publish it to
 * Session.User. They then push the main tabbed page, or the pin page for domain users whose pin is
 * stale. The register button sends this device's identifier to the service, either for an email or
 * for a login plus a company alias.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Acr.UserDialogs;
using SYSATIX.APP.ME.Resources;

namespace SYSATIX.APP.ME
{
    public partial class LoginPage : ContentPage
    {
        /// <summary>
        /// Holds the result of the last authentication or the training profile;
        /// AuthenticateUserByDomain clears it first so that only a confirmed login leaves it
        /// non-null, and both authentication methods branch on it afterwards.
        /// </summary>
        UserDetail userDetail;
        /// <summary>
        /// Reused to tag and save each training alert in turn.
        /// </summary>
        Alert alert;
        int totalAlertsCount;     

        /// <summary>
        /// Service client for authentication and device registration, resolved from
        /// DependencyService in the constructor; every handler calls it without a null check.
        /// </summary>
        IMEClient meClient;
        /// <summary>
        /// Supplies the token, identifier, model and OS name and version sent with every
        /// authentication and registration call.
        /// </summary>
        IDeviceInfo deviceInfo;
        /// <summary>
        /// Stores, reads and removes the saved account that OnAppearing replays.
        /// </summary>
        IAuth auth;
        IUtil util;
        /// <summary>
        /// Recreated on each successful login to load the alert items for the signed-in user.
        /// </summary>
        Notification notification;

        public LoginPage()
        {
            InitializeComponent();

            // The cells are added to the first section in a fixed order, login first and password
            // second; btnLogin_OnClick reads them back by index 0 and 1, so inserting a cell
            // before them would break login. Android shows labels, iOS shows placeholders with an
            // email keyboard, and other platforms use plain Entry views wrapped in ViewCells.
            if (Xamarin.Forms.Device.OS == TargetPlatform.Android)
            {
                loginTable.Root[0].Add(new CustomEntryCell { Label = AppResources.loginPagelblLoginText, Keyboard = Keyboard.Text, Height = 50 });
                loginTable.Root[0].Add(new CustomEntryCell { Label = AppResources.loginPagelblPasswordText, IsPassword = true, Height = 50 });
            }
            else if (Xamarin.Forms.Device.OS == TargetPlatform.iOS)
            {
                loginTable.Root[0].Add(new CustomEntryCell { Placeholder = AppResources.loginPagelblLoginText, Keyboard = Keyboard.Email, Height = 50 });
                loginTable.Root[0].Add(new CustomEntryCell { Placeholder = AppResources.loginPagelblPasswordText, IsPassword = true, Height = 50 });
            }
            else
            {
                loginTable.Root[0].Add(new ViewCell { View = new Entry { Placeholder = AppResources.loginPagelblLoginText, Keyboard = Keyboard.Text, BackgroundColor = Color.White, TextColor = Color.Gray } });
                loginTable.Root[0].Add(new ViewCell { View = new Entry { Placeholder = AppResources.loginPagelblPasswordText, IsPassword = true, BackgroundColor = Color.White, TextColor = Color.Gray } });
            }

            btnLogin.Text = AppResources.loginPagebtnLoginText;
            btnRegister.Text = AppResources.loginPagebtnRegisterText;

            // Create proxy instance.
            meClient = DependencyService.Get<IMEClient>();

            // Resolved once here; every handler below uses these instances.
            deviceInfo = DependencyService.Get<IDeviceInfo>();
            auth = DependencyService.Get<IAuth>();
            util = DependencyService.Get<IUtil>();

        }

        /// <summary>
        /// Runs each time the page is shown, so a saved account signs in again automatically.
        /// Domain accounts go through AuthenticateUserByDomain with the stored alias, encryption
        /// flag and pin data; email accounts go through AuthenticateUser. With no saved account the
        /// page waits for input.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            NavigationPage.SetHasNavigationBar(this, false);

            var userDetail = this.auth.RetrieveAccount();
            if (userDetail != null)
            {
                if (userDetail.IsAuthenticatedByDomain)
                {
                    // Passing the stored isEncrypted flag stops a password that was already
                    // encrypted at first login from being encrypted again.
                    this.AuthenticateUserByDomain(userDetail.userName, userDetail.password, userDetail.alias, userDetail.isEncrypted, userDetail.PinCode, userDetail.PinCodeDateTime);
                }
                else
                {
                    this.AuthenticateUser(userDetail.Email, userDetail.password);
                }
            }
        }

        async void btnLogin_OnClick(object sender, EventArgs e)
        {
            // A null Text from a cell leaves id null, which IsNullOrEmpty treats like an empty
            // login and sends to training mode.
            string id = "";
            string password = "";

            // Windows reads the Entry inside each ViewCell, and other platforms read the entry
            // cells directly; index 0 is the login and index 1 the password, matching the order
            // the constructor added them.
            if (Xamarin.Forms.Device.OS != TargetPlatform.Windows)
            {
                id = (loginTable.Root[0][0] as CustomEntryCell).Text;
                password = (loginTable.Root[0][1] as EntryCell).Text;
            }
            else
            {
                id = ((loginTable.Root[0][0] as ViewCell).View as Entry).Text;
                password = ((loginTable.Root[0][1] as ViewCell).View as Entry).Text;
            }

            if (!string.IsNullOrEmpty(id))
            {
                if (id.Trim().Contains("@"))
                {
                    this.AuthenticateUser(id, password);
                }
                else
                {
                    PromptResult result = null ;

                    // Windows uses a yes/no alert instead of a text prompt: Submit gives an Ok
                    // result with fixed non-empty text so the checks below pass, and Cancel gives
                    // a result that is not Ok.
                    if (Xamarin.Forms.Device.OS == TargetPlatform.Windows)
                    {
                        var responseYesNo = await DisplayAlert(AppResources.loginPageCompanyNameText, AppResources.loginPageProvideCompanyNameText + System.Environment.NewLine, AppResources.genericSubmitText, AppResources.genericCancelText);

                        if (responseYesNo)
                        {
                            result = new PromptResult(true, "Result - ");
                        }
                        else
                        {
                            result = new PromptResult(false, "");
                        }
                    }
                    else
                    {
                        result = await UserDialogs.Instance.PromptAsync(new PromptConfig
                        {
                            Title = AppResources.loginPageCompanyNameText,
                            Message = AppResources.loginPageProvideCompanyNameText,
                            Text = "",
                            OkText = AppResources.genericSubmitText,
                            CancelText = AppResources.genericCancelText,
                            IsCancellable = true
                        });
                    }

                    // Cancelling does nothing; an empty company name shows an alert and no request
                    // is made.
                    if (result.Ok)
                    {
                        if (!string.IsNullOrEmpty(result.Text))
                        {
                            using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                            {
                                // A fresh login passes isEncrypted false, so the password gets
                                // encrypted if the service supplies a certificate. It also passes
                                // new DateTime(), which equals DateTime.MinValue, as the pin date;
                                // on non-Windows devices that value sends the user to the pin page
                                // after authentication.
                                this.AuthenticateUserByDomain(id, password, result.Text, false, String.Empty,new DateTime());
                            }

                        }
                        else
                        {
                            await DisplayAlert(AppResources.loginPageProvideCompanyNameText, string.Empty, AppConstants.GenericOkButtonTitle);
                        }
                    }

                    
                }
            }
            else
            {
                // Training mode makes no server call: it marks the bundled profile as a non-domain
                // training user and makes it the session user.
                userDetail = TrainingModeData.UserDetail;
                userDetail.SetIsTrainingUser(true);
                userDetail.SetIsAuthenticatedByDomain(false);
                Session.User = userDetail;

                // Existing alerts under the profile's DatabaseID are deleted first, then the three
                // samples are saved with that same DatabaseID.
                App.Database.DeleteAllAlerts(userDetail.DatabaseID);

                // Indexes 0 to 2 require TrainingModeData.Alerts to hold at least three items.
                alert = TrainingModeData.Alerts[0];
                alert.DatabaseID = userDetail.DatabaseID;
                App.Database.SaveAlert(alert);

                alert = TrainingModeData.Alerts[1];
                alert.DatabaseID = userDetail.DatabaseID;
                App.Database.SaveAlert(alert);

                alert = TrainingModeData.Alerts[2];
                alert.DatabaseID = userDetail.DatabaseID;
                App.Database.SaveAlert(alert);

                // The red bar and tint, set while the loading message shows, mark the session as
                // training mode; the page is pushed with animation once the 200 ms delay ends and
                // the loading dialog is disposed.
                NavigationPage _page = new Xamarin.Forms.NavigationPage(new MainTabbedPage());

                using (UserDialogs.Instance.Loading(AppConstants.InitTrainingModeMsg))
                {
                    await System.Threading.Tasks.Task.Delay(200);

                    _page.BarBackgroundColor = Xamarin.Forms.Color.Red;
                    _page.Tint = Xamarin.Forms.Color.Red;
                }

                await Navigation.PushModalAsync(_page, true);
            }
        }

        /// <summary>
        /// Registers this device with the service. The user enters a login: one containing '@' is
        /// registered by email with RegisterUserDevice, and anything else also needs a company
        /// alias and goes to RegisterUserDeviceByDomain. Both calls send the device identifier and
        /// OS name and return true when the registration was submitted, which picks the success or
        /// failure alert.
        /// </summary>
        async void btnRegister_OnClick(object sender, EventArgs e)
        {
            PromptResult result = null;

            if (Xamarin.Forms.Device.OS == TargetPlatform.Windows)
            {
                // The alert body shows the device identifier between the two text resources;
                // Submit and Cancel map to Ok and not-Ok results as in the login handler.
                var responseYesNo = await DisplayAlert(AppResources.loginPageDeviceRegistrationIDText, AppResources.loginPageIDText + System.Environment.NewLine + deviceInfo.DeviceIdentifier + System.Environment.NewLine + AppResources.loginPageProvideLoginText, AppResources.genericSubmitText, AppResources.genericCancelText);

                if (responseYesNo)
                {
                    result = new PromptResult(true, "Result - ");
                }
                else
                {
                    result = new PromptResult(false, "");
                }
            }
            else
            {
                result = await UserDialogs.Instance.PromptAsync(new PromptConfig
                {
                    Title = AppResources.loginPageDeviceRegistrationIDText,
                    Text = "",
                    OkText = AppResources.genericSubmitText,
                    CancelText = AppResources.genericCancelText,
                    IsCancellable = true
                });
            }

            if (result.Ok)
            {
                if (!string.IsNullOrEmpty(result.Text))
                {
                    if (result.Text.Trim().Contains("@"))
                    {
                        // Set inside the loading block and read after it, so the success or
                        // failure alert appears only once the loading dialog is disposed.
                        var submitted = false;
                        using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                        {
                            submitted = await meClient.RegisterUserDevice(result.Text, deviceInfo.DeviceIdentifier, deviceInfo.GetOsName);
                        }

                        if (submitted)
                        {
                            await DisplayAlert(AppConstants.DeviceRegistrationSubmitted, AppConstants.SuccessfulMsg, AppConstants.GenericSubmit);
                        }
                        else
                        {
                            await DisplayAlert(AppConstants.DeviceRegistrationFailed, string.Empty, AppConstants.GenericOkButtonTitle);
                        }
                    }
                    else
                    {
                        PromptResult resultalias = null;

                        if (Xamarin.Forms.Device.OS == TargetPlatform.Windows)
                        {
                            var responseYesNo = await DisplayAlert(AppResources.loginPageCompanyNameText, AppResources.loginPageProvideCompanyNameText + System.Environment.NewLine, AppResources.genericSubmitText, AppResources.genericCancelText);

                            if (responseYesNo)
                            {
                                resultalias = new PromptResult(true, "resultAlias - ");
                            }
                            else
                            {
                                resultalias = new PromptResult(false, "");
                            }
                        }
                        else
                        {
                            resultalias = await UserDialogs.Instance.PromptAsync(new PromptConfig
                            {
                                Title = AppResources.loginPageCompanyNameText,
                                Message = AppResources.loginPageProvideCompanyNameText,
                                Text = "",
                                OkText = AppResources.genericSubmitText,
                                CancelText = AppResources.genericCancelText,
                                IsCancellable = true
                            });
                        }

                        if (resultalias.Ok)
                        {
                            if (!string.IsNullOrEmpty(resultalias.Text))
                            {
                                var submitted = false;
                                using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                                {
                                    // The login from the first prompt (result.Text) and the alias
                                    // from the second prompt are sent together.
                                    submitted = await meClient.RegisterUserDeviceByDomain(result.Text, deviceInfo.DeviceIdentifier, deviceInfo.GetOsName, resultalias.Text);
                                }

                                if (submitted)
                                {
                                    await DisplayAlert(AppConstants.DeviceRegistrationSubmitted, AppConstants.SuccessfulMsg, AppConstants.GenericSubmit);
                                }
                                else
                                {
                                    await DisplayAlert(AppConstants.DeviceRegistrationFailed, string.Empty, AppConstants.GenericOkButtonTitle);
                                }

                            }
                            else
                            {
                                await DisplayAlert(AppResources.loginPageProvideCompanyNameText, string.Empty, AppConstants.GenericOkButtonTitle);
                            }
                        }
                    }
                }
                else
                {
                    // Reached when the login prompt was submitted empty; cancelling it does
                    // nothing.
                    await DisplayAlert(AppResources.loginPageProvideNameText, string.Empty, AppConstants.GenericOkButtonTitle);
                }
            }
        }

        /// <summary>
        /// Signs in with an email and password. It first checks that the registration web service
        /// is reachable, and only then calls meClient.AuthenticateUser. A null reply means failure,
        /// which also deletes any saved account so OnAppearing stops replaying it.
        /// </summary>
        private async void AuthenticateUser(string userName, string password)
        {
            var serverReachable = await util.RegWebServiceReachable();

            if (serverReachable)
            {
                using (UserDialogs.Instance.Loading(AppConstants.AuthenticatingMsg))
                {
                    Xamarin.Insights.Track("AuthenticateUser", new Dictionary<string, string> { { "deviceInfo.DeviceToken", deviceInfo.DeviceToken } });
                    // The last argument joins OS name and version with a space; for example 'iOS'
                    // and '10.3' give 'iOS 10.3'.
                    this.userDetail = await meClient.AuthenticateUser(userName, password, deviceInfo.DeviceToken, deviceInfo.DeviceIdentifier, deviceInfo.GetDeviceModel, deviceInfo.GetOsName, (deviceInfo.GetOsName + " " + deviceInfo.GetOsVersion));
                }

                if (this.userDetail != null)
                {
                    this.userDetail.SetIsTrainingUser(false);
                    this.userDetail.SetIsAuthenticatedByDomain(false);
                    // Password and user name are copied onto the detail before SaveAccount, so the
                    // saved account carries what OnAppearing needs to sign in again.
                    this.userDetail.password = password;
                    this.userDetail.userName = userName;


                    // Order here: load alert items for this user, persist the account, publish it
                    // as Session.User and identify the device in analytics, and only then push the
                    // main page without animation.
                    notification = new Notification();
                    notification.LoadAlertItems(this.userDetail);
                    auth.SaveAccount(this.userDetail);
                    Session.User = this.userDetail;
                    Xamarin.Insights.Identify(deviceInfo.DeviceIdentifier, new Dictionary<string, string>{
        { "userName", this.userDetail.userName },
        { "Name",  this.userDetail.FirstName + " " + this.userDetail.LastName }
    });
                     

                    
                    var _page = new Xamarin.Forms.NavigationPage(new MainTabbedPage());

                    await Navigation.PushModalAsync(_page, false);

                }
                else
                {

                    // Clearing the saved account and the session on failure stops a rejected
                    // account from being replayed on the next OnAppearing.
                    auth.RemoveAccount();
                    Session.User = null;

                    await UserDialogs.Instance.AlertAsync(AppResources.loginPageLoginFailed, AppResources.genericErrorText, AppResources.genericCloseText);
                }


            }
            else
            {
                // An unreachable service clears nothing, so the saved account is tried again the
                // next time the page appears.
                Xamarin.Insights.Track("RegWebService Not Reachable", new Dictionary<string, string> { { "UserName", userName } });
                await DisplayAlert(AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);
               
            }

            
        }

        /// <summary>
        /// Signs in a domain user in two steps. AuthenticateRegByDomain looks up the registration
        /// for the login, device and alias, then GetWFOAuthenticateDomainCredentials checks the
        /// password against the returned DatabaseID. The user detail survives only when both
        /// succeed. An exception, a null lookup, a failed check or an empty encryption result all
        /// end in the failure branch, which clears the saved account.
        /// </summary>
        private async void AuthenticateUserByDomain(string userName, string password, string alias, bool isEncrypted ,string pinCode, DateTime pinDate)
        {
            var serverReachable = await util.RegWebServiceReachable();
            if (serverReachable)
            {
                // Cleared before the try block, so a thrown exception or a failed step leaves it
                // null and leads to the failure branch below.
                this.userDetail = null;
                try
                {
                    using (UserDialogs.Instance.Loading(AppConstants.AuthenticatingMsg))
                    {
                        Xamarin.Insights.Track("AuthenticateUser", new Dictionary<string, string> { { "deviceInfo.DeviceToken", deviceInfo.DeviceToken } });
                        var _tempUserDetail = await meClient.AuthenticateRegByDomain(userName, deviceInfo.DeviceToken, deviceInfo.DeviceIdentifier, deviceInfo.GetDeviceModel, deviceInfo.GetOsName, (deviceInfo.GetOsName + " " + deviceInfo.GetOsVersion), alias);
                        using (UserDialogs.Instance.Loading(AppConstants.AuthenticatingMsg))
                        {
                            if (_tempUserDetail != null)
                            {
                                bool isAuthenticated = false;
                                // With a certificate, the password is encrypted by
                                // util.EncryptPassword using it, unless isEncrypted says the
                                // caller already passes the encrypted form, as OnAppearing does
                                // for an account saved by this method. The password variable is
                                // replaced by the encrypted text, so the copy later stored on the
                                // user detail and saved through IAuth is the encrypted form,
                                // flagged with isEncrypted true.
                                if (!string.IsNullOrEmpty(_tempUserDetail.RSAPublicCertificate))
                                {
                                    var encryptedPass = isEncrypted ? password : util.EncryptPassword(_tempUserDetail.RSAPublicCertificate, password);

                                    // An empty encryption result leaves isAuthenticated false, so
                                    // the login fails without a credential check.
                                    if (!string.IsNullOrEmpty(encryptedPass))
                                    {
                                        password = encryptedPass;
                                        _tempUserDetail.isEncrypted = true;
                                        isAuthenticated = await meClient.GetWFOAuthenticateDomainCredentials(_tempUserDetail.DatabaseID, userName, password, true);
                                    }
                                }
                                else
                                {
                                    // Without a certificate the plain password is sent, and the
                                    // flag records that it was not encrypted.
                                    _tempUserDetail.isEncrypted = false;
                                    isAuthenticated = await meClient.GetWFOAuthenticateDomainCredentials(_tempUserDetail.DatabaseID, userName, password, false);
                                }

                                if (isAuthenticated)
                                {
                                    this.userDetail = _tempUserDetail;
                                    // The pin code and pin date passed in are kept, so a replayed
                                    // login keeps its stored pin data while a fresh login carries
                                    // an empty pin and DateTime.MinValue.
                                    this.userDetail.PinCode = pinCode;
                                    this.userDetail.PinCodeDateTime = pinDate;
                                }
                                else
                                    this.userDetail = null;

                                _tempUserDetail = null;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    
                }
                

                if (this.userDetail != null)
                {
                    this.userDetail.SetIsTrainingUser(false);
                    this.userDetail.SetIsAuthenticatedByDomain(true);
                    this.userDetail.password = password;
                    this.userDetail.userName = userName;
                    this.userDetail.alias = alias;

                    notification = new Notification();
                    notification.LoadAlertItems(this.userDetail);
                    auth.SaveAccount(this.userDetail);
                    Session.User = this.userDetail;
                    Xamarin.Insights.Identify(deviceInfo.DeviceIdentifier, new Dictionary<string, string>{
        { "userName", this.userDetail.userName },
        { "Name",  this.userDetail.FirstName + " " + this.userDetail.LastName }
    });
                    // Windows always goes straight to the main page. Elsewhere the pin page is
                    // shown when there is no pin date yet, or when the pin date plus
                    // SessionTimeout minutes is at or before the current UTC time and
                    // SessionTimeout is positive. For example, a pin date of 10:00 with
                    // SessionTimeout 15 expires at 10:15: at 10:20 the pin page opens, and at
                    // 10:10 the main page does. A SessionTimeout of 0 never forces the pin page
                    // once a pin date exists.
                    if (Xamarin.Forms.Device.OS != TargetPlatform.Windows)
                    {
                        if (this.userDetail.PinCodeDateTime != DateTime.MinValue)
                        {
                            DateTime sessiontimeout = this.userDetail.PinCodeDateTime.AddMinutes(Convert.ToDouble(this.userDetail.SessionTimeout));
                            DateTime pinCodeExpired = DateTime.UtcNow;
                            if (sessiontimeout <= pinCodeExpired && this.userDetail.SessionTimeout > 0)
                            {
                                await Navigation.PushModalAsync(new NavigationPage(new PinCodePage(this.userDetail)), false);
                            }
                            else
                            {
                                var _page = new Xamarin.Forms.NavigationPage(new MainTabbedPage());
                                await Navigation.PushModalAsync(_page, false);

                            }

                        }
                        else
                        { 
                            await Navigation.PushModalAsync(new NavigationPage(new PinCodePage(this.userDetail)), false);
                            
                        }
                    }
                    else
                    {
                        var _page = new Xamarin.Forms.NavigationPage(new MainTabbedPage());
                        await Navigation.PushModalAsync(_page, false);
                    }

                }
                else
                {

                    // As in AuthenticateUser, a failed or thrown domain login removes the saved
                    // account and clears the session before the failure alert.
                    auth.RemoveAccount();
                    Session.User = null;

                    await UserDialogs.Instance.AlertAsync(AppResources.loginPageLoginFailed, AppResources.genericErrorText, AppResources.genericCloseText);
                }
            }
            else
            {
                // As in AuthenticateUser, an unreachable service leaves the saved account in place
                // for the next appearance.
                Xamarin.Insights.Track("RegWebService Not Reachable", new Dictionary<string, string> { { "UserName", userName } });
                await DisplayAlert(AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);

            }

        }
    }
}
