/*
 * Shows the user's schedule trade requests for the filter chosen in a picker, lets them start a
 * new trade, and lets them cancel, accept or decline an existing one. The constructor fills the
 * picker, adds the new-trade toolbar item and resolves the service clients. Each appearance and
 * each picker change go through filterTrades_SelectedIndexChanged, which turns the picker text
 * into a filter key for getList. getList fetches through meClient and makes the sorted trades the
 * page's binding context. OnItemTapped picks its dialogs from the tapped trade's Status and the
 * user's role on its first line, posts the action with the Session.User credentials, then pops
 * navigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acr.UserDialogs;
using Xamarin.Forms.Xaml;
using SYSATIX.APP.ME.Resources;
using Xamarin.Forms;


namespace SYSATIX.APP.ME
{
    public partial class ScheduleTradeWFOPage : ContentPage
    {
        /// <summary>
        /// Replaced by every fetch in getList; if a service call returns null it holds null, and
        /// the binding context keeps the previous list.
        /// </summary>
        public List<TradeSummary> tradeList = new List<TradeSummary>();
        /// <summary>
        /// Set to the current local time when the page is built, then passed to each submit page
        /// the toolbar opens, so it marks page creation rather than the moment of the tap.
        /// </summary>
        DateTime selectedDate = DateTime.Now;
        /// <summary>
        /// Resolved in the constructor; every fetch and every cancel, accept or decline post goes
        /// through it.
        /// </summary>
        private IMEClient meClient;
        /// <summary>
        /// Resolved in the constructor; getList uses it only for the reachability check before
        /// fetching.
        /// </summary>
        private IUtil util;
        Dictionary<string, string> filterTypes = new Dictionary<string, string>();

        public ScheduleTradeWFOPage()
        {
            InitializeComponent();

            // The picker title and the label beside it show the same resource text.
            filterTrades.Title = AppResources.scheduleTradeWFOPagepckrTradeViewFilter;
            labelFilter.Text = AppResources.scheduleTradeWFOPagepckrTradeViewFilter;
            filterTrades.TextColor = Color.Black;
            labelFilter.TextColor = Color.Gray;  
            filterTrades.BackgroundColor = Color.White;
            labelFilter.BackgroundColor = Color.White;  

            this.Title = AppResources.scheduleTradeWFOPageTitle;
            // Both clients are resolved here, before any appearance, so they are set before
            // OnAppearing first reaches getList.
            meClient = DependencyService.Get<IMEClient>();
            util = DependencyService.Get<IUtil>();  

            // Android and WinPhone get a text-only item with a " >" suffix, and other platforms
            // get the icon. Both handlers show the same sheet and map answers to the same
            // trade-type keys.
            if (Device.OS == TargetPlatform.Android || Device.OS == TargetPlatform.WinPhone)
            {
                this.ToolbarItems.Add(new ToolbarItem(AppResources.scheduleTradeWFOPageNewTradeText + " >", null, async () =>
                {
                    // The sheet returns the chosen button's text, which is compared with the same
                    // resource strings. Cancel or a dismissal matches no branch, so nothing is
                    // pushed.
                    var answer = await DisplayActionSheet(AppResources.scheduleTradeWFOPageCreateScheduleTradeText, 
                        AppResources.genericCancelText, null, 
                        AppResources.scheduleTradeWFOPageGiveOneDayText,
                        AppResources.scheduleTradeWFOPageTakeOneDayText,
                        AppResources.scheduleTradeWFOPageExchangeOneDayText,
                        AppResources.scheduleTradeWFOPageExchangeTwoDayText,
                        AppResources.scheduleTradeWFOPageExchangeRangeText);

                    if (answer == AppResources.scheduleTradeWFOPageGiveOneDayText)
                    {
                        // The second argument is the trade-type key the submit page receives;
                        // choosing the exchange-two-days text, for example, pushes with
                        // "TradeTwoDays".
                        await Navigation.PushAsync(new ScheduleTradeWFOSubmitPage(selectedDate, "GiveOneDay"));
                    }
                    else if (answer == AppResources.scheduleTradeWFOPageTakeOneDayText)
                    {
                        await Navigation.PushAsync(new ScheduleTradeWFOSubmitPage(selectedDate, "TakeOneDay"));
                    }
                    else if (answer == AppResources.scheduleTradeWFOPageExchangeOneDayText)
                    {
                        await Navigation.PushAsync(new ScheduleTradeWFOSubmitPage(selectedDate, "TradeOneDay"));
                    }
                    else if (answer == AppResources.scheduleTradeWFOPageExchangeTwoDayText)
                    {
                        await Navigation.PushAsync(new ScheduleTradeWFOSubmitPage(selectedDate, "TradeTwoDays"));
                    }
                    else if (answer == AppResources.scheduleTradeWFOPageExchangeRangeText)
                    {
                        await Navigation.PushAsync(new ScheduleTradeWFOSubmitPage(selectedDate, "TradeRangeofDays"));
                    }
                }, ToolbarItemOrder.Default, 0));
            }
            else
            {
                this.ToolbarItems.Add(new ToolbarItem(AppResources.scheduleTradeWFOPageNewTradeText, "NextIcon.png", async () =>
                {
                    var answer = await DisplayActionSheet(AppResources.scheduleTradeWFOPageCreateScheduleTradeText,
                        AppResources.genericCancelText, null,
                        AppResources.scheduleTradeWFOPageGiveOneDayText,
                        AppResources.scheduleTradeWFOPageTakeOneDayText,
                        AppResources.scheduleTradeWFOPageExchangeOneDayText,
                        AppResources.scheduleTradeWFOPageExchangeTwoDayText,
                        AppResources.scheduleTradeWFOPageExchangeRangeText);

                    if (answer == AppResources.scheduleTradeWFOPageGiveOneDayText)
                    {
                        await Navigation.PushAsync(new ScheduleTradeWFOSubmitPage(selectedDate, "GiveOneDay"));
                    }
                    else if (answer == AppResources.scheduleTradeWFOPageTakeOneDayText)
                    {
                        await Navigation.PushAsync(new ScheduleTradeWFOSubmitPage(selectedDate, "TakeOneDay"));
                    }
                    else if (answer == AppResources.scheduleTradeWFOPageExchangeOneDayText)
                    {
                        await Navigation.PushAsync(new ScheduleTradeWFOSubmitPage(selectedDate, "TradeOneDay"));
                    }
                    else if (answer == AppResources.scheduleTradeWFOPageExchangeTwoDayText)
                    {
                        await Navigation.PushAsync(new ScheduleTradeWFOSubmitPage(selectedDate, "TradeTwoDays"));
                    }
                    else if (answer == AppResources.scheduleTradeWFOPageExchangeRangeText)
                    {
                        await Navigation.PushAsync(new ScheduleTradeWFOSubmitPage(selectedDate, "TradeRangeofDays"));
                    }
                }, ToolbarItemOrder.Default, 0));
            }

            // The handler matches on the item text, not the index, so this order only sets the
            // display and makes open trades index 0.
            filterTrades.Items.Add(AppResources.scheduleTradeWFOPageOpenTradesText);
            filterTrades.Items.Add(AppResources.scheduleTradeWFOPageFutureTradeText);
            filterTrades.Items.Add(AppResources.scheduleTradeWFOPagePastTradeText);
            filterTrades.Items.Add(AppResources.scheduleTradeWFOPageRecentrlyUpdatedText);
            // The index is set before the handler is attached, so no fetch runs from the
            // constructor; the first load comes from OnAppearing.
            filterTrades.SelectedIndex = 0;
            filterTrades.SelectedIndexChanged += filterTrades_SelectedIndexChanged;

            // Tapping anywhere on the filter layout focuses the picker, which opens its selector.
            var tapGestureRecognizer = new TapGestureRecognizer();

            tapGestureRecognizer.Tapped += (s, e) =>
            {
                // Focus is posted to the main thread because it acts on a UI control.
                Device.BeginInvokeOnMainThread(() =>
                {
                    filterTrades.Focus();
                });
            };

            stackLayoutFilter.GestureRecognizers.Add(tapGestureRecognizer);
        }

        /// <summary>
        /// The list is reloaded for the filter the picker shows on every appearance, so returning
        /// from a submit page or a pop refreshes it.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // The picker itself is passed as sender because the handler casts sender to Picker;
            // any other sender type would throw InvalidCastException.
            filterTrades_SelectedIndexChanged(filterTrades, EventArgs.Empty);
        }

        /// <summary>
        /// The tapped item is cast to TradeSummary. Status "0" and "0.1" get action sheets, and any
        /// other status only shows the details alert.
        /// </summary>
        private async void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
                TradeSummary request = (TradeSummary)e.Item;

                // Status is compared as an exact string, so a value such as "0.0" falls to the
                // details-only branch.
                if (request.Status == "0")
                {
                    // With a null or empty memo only the details alert appears; the cancel option
                    // is offered only when the memo has text.
                    if (string.IsNullOrEmpty(request.DiagnosticMemo))
                    {
                        await DisplayAlert(request.TitleString, request.toMessage(), AppResources.genericCloseText);
                    }
                    else
                    {
                        var answer = await DisplayActionSheet(AppResources.scheduleTradePageTitle, AppResources.genericCloseText, null,
                        AppResources.scheduleTradeWFOPageCancelTradeText,
                        AppResources.scheduleTradeWFOPageViewTradeDetailsText);

                        if (answer == AppResources.scheduleTradeWFOPageViewTradeDetailsText)
                        {
                            await DisplayAlert(request.TitleString, request.toMessage(), AppResources.genericCloseText);
                        }
                        else if (answer == AppResources.scheduleTradeWFOPageCancelTradeText)
                        {
                            var cancelAnswer = await DisplayAlert(AppResources.scheduleTradeWFOPageCancelTradeText, AppResources.scheduleTradeWFOPageConfirmCancelTrade, AppResources.genericYesText, AppResources.genericNoText);
                            if (cancelAnswer)
                            {
                                bool didCancel = false;
                                // Disposing the loading dialog at the end of the using block
                                // closes it before the result alert opens.
                                using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                                {
                                    // The trade's Key must parse as a decimal; a non-numeric key
                                    // makes Convert.ToDecimal throw before the post is made.
                                    didCancel = await meClient.PostWFOCancelTrade(Session.User.DatabaseID, Session.User.userName, Session.User.password, Convert.ToDecimal(request.Key), Session.User.isEncrypted);
                                }

                                if (didCancel)
                                {
                                    await DisplayAlert(AppConstants.TradeRequestCancelled, AppConstants.SuccessfulMsg, AppConstants.GenericOkButtonTitle);
                                }
                                else
                                {
                                    await DisplayAlert(AppConstants.TradeRequestTitle, AppConstants.TradeRequestProcessingError, AppConstants.GenericOkButtonTitle);
                                }

                                // Navigation pops whether or not the cancel succeeded: one page on
                                // WinPhone, to the root elsewhere.
                                if (Device.OS == TargetPlatform.WinPhone)
                                    await Navigation.PopAsync();
                                else
                                    await Navigation.PopToRootAsync(true);
                            }
                        }
                    }
                }
                else if (request.Status == "0.1")
                {
                    // Only Lines[0] is examined, so the trade needs at least one line. The cancel
                    // sheet appears when the user is the source and the target has not accepted,
                    // or the user is the target and the source has not accepted. Because this test
                    // runs first, a user who meets both it and the next test gets the cancel
                    // sheet.
                    if ((Convert.ToDecimal(request.Lines[0].SourceEmployee.Key) == Session.User.EmpSK &&
                        request.Lines[0].TargetAccepted == false) ||
                        (Convert.ToDecimal(request.Lines[0].TargetEmployee.Key) == Session.User.EmpSK &&
                        request.Lines[0].SourceAccepted == false))
                    {
                        var answer = await DisplayActionSheet(AppResources.scheduleTradePageTitle, AppResources.genericCloseText, null, 
                            AppResources.scheduleTradeWFOPageCancelTradeText,
                            AppResources.scheduleTradeWFOPageViewTradeDetailsText);

                        if (answer == AppResources.scheduleTradeWFOPageViewTradeDetailsText)
                        {
                            await DisplayAlert(request.TitleString, request.toMessage(), AppResources.genericCloseText);
                        }
                        else if (answer == AppResources.scheduleTradeWFOPageCancelTradeText)
                        {
                            var cancelAnswer = await DisplayAlert(AppResources.scheduleTradeWFOPageCancelTradeText, AppResources.scheduleTradeWFOPageConfirmCancelTrade, AppResources.genericYesText, AppResources.genericNoText);
                            if (cancelAnswer)
                            {
                                bool didCancel = false;
                                using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                                {
                                    didCancel = await meClient.PostWFOCancelTrade(Session.User.DatabaseID, Session.User.userName, Session.User.password, Convert.ToDecimal(request.Key), Session.User.isEncrypted);
                                }

                                if (didCancel)
                                {
                                    await DisplayAlert(AppConstants.TradeRequestCancelled, AppConstants.SuccessfulMsg, AppConstants.GenericOkButtonTitle);
                                }
                                else
                                {
                                    await DisplayAlert(AppConstants.TradeRequestTitle, AppConstants.TradeRequestProcessingError, AppConstants.GenericOkButtonTitle);
                                }

                                if (Device.OS == TargetPlatform.WinPhone)
                                    await Navigation.PopAsync();
                                else
                                    await Navigation.PopToRootAsync(true);
                            }
                        }
                    }
                    else if ((Convert.ToDecimal(request.Lines[0].TargetEmployee.Key) == Session.User.EmpSK &&
                        request.Lines[0].TargetAccepted == false) ||
                        (Convert.ToDecimal(request.Lines[0].SourceEmployee.Key) == Session.User.EmpSK &&
                        request.Lines[0].SourceAccepted == false))
                    {
                        var answer = await DisplayActionSheet(AppResources.scheduleTradePageTitle, AppResources.genericCloseText, null, 
                            AppResources.scheduleTradeWFOPageAcceptTradeText,
                            AppResources.scheduleTradeWFOPageDeclineTradeText,
                            AppResources.scheduleTradeWFOPageViewTradeDetailsText);

                        if (answer == AppResources.scheduleTradeWFOPageViewTradeDetailsText)
                        {
                            await DisplayAlert(request.TitleString, request.toMessage(), AppResources.genericCloseText);
                        }
                        else if (answer == AppResources.scheduleTradeWFOPageAcceptTradeText)
                        {
                            var acceptResult = await DisplayAlert(AppResources.scheduleTradeWFOPageAcceptTradeText, AppResources.scheduleTradeWFOPageConfirmAcceptTradeText, AppResources.genericYesText, AppResources.genericNoText);
                            if (acceptResult)
                            {
                                string didAcceptStatus = String.Empty;
                                using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                                {
                                    // This call returns a status string rather than a bool; only
                                    // its exact text decides success below.
                                    didAcceptStatus = await meClient.PostWFOAcceptTrade(Session.User.DatabaseID, Session.User.userName, Session.User.password, Convert.ToDecimal(request.Key), Session.User.isEncrypted);
                                }

                                // Only the exact text "Saved" counts as success; any other string,
                                // including an empty one, becomes the body of the error alert.
                                if (didAcceptStatus == "Saved")
                                {
                                    await DisplayAlert(AppConstants.TradeRequestAccepted, AppConstants.TradeRequestAcceptedMsg, AppConstants.GenericOkButtonTitle);
                                }
                                else
                                {
                                    await DisplayAlert(AppConstants.TradeRequestProcessingError, didAcceptStatus, AppConstants.GenericOkButtonTitle);
                                }

                                // As with cancel, navigation pops after either outcome of the
                                // accept.
                                if (Device.OS == TargetPlatform.WinPhone)
                                    await Navigation.PopAsync();
                                else
                                    await Navigation.PopToRootAsync(true);
                            }
                        }
                        else if (answer == AppResources.scheduleTradeWFOPageDeclineTradeText)
                        {
                            var declineResult = await DisplayAlert(AppResources.scheduleTradeWFOPageDeclineTradeText, AppResources.scheduleTradeWFOPageConfirmDeclineTradeText, AppResources.genericYesText, AppResources.genericNoText);
                            if (declineResult)
                            {
                                string didDeclineStatus = String.Empty;
                                using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                                {
                                    // The decline post uses the same credentials and decimal key
                                    // as accept and cancel.
                                    didDeclineStatus = await meClient.PostWFODeclineTrade(Session.User.DatabaseID, Session.User.userName, Session.User.password, Convert.ToDecimal(request.Key), Session.User.isEncrypted);
                                }

                                // Success is again the exact text "Saved"; anything else is shown
                                // as the error message.
                                if (didDeclineStatus == "Saved")
                                {
                                    await DisplayAlert(AppConstants.TradeRequestDeclined, AppConstants.SuccessfulMsg, AppConstants.GenericOkButtonTitle);
                                }
                                else
                                {
                                    await DisplayAlert(AppConstants.TradeRequestProcessingError, didDeclineStatus, AppConstants.GenericOkButtonTitle);
                                }


                                if (Device.OS == TargetPlatform.WinPhone)
                                    await Navigation.PopAsync();
                                else
                                    await Navigation.PopToRootAsync(true);
                            }
                        }
                    }
                    else
                    {
                        // No role test matched, for example when the user is neither party or the
                        // relevant party has already accepted, so only the details appear.
                        await DisplayAlert(request.TitleString, request.toMessage(), AppResources.genericCloseText); 
                    }
                }
                else
                {
                    // Any other Status value only shows the trade's details.
                    await DisplayAlert(request.TitleString, request.toMessage(), AppResources.genericCloseText); 
                }
        }

        /// <summary>
        /// Checks that the service is reachable before fetching. If it is not, an offline alert is
        /// shown and the current binding context stays as it was.
        /// </summary>
        private async void getList(string _filterType)
        {
            var isRegServiceReachable = await util.RegWebServiceReachable();
            if (isRegServiceReachable)
            {
                // The loading dialog covers only the fetch and is closed before the result is
                // bound.
                using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                {
                    // Any key other than the three named ones, "Open" included, falls to the
                    // open-trades call. That call is the only one that also passes the user's
                    // EmpSK.
                    switch (_filterType)
                    {
                        case "Future":
                            // The label shows the active filter's text with a trailing " > ", set
                            // before the fetch is awaited.
                            labelFilterType.Text = AppResources.scheduleTradeWFOPageFutureTradeText + " > ";
                            tradeList = await meClient.GetWFOGetFutureTrades(Session.User.DatabaseID, Session.User.userName, Session.User.password, Session.User.isEncrypted);
                            break;
                        case "Past":
                            labelFilterType.Text = AppResources.scheduleTradeWFOPagePastTradeText + " > ";
                            tradeList = await meClient.GetWFOGetPastTrades(Session.User.DatabaseID, Session.User.userName, Session.User.password, Session.User.isEncrypted);
                            break;
                        case "Updated":
                            labelFilterType.Text = AppResources.scheduleTradeWFOPageRecentrlyUpdatedText + " > ";
                            tradeList = await meClient.GetWFOGetRecentlyUpdatedTrades(Session.User.DatabaseID, Session.User.userName, Session.User.password, Session.User.isEncrypted);
                            break;
                        default:
                            labelFilterType.Text = AppResources.scheduleTradeWFOPageOpenTradesText + " > ";
                            tradeList = await meClient.GetWFOGetOpenTrades(Session.User.DatabaseID, Session.User.userName, Session.User.password, Session.User.EmpSK, Session.User.isEncrypted);
                            break;
                    }
                }

                if (tradeList != null)
                {
                    // Trades are sorted by Status as a string in descending order, then by
                    // CreatedOn in ascending order; for example, "0.1" sorts before "0". The
                    // binding context receives a deferred LINQ query over the list fetched here,
                    // not a copied list.
                    this.BindingContext = tradeList.OrderByDescending(x => x.Status).ThenBy(x => x.CreatedOn);
                }
            }
            else
            {
                await DisplayAlert(AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);
            }
        }

        /// <summary>
        /// Turns the picker's selected text back into a filter key, so the items must be the
        /// resource strings the constructor added. SelectedIndex must point to an item; -1 would
        /// fall outside Items.
        /// </summary>
        public void filterTrades_SelectedIndexChanged(object sender, EventArgs e)
        {
            var fromPicker = (Picker)sender;

            if (fromPicker.Items[fromPicker.SelectedIndex] == AppResources.scheduleTradeWFOPageFutureTradeText) {
                getList("Future");
            }
            else if (fromPicker.Items[fromPicker.SelectedIndex] == AppResources.scheduleTradeWFOPagePastTradeText) {
                getList("Past");
            }
            else if (fromPicker.Items[fromPicker.SelectedIndex] == AppResources.scheduleTradeWFOPageRecentrlyUpdatedText) {
                getList("Updated");
            }
            else {
                // Open trades, and any text that matches none of the other three items.
                getList("Open");
            }
        }
    }
}
