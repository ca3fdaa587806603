/*
 * Holds the shared Session state and the page that lists the segment requests it is given. Tapping
 * a request shows its status and message. An OPEN request tapped by a domain-authenticated user
 * can be cancelled through IMEClient; the app then reports the outcome and returns to the start of
 * the navigation stack. Other requests only get a close button.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Acr.UserDialogs;

namespace SYSATIX.APP.ME {
    /// <summary>
    /// Static state shared by all pages. User must be set before these pages are built, because
    /// their constructors read its members without a null check.
    /// </summary>
    public static class Session {
        public static UserDetail User { get; set; }
        
        /// <summary>
        /// Flag to see if the PIN prompt popup has been dismissed by the user or through an API call.
        /// </summary>
        /// <value><c>true</c> if the pin prompt is dismissed; otherwise, <c>false</c>.</value>
        public static bool isPinPromptDismiss { get; set; }
    }

    public partial class RequestsListPage : ContentPage {
        private IMEClient meClient;

        public RequestsListPage(List<SegmentRequest> requestsList) {
            InitializeComponent();

            meClient = DependencyService.Get<IMEClient>();

            BindingContext = requestsList;

            Title = SYSATIX.APP.ME.Resources.AppResources.requestViewerPageTitle;

            if (Session.User.IsTrainingUser) {
                Title = SYSATIX.APP.ME.Resources.AppResources.genericTrainingText + " - " + Title;
            }
        }

        async void OnItemTapped(object sender, ItemTappedEventArgs e) {
            SegmentRequest request = (SegmentRequest)e.Item;
            if (request.status == "OPEN" && Session.User.IsAuthenticatedByDomain)
            {
                bool confirmed = await DisplayAlert(request.getActualStatus(), request.toMessage(),
                    SYSATIX.APP.ME.Resources.AppResources.requestListPageCancelRequestText, SYSATIX.APP.ME.Resources.AppResources.genericCloseText);
                if (confirmed) {
                    bool success = false;
                    using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg)) {
                        // Each affected date is formatted yyyy-MM-dd, and the dates are joined
                        // with commas and no spaces.
                        string dates = String.Join(",", request.affectedDates.Select(d => d.ToString("yyyy-MM-dd")).ToArray());

                        // The post runs inside the loading dialog's using block, so the spinner
                        // closes before any result alert appears.
                        success = await meClient.PostWFOCancelRequest(Session.User.DatabaseID, Session.User.userName, Session.User.password, dates, request.segmentRequestSK, string.Empty, Session.User.isEncrypted);
                    }

                    // Whether or not the post succeeded, the page is popped afterwards, so the
                    // list is never refreshed in place.
                    if (success) {
                        await DisplayAlert(AppConstants.CancelRequestSubmitted, AppConstants.GenericSubmittedMsg, AppConstants.GenericOkButtonTitle);
                    } else {
                        await DisplayAlert(AppConstants.CancelRequestFailed, String.Empty, AppConstants.GenericOkButtonTitle);
                    }
                    //Pop the current page and go back to the homepage.
                    if (Device.OS == TargetPlatform.Windows) {
                        // Workaround for breaking changes in Xamarin.Forms beta 10
                        // https://forums.xamarin.com/discussion/67255/xamarin-forms-throws-a-normal-but-unhandled-exception-on-pop-to-root-async-method
                        await Navigation.PopAsync();
                    } else {
                        await Navigation.PopToRootAsync();
                    }
                }
            } else {
                // Requests that are not open, and any request tapped by a user not authenticated
                // by domain, get a single-button alert with nothing to act on.
                await DisplayAlert(request.getActualStatus(), request.toMessage(), SYSATIX.APP.ME.Resources.AppResources.genericCloseText);
            }

            ((ListView)sender).SelectedItem = null;
        }
    }
}
