/*
 * Hub page with five tappable tiles, each opening a workforce-management feature page. For
 * domain-authenticated users, every tile handler first calls GetAllowedModules and opens its page
 * only when the matching permission flag is set; otherwise it shows an authorization alert. Other
 * users go straight to the page, and for schedule trade they get a different page class.
 * GetAllowedModules asks the service for the flags when it is reachable and otherwise returns a
 * newly constructed WFOAllowedModule after showing an offline alert. The appearing and
 * disappearing overrides track visibility and send a badge refresh message the first time the page
 * is shown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SYSATIX.APP.ME.Resources;

using Xamarin.Forms;
using Telerik.XamarinForms.Input;

namespace SYSATIX.APP.ME
{
    public partial class WFMPage : ContentPage
    {
        //app width && height
        double _width, _height;
        //whether ui is available or not
        bool uiAvailable;

        //pages
        ScheduleViewerPage scheduleViewerPage = null;
        /// <summary>
        /// Each tile tap assigns a freshly created page to its field, replacing any earlier
        /// instance.
        /// </summary>
        LeaveRequestPage leaveRequestPage = null;
        RequestViewerPage requestViewerPage = null;
        AgentProductivityPage agentProductivityPage = null;
        ScheduleTradePage scheduleTradePage = null;
        ScheduleTradeWFOPage scheduleTradeWFOPage = null;
        LeaveRequestSubmitPage leaveRequestSubmitPage = null;


        //dependency services
        IMEClient meClient;
        IUtil util;

       
        /// <summary>
        /// Overwritten on every tap by a domain user, so it holds only the most recent fetch.
        /// GetAllowedModules declares a local with the same name, which shadows this field there.
        /// </summary>
        WFOAllowedModule _modules;


        /// <summary>
        /// Makes the badge refresh message go out once per page instance, not on every return to
        /// the page.
        /// </summary>
        bool isFirstTime = true;

        public WFMPage ()
		{
            //init dependency services
            meClient = DependencyService.Get<IMEClient>();
            util = DependencyService.Get<IUtil>();

            InitializeComponent ();

            // The tap recognizers call the click handlers with a null sender and null args, and
            // the handlers never read either one.
            btnScheduleViewer.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => btnScheduleViewer_OnClick(null, null)) });
            btnLeaveRequest.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => btnLeaveRequest_OnClick(null, null)) });
            btnRequestViewer.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => btnRequestViewer_OnClick(null, null)) });
            btnAgentProductivity.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => btnAgentProductivity_OnClick(null, null)) });
            btnScheduleTrade.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => btnScheduleTrade_OnClick(null, null)) });


            this.Title = AppResources.WFMPageTitle;
            btnWFMScheduleViewerText.Text = AppResources.WFMPageScheduleViewerText;
            btnWFMSegmentRequestText.Text = AppResources.WFMPageSegmentRequestText;
            btnWFMRequestViewerText.Text = AppResources.WFMPageRequestViewerText;
            btnWFMAgentProdutivityText.Text = AppResources.WFMPageAgentProductivityText;
            btnWFMScheduleTradeText.Text = AppResources.WFMPageScheduleTradeText;



        }


        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Set true here and false in OnDisappearing, so it is true only while the page is on
            // screen.
            uiAvailable = true;

            if (isFirstTime)
            {
                isFirstTime = false;

                MessagingCenter.Send<WFMPage, string>(this, "RefreshNotificationBadge", "");
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            uiAvailable = false;
        }

        async void btnScheduleViewer_OnClick(object sender, EventArgs e)
        {
            if (Session.User.IsAuthenticatedByDomain)
            {
                   // Permissions are fetched again on every tap without caching, which costs a
                   // round trip to the service each time.
                   _modules = await GetAllowedModules();
                if (!_modules.ScheduleViewer)
                {
                    await this.DisplayAlert(AppConstants.FeatureAuthorizationTitle, AppConstants.FeatureAuthorizationMessage, AppConstants.GenericOkButtonTitle);
                }
                else
                {
                    using (Acr.UserDialogs.UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                    {
                        // DateTime.Today is today's local date at midnight, so the viewer opens on
                        // the current day.
                        scheduleViewerPage = new ScheduleViewerPage(DateTime.Today);
                        await this.Navigation.PushAsync(scheduleViewerPage);
                    }
                }
            }
            else
            {
                using (Acr.UserDialogs.UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                {
                    scheduleViewerPage = new ScheduleViewerPage(DateTime.Today);
                    await this.Navigation.PushAsync(scheduleViewerPage);
                }
            }

        }


        async void btnLeaveRequest_OnClick(object sender, EventArgs e)
        {
            if (Session.User.IsAuthenticatedByDomain)
            {
                _modules = await GetAllowedModules();

                // Rules for this tile: if none of the three flags is set, an alert is shown. If
                // either balance flag is set, LeaveRequestPage opens with those two flags. If only
                // ScheduleEditor is set, the user chooses all-day or partial-day. For example,
                // Personal false, Group false and ScheduleEditor true leads to the action sheet.
                if (!_modules.PersonalAccountBalacnes && !_modules.ScheduleEditor && !_modules.GroupAccountBalances)
                {
                    await this.DisplayAlert(AppConstants.FeatureAuthorizationTitle, AppConstants.FeatureAuthorizationMessage, AppConstants.GenericOkButtonTitle);
                }
                else if (_modules.PersonalAccountBalacnes || _modules.GroupAccountBalances)
                {
                    using (Acr.UserDialogs.UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                    {
                        leaveRequestPage = new LeaveRequestPage(_modules.PersonalAccountBalacnes, _modules.GroupAccountBalances);
                        await this.Navigation.PushAsync(leaveRequestPage);
                    }
                }
                else
                {
                    // DisplayActionSheet returns the text of the chosen button. Choosing cancel or
                    // dismissing the sheet matches neither comparison below, so nothing opens.
                    string answer = await this.DisplayActionSheet(AppResources.WFMPageSegmentRequestText, AppResources.genericCancelText ,null,
                              AppResources.WFMPageCreateAllDayText,
                              AppResources.WFMPageCreatePartialDayText
                              );

                    if (answer == AppResources.WFMPageCreatePartialDayText)
                    {
                        using (Acr.UserDialogs.UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                        {
                            // The second argument is false for the partial-day choice and true for
                            // the all-day choice below. Both start from the current date and time.
                            await this.Navigation.PushAsync(new LeaveRequestSubmitPage(DateTime.Now, false));
                        }
                    }
                    else if (answer == AppResources.WFMPageCreateAllDayText)
                    {
                        using (Acr.UserDialogs.UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                        {
                            await this.Navigation.PushAsync(new LeaveRequestSubmitPage(DateTime.Now, true));
                        }
                    }
                }
            }
            else
            {
                using (Acr.UserDialogs.UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                {
                    // Matches the argument order used above, so non-domain users get personal
                    // balances switched on and group balances switched off.
                    leaveRequestPage = new LeaveRequestPage(true, false);
                    await this.Navigation.PushAsync(leaveRequestPage);
                }
            }

        }


        async void btnRequestViewer_OnClick(object sender, EventArgs e)
        {
            
            if (Session.User.IsAuthenticatedByDomain)
            {
                _modules = await GetAllowedModules();

                if (!_modules.RequestViewer)
                {
                    await this.DisplayAlert(AppConstants.FeatureAuthorizationTitle, AppConstants.FeatureAuthorizationMessage, AppConstants.GenericOkButtonTitle);
                }
                else
                {
                    using (Acr.UserDialogs.UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                    {
                        requestViewerPage = new RequestViewerPage();
                        await this.Navigation.PushAsync(requestViewerPage);
                    }
                }
            }
            else
            {
                using (Acr.UserDialogs.UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                {
                    requestViewerPage = new RequestViewerPage();
                    await this.Navigation.PushAsync(requestViewerPage);
                }
            }

        }

        async void btnAgentProductivity_OnClick(object sender, EventArgs e)
        {
            if (Session.User.IsAuthenticatedByDomain)
            {
                _modules = await GetAllowedModules();

                if (!_modules.AgentProductivity)
                {
                    await this.DisplayAlert(AppConstants.FeatureAuthorizationTitle, AppConstants.FeatureAuthorizationMessage, AppConstants.GenericOkButtonTitle);
                }
                else
                {
                    using (Acr.UserDialogs.UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                    {
                        await this.Navigation.PushAsync(new AgentProductivityPage());
                    }
                }
            }
            else
            {
                using (Acr.UserDialogs.UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                {
                    await this.Navigation.PushAsync(new AgentProductivityPage());
                }
            }
        }

        /// <summary>
        /// Domain users with the ScheduleTrade flag get ScheduleTradeWFOPage, while non-domain
        /// users get ScheduleTradePage with no permission check.
        /// </summary>
        async void btnScheduleTrade_OnClick(object sender, EventArgs e)
        {
            if (Session.User.IsAuthenticatedByDomain)
            {
                _modules = await GetAllowedModules();

                if (!_modules.ScheduleTrade)
                {
                    await this.DisplayAlert(AppConstants.FeatureAuthorizationTitle, AppConstants.FeatureAuthorizationMessage, AppConstants.GenericOkButtonTitle);
                }
                else
                {
                    using (Acr.UserDialogs.UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                    {
                        scheduleTradeWFOPage = new ScheduleTradeWFOPage();
                        await this.Navigation.PushAsync(scheduleTradeWFOPage);
                    }
                }
            }
            else
            {
                using (Acr.UserDialogs.UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                {
                    scheduleTradePage = new ScheduleTradePage();
                    await this.Navigation.PushAsync(scheduleTradePage);
                }
            }
        }

        /// <summary>
        /// Returns the permission flags for the current session user. This method shows its own
        /// loading dialog, and the calling handler then shows another while it opens the page.
        /// </summary>
        public async Task<WFOAllowedModule> GetAllowedModules()
        {
            WFOAllowedModule _modules = new WFOAllowedModule();

            // Reachability is checked before the request, so an offline service produces an alert
            // rather than a failed call.
            var isReachable = await util.RegWebServiceReachable();


            if (isReachable)
            {
                using (Acr.UserDialogs.UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                {
                    // Sends the session's database ID, user name, password and isEncrypted flag,
                    // and replaces the default instance with the service's answer.
                    _modules = await meClient.GetWFOAllowedModule(Session.User.DatabaseID, Session.User.userName, Session.User.password, Session.User.isEncrypted);  

                }
            }
            else
            {
                // Records the failure in Insights, tagged with the user name.
                Xamarin.Insights.Track("RegWebService Not Reachable", new Dictionary<string, string>
                    {
                    {"UserName",Session.User.userName}
                    });

                await this.DisplayAlert(AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);
            }

            // When the service was unreachable this is the newly constructed instance, and each
            // caller then tests its flags to decide between the alert and the page.
            return _modules;
        }
    }
}
