/*
 * Shows the signed-in user's leave balances for a date picked on a calendar, and lets them go on
 * to submit a leave request for that date. The constructor sets up the title, the Next toolbar
 * button, the personal/group toggle and a calendar that depends on the platform. Each calendar
 * selection cuts the date to midnight, stores it in selectedDate and asks the active tab to
 * reload. The two loaders, setPersonalAccountBalance and setGroupAllowanceSnapshots, share
 * isChangedDatePersonal and isChangedDateGroup: a date change raises both flags, and a loader that
 * completes a fetch lowers its own, so switching tabs without changing the date avoids the server.
 * Training users get randomly generated sample balances instead of server data.
 */
namespace SYSATIX.APP.ME
{
    using Acr.UserDialogs;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using Telerik.XamarinForms.Common;
    using Telerik.XamarinForms.Input;
    using SYSATIX.APP.ME.Resources;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// The leave request home page.
    /// </summary>
    public partial class LeaveRequestPage : ContentPage
    {
        /// <summary>
        /// The me client.
        /// </summary>
        private IMEClient meClient;

        /// <summary>
        /// The util.
        /// </summary>
        private IUtil util;

        /// <summary>
        /// The personal account type.
        /// </summary>
        private Dictionary<decimal, PersonalAccountType> personalAccountType = new Dictionary<decimal, PersonalAccountType>();

        /// <summary>
        /// The group allowance account type.
        /// </summary>
        private Dictionary<decimal, GroupAllowanceAccountType> groupAllowanceAccountType = new Dictionary<decimal, GroupAllowanceAccountType>();

        /// <summary>
        /// The months abbr name/key value pair.
        /// </summary>
        private Dictionary<string, string> _months = new Dictionary<string, string>();

        /// <summary>
        /// The year abbr name/key value pair.
        /// </summary>
        private Dictionary<string, string> _year = new Dictionary<string, string>();

        /// <summary>
        /// The date selected by the user.
        /// </summary>
        private DateTime selectedDate;

        /// <summary>
        /// The sf calendar.
        /// </summary>
        private CustomCalendarMonthView sfCalendar;

        /// <summary>
        /// The rad calendar.
        /// </summary>
        private RadCalendar radCalendar;

        /// <summary>
        /// Is group allowance.
        /// </summary>
        private bool isGroupAllowance;

        /// <summary>
        /// Is the date changed for personal Leave
        /// </summary>
        private bool isChangedDatePersonal;
        
        /// <summary>
        /// Is the date changed for Group Leave
        /// </summary>
        private bool isChangedDateGroup;

        /// <summary>
        /// is group allowance enabled.
        /// </summary>
        private bool groupAllowanceEnbaled;

        /// <summary>
        /// is personal allowance enabled.
        /// </summary>
        private bool personalAllowanceEnabled;

        /// <summary>
        /// List of Personal account balances.
        /// </summary>
        private List<PersonalAccountBalance> cachedPersonalBalanceList;

        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="LeaveRequestPage"/> 
        /// class.
        /// </summary>
        /// <param name="_personalAccountVisible">
        /// The _personal account visible.
        /// </param>
        /// <param name="_groupAccountVisible">
        /// The _group account visible.
        /// </param>
        public LeaveRequestPage(bool _personalAccountVisible, bool _groupAccountVisible)
        {
            // Builds the XAML controls first; everything below reads or writes named elements such
            // as PersonalLabel, GroupStack and calendar, which exist only after this call.
            this.InitializeComponent();

            this.Title = SYSATIX.APP.ME.Resources.AppResources.leaveRequestPageTitle;
            // Training users see the generic training text put before the title, joined by " - ".
            if (Session.User.IsTrainingUser)
            {
                this.Title = AppResources.genericTrainingText + " - " + this.Title;
            }

            // Kept so that each toggle handler knows whether the other tab's stack is shown and
            // should be painted white when it is deselected.
            this.groupAllowanceEnbaled = _groupAccountVisible;
            this.personalAllowanceEnabled = _personalAccountVisible;

            this.PersonalLabel.Text = AppResources.segmentViewerPagePersonalAccountText;
            this.GroupLabel.Text = AppResources.segmentViewerPageGroupAccountText;

            // Windows and Android get the shared background image; iOS and any other platform get
            // a plain white background.
            if ((Device.OS == TargetPlatform.Windows) || (Device.OS == TargetPlatform.Android))
            {
                this.BackgroundImage = AppConstants.BackgroundImage;
            }
            else
            {
                this.BackgroundColor = Color.White;
            }
                      
            // Both services are resolved once here and reused by the loaders on every fetch.
            this.meClient = DependencyService.Get<IMEClient>();
            this.util = DependencyService.Get<IUtil>();
            this.cachedPersonalBalanceList = new List<PersonalAccountBalance>();
            var now = DateTime.Today;
            // Both flags start raised so that the first call to either loader goes to the server
            // rather than returning the empty cache.
            this.isChangedDatePersonal = true;
            this.isChangedDateGroup = true;
            var current = new DateTime(now.Year, now.Month, 1);

            // Maps each abbreviated month name of the current culture to its month number as text.
            // Empty names are filtered out first (the Gregorian array has a thirteenth, empty
            // entry), and the index after filtering plus one gives 1 to 12, so "Jan" maps to "1"
            // under an English culture. ToDictionary throws if two names in the culture are equal.
            this._months =
                CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedMonthNames.Where(p => !string.IsNullOrEmpty(p)).Select((item, index) => new { Id = index + 1, Name = item }).ToDictionary(
                    x => x.Name, 
                    x => x.Id.ToString());
            // Forty years, each keyed and valued by its own text: for a current year Y the entries
            // run from Y-20 to Y+19.
            this._year =
                Enumerable.Range(now.AddYears(-20).Year, 40).ToList().ToDictionary(x => x.ToString(), x => x.ToString());

            // On iOS and Android the Next item is text only, with a trailing " >"; on other
            // platforms it uses the NextIcon.png image. The two click handlers are otherwise the
            // same.
            if ((Device.OS == TargetPlatform.iOS) || (Device.OS == TargetPlatform.Android))
            {
                this.ToolbarItems.Add(new ToolbarItem(AppResources.genericNextText + " >", null, async () =>
                {
                    // Domain-authenticated users choose between an all-day and a partial-day
                    // request; other users always go to the all-day submit page.
                    if (Session.User.IsAuthenticatedByDomain)
                    {
                        string answer = await DisplayActionSheet(
                                            AppResources.leaveRequestPageTitle,
                                            AppResources.genericCancelText,
                                            null,
                                            AppResources.WFMPageCreateAllDayText,
                                            AppResources.leaveRequestPageCreatePartialDayText);
                        // Cancel or dismissing the sheet returns a value that matches neither
                        // option, so no page opens. The bool passed on is false for partial day
                        // and true for all day, together with the date then held in selectedDate.
                        if (answer == AppResources.leaveRequestPageCreatePartialDayText)
                        {
                            await this.Navigation.PushAsync(new LeaveRequestSubmitPage(this.selectedDate, false));
                        }
                        else if (answer == AppResources.WFMPageCreateAllDayText)
                        {
                            await this.Navigation.PushAsync(new LeaveRequestSubmitPage(this.selectedDate, true));
                        }
                    }
                    else
                    {
                        await this.Navigation.PushAsync(new LeaveRequestSubmitPage(this.selectedDate, true));
                    }
                }));
            }
            else
            {
                // Same flow as the iOS and Android handler above; only the toolbar item differs.
                this.ToolbarItems.Add(new ToolbarItem(AppResources.genericNextText, "NextIcon.png", async () =>
                {
                    if (Session.User.IsAuthenticatedByDomain)
                    {
                        string answer = await DisplayActionSheet(
                                            AppResources.leaveRequestPageTitle,
                                            AppResources.genericCancelText,
                                            null,
                                            AppResources.WFMPageCreateAllDayText,
                                            AppResources.leaveRequestPageCreatePartialDayText);
                        if (answer == AppResources.leaveRequestPageCreatePartialDayText)
                        {
                            await this.Navigation.PushAsync(new LeaveRequestSubmitPage(this.selectedDate, false));
                        }
                        else if (answer == AppResources.WFMPageCreateAllDayText)
                        {
                            await this.Navigation.PushAsync(new LeaveRequestSubmitPage(this.selectedDate, true));
                        }
                    }
                    else
                    {
                        await this.Navigation.PushAsync(new LeaveRequestSubmitPage(this.selectedDate, true));
                    }
                }));
            }

            // Set before the toggles below run, because each toggle loads balances for
            // selectedDate; the first load is therefore for today.
            this.selectedDate = now;
            // Domain users see each stack only if the caller enabled it, and the personal tab is
            // chosen when both are enabled. When neither is enabled, no toggle runs and nothing
            // loads until a date is picked.
            if (Session.User.IsAuthenticatedByDomain)
            {
                this.GroupStack.IsVisible = _groupAccountVisible;
                this.PersonalStack.IsVisible = _personalAccountVisible;
                if (_personalAccountVisible == true)
                {
                    this.btnTogglePersonalAccount(this, null);
                }
                else if (_groupAccountVisible == true)
                {
                    this.btnToggleGroupAllowance(this, null);
                }
            }
            else
            {
                // Other users always start on the personal tab with the group stack hidden,
                // whatever the constructor arguments say.
                this.btnTogglePersonalAccount(this, null);
                this.GroupStack.IsVisible = false;
            }

            // Windows uses CustomCalendarMonthView and other platforms use Telerik's RadCalendar.
            // Both selection handlers follow the same steps, and each calendar is placed into the
            // calendar container.
            if (Device.OS == TargetPlatform.Windows)
            {
                this.sfCalendar = new CustomCalendarMonthView();
                this.sfCalendar.SelectionChanged += (sender, date) =>
                    {
                        // Drops any time of day so that the loaders and the submit page get
                        // midnight of the chosen day.
                        var date1 = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);

                        // Both flags are raised although only the active tab reloads now; the
                        // other tab keeps its flag raised and fetches for the new date when it is
                        // next selected.
                        this.isChangedDatePersonal = true;
                        this.isChangedDateGroup = true;
                        if (this.isGroupAllowance)
                        {
                            this.setGroupAllowanceSnapshots(date1);
                        }
                        else
                        {
                            this.setPersonalAccountBalance(date1);
                        }

                        // The loader gets date1 as its argument, so storing selectedDate after
                        // starting it does not change what the loader fetches.
                        this.selectedDate = date1;
                    };
                this.calendar.Content = this.sfCalendar;
            }
            else
            {
                this.radCalendar = new RadCalendar();
                this.radCalendar.SelectionChanged += (sender, e) =>
            {
                DateTime date;

                // e.NewValue is cast to DateTime. On iOS one hour is added and the value is
                // converted to UTC; on other platforms it is converted to local time. The day is
                // then taken from the converted value.
                if ((Device.OS == TargetPlatform.iOS))
                {
                    date = ((DateTime)e.NewValue).AddHours(1).ToUniversalTime();
                }
                else
                {
                    date = ((DateTime)e.NewValue).ToLocalTime();
                }

                // Because of the conversion above, the year, month and day used here are those of
                // the shifted value, not of e.NewValue itself.
                var date1 = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);

                this.isChangedDatePersonal = true;
                this.isChangedDateGroup = true;
                if (this.isGroupAllowance)
                {
                    this.setGroupAllowanceSnapshots(date1);
                }
                else
                {
                    this.setPersonalAccountBalance(date1);
                }

                this.selectedDate = date1;
            };
                this.calendar.Content = this.radCalendar;
            }
        }

        /// <summary>
        /// Handles the event of when the selected date is changed, and refresh the personal account balance.
        /// </summary>
        /// <param name="date">
        /// The selected date.
        /// </param>
        private async void setPersonalAccountBalance(DateTime date)
        {
            // Starts empty, so any path that neither fetches nor reads the cache binds an empty
            // list.
            List<PersonalAccountBalance> balanceList = new List<PersonalAccountBalance>();

            // An exception anywhere in this block is caught and dropped, and the list keeps what
            // it showed before. If the exception comes before isChangedDatePersonal is lowered,
            // the next call fetches again.
            try
            {
                // Training users never reach the server; they get three sample rows from the else
                // branch below.
                if (!Session.User.IsTrainingUser)
                {
                    // While the flag is lowered, the balances from the last fetch are shown again
                    // with no network call. The flag is lowered only by a completed fetch.
                    if (this.isChangedDatePersonal)
                    {
                        bool available;

                        // Reachability is checked first on every fetch, before any account or
                        // balance call.
                        available = await this.util.WFMHostReachable(Session.User);

                        if (available == true)
                        {
                            string accountList = string.Empty;
                            // Domain users fetch their account types through the WFO call with
                            // their credentials; other users look them up by database ID only.
                            // Either way the dictionary is replaced, keyed by account id.
                            if (Session.User.IsAuthenticatedByDomain)
                            {
                                // Each server call has its own loading dialog, which closes when
                                // the using block disposes it after the awaited call returns.
                                using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                                {
                                    this.personalAccountType = await this.meClient.GetWFOPersonalAccounts(
                                                                   Session.User.DatabaseID,
                                                                   Session.User.userName,
                                                                   Session.User.password,
                                                                   Session.User.isEncrypted);
                                }
                            }
                            else
                            {
                                using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                                {
                                    this.personalAccountType = await this.meClient.PersonalAccountLookup(Session.User.DatabaseID);
                                }
                            }

                            // Joins the account ids with commas: keys 3 and 7 give ",3,7", and the
                            // leading comma is then removed to give "3,7". With no accounts the
                            // string stays empty.
                            foreach (decimal key in this.personalAccountType.Keys)
                            {
                                accountList = accountList + "," + key;
                            }

                            if (accountList.StartsWith(","))
                            {
                                accountList = accountList.Substring(1);
                            }

                            // The balance call takes the date, the comma list and the account type
                            // dictionary; domain users also pass their credentials, and other
                            // users pass their employee ID.
                            if (Session.User.IsAuthenticatedByDomain)
                            {
                                using (
                                    UserDialogs.Instance.Loading(
                                        AppConstants.GenericLoadingMsg))
                                {
                                    balanceList =
                                        await meClient.GetWFOPersonalAccountBalances(Session.User.DatabaseID, Session.User.userName, Session.User.password, date,
                                            accountList, this.personalAccountType, Session.User.isEncrypted);
                                }
                            }
                            else
                            {
                                using (
                                    UserDialogs.Instance.Loading(
                                        AppConstants.GenericLoadingMsg))
                                {
                                    balanceList =
                                        await
                                        meClient.AllPersonalAccountBalanceLookup(Session.User.DatabaseID, Session.User.EmpId, date, accountList, this.personalAccountType);
                                }
                            }

                            // Only a completed server fetch replaces the cache and lowers the
                            // flag. When the host cannot be reached, an alert is shown, an empty
                            // list is bound and the next call fetches again.
                            this.cachedPersonalBalanceList = balanceList;
                            this.isChangedDatePersonal = false;

                        }
                        else
                        {
                            await this.DisplayAlert(AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);
                        }
                    }
                    else
                    {
                        // Reached when no date change has happened since the last completed fetch,
                        // so the balances bound last time are shown again.
                        balanceList = this.cachedPersonalBalanceList;
                    }
                }
                else
                {
                    // A new Random on each call gives fresh sample values: annual 550 to 599, sick
                    // 470 to 519 and study 310 to 339, each dated with the selected day.
                    Random rand = new Random();
                    balanceList.Add(
                        new PersonalAccountBalance(0, "Annual Leave", "Annual Leave 7.5 Max", date, rand.Next(550, 600)));
                    balanceList.Add(new PersonalAccountBalance(0, "Sick Leave", "Sick Leave 7.5 Max", date, rand.Next(470, 520)));
                    balanceList.Add(new PersonalAccountBalance(0, "Study Leave", "Study Leave", date, rand.Next(310, 340)));
                }

                // Binding replaces the list's items with the fetched, cached or sample list;
                // grouping is turned off so the rows show as one flat list.
                using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                {

                    this.lviewBalances.ItemsSource = balanceList;
                    this.lviewBalances.IsGroupingEnabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles the event of when the user taps on the item.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        private void balanceTapped(object sender, EventArgs args)
        {
            ((ListView)sender).SelectedItem = null;
        }

        /// <summary>
        /// Handles the event of when the date is changed, and refresh the group summary.
        /// </summary>
        /// <param name="date">
        /// The selected date.
        /// </param>
        private async void setGroupAllowanceSnapshots(DateTime date)
        {
            var balanceList = new List<PersonalAccountBalance>();
            var groupSummaryDate = new List<GroupAllowanceSnapshot>();
            // Exceptions are caught and dropped as in the personal loader. The group list then
            // keeps its earlier items, and the flag stays raised if it was not yet lowered.
            try
            {
                if (!Session.User.IsTrainingUser)
                {
                    // There is no cache to rebind here: when the flag is lowered, nothing happens
                    // and the list keeps the items already bound. When the host cannot be reached,
                    // no alert is shown, nothing is bound and the flag stays raised.
                    if (this.isChangedDateGroup)
                    {
                        bool available;
                        available = await this.util.WFMHostReachable(Session.User);
                        // Built fresh on each fetch; every entry is a GroupBalance that holds a
                        // single balance row.
                        var groupBalanceList = new ObservableCollection<GroupBalance>();

                        if (available == true)
                        {
                            var accountList = string.Empty;
                            var groupAllownceName = string.Empty;

                            // One loading dialog covers the account lookup, every snapshot request
                            // and the binding.
                            using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                            {
                                this.groupAllowanceAccountType = await this.meClient.GetWFOGroupAllowanceAccounts(
                                                                 Session.User.DatabaseID,
                                                                 Session.User.userName,
                                                                 Session.User.password,
                                                                 Session.User.isEncrypted);
                                // Each account is queried on its own: accountList holds just that
                                // account's key as text, and the snapshot request covers the
                                // single day from date to date.
                                foreach (var groupAllowance in this.groupAllowanceAccountType)
                                {
                                    accountList = string.Empty + groupAllowance.Key;
                                    groupAllownceName = groupAllowance.Value.code;
                                    groupSummaryDate =
                                        await
                                        meClient.PostWFOGroupAllowanceSnapshot(Session.User.DatabaseID, Session.User.userName, Session.User.password, accountList, date,
                                            date, Session.User.isEncrypted);

                                    if (groupSummaryDate != null)
                                    {
                                        // foreach takes its enumerator from the list as it was
                                        // when the loop began, so reassigning groupSummaryDate
                                        // inside the loop does not change which snapshots are
                                        // walked.
                                        foreach (var groupAllowanceSnapshot in groupSummaryDate)
                                        {
                                            // A failure on one snapshot skips only that row, and
                                            // the loop goes on with the next snapshot.
                                            try
                                            {
                                                accountList = string.Empty + groupAllowance.Key;
                                                groupAllownceName = groupAllowance.Value.code;
                                                // The same account's snapshots are requested again
                                                // for each snapshot. A non-null reply lets the row
                                                // be added, but the row's time stamp and balance
                                                // come from groupAllowanceSnapshot of the outer
                                                // walk.
                                                groupSummaryDate =
                                                    await
                                                    meClient.PostWFOGroupAllowanceSnapshot(Session.User.DatabaseID, Session.User.userName, Session.User.password, accountList, date, date, Session.User.isEncrypted);

                                                if (groupSummaryDate != null)
                                                {
                                                    // For example, an account with key 12 and code "AL"
                                                    // whose snapshot has balance 40 gives one
                                                    // GroupBalance holding a row built from 12, "AL", an
                                                    // empty string, the snapshot's update time and 40.0.
                                                    var groupBalance = new GroupBalance();
                                                    groupBalance.Add(
                                                        new PersonalAccountBalance(
                                                            groupAllowance.Key, 
                                                            groupAllownceName, 
                                                            string.Empty, 
                                                            groupAllowanceSnapshot.updatedTimeStamp, 
                                                            (double)groupAllowanceSnapshot.balance));
                                                    groupBalanceList.Add(groupBalance);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                }

                                // Bound only after every account has been walked. Lowering the
                                // flag lets a later switch back to this tab skip the server until
                                // the date changes.
                                this.lviewGroupBalances.ItemsSource = groupBalanceList;
                                this.isChangedDateGroup = false;
                            }
                        }
                    }
                }
                else
                {
                    // Training users get two sample groups of three rows each. Since the flag is
                    // not checked on this path, the random values are made again on every call.
                    using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                    {
                        Random rand = new Random();
                        var groupBalanceList = new ObservableCollection<GroupBalance>();
                        var groupBalance = new GroupBalance();
                        groupBalanceList.Add(groupBalance);
                        var groupBalance2 = new GroupBalance();
                        groupBalanceList.Add(groupBalance2);

                        balanceList.Add(
                            new PersonalAccountBalance(0, "Group Allowance", "Annual Leave 7.5 Max", date, rand.Next(550, 600)));
                        balanceList.Add(
                            new PersonalAccountBalance(0, "Sick Leave", "Sick Leave 7.5 Max", date, rand.Next(470, 520)));
                        balanceList.Add(new PersonalAccountBalance(0, "Study Leave", "Study Leave", date, rand.Next(310, 340)));
                        groupBalance.Add(
                            new PersonalAccountBalance(0, "Service Dest1", "Annual Leave 7.5 Max", date, rand.Next(550, 600)));
                        groupBalance.Add(
                            new PersonalAccountBalance(0, "Service Dest2", "Annual Leave 7.5 Max", date, rand.Next(470, 520)));
                        groupBalance.Add(
                            new PersonalAccountBalance(0, "Service Dest3", "Annual Leave 7.5 Max", date, rand.Next(310, 340)));
                        groupBalance2.Add(
                            new PersonalAccountBalance(0, "Service Dest1", "Annual Leave 7.5 Max", date, rand.Next(550, 600)));
                        // This row draws from the wider range 310 to 599.
                        groupBalance2.Add(
                            new PersonalAccountBalance(0, "Service Dest2", "Annual Leave 7.5 Max", date, rand.Next(310, 600)));
                        groupBalance2.Add(
                            new PersonalAccountBalance(0, "Service Dest3", "Annual Leave 7.5 Max", date, rand.Next(470, 520)));

                        this.lviewGroupBalances.ItemsSource = groupBalanceList;
                        this.isChangedDateGroup = false;
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles the event of when the selected item is changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        private async void balanceItemSelected(object sender, SelectedItemChangedEventArgs args)
        {
            // The selected item is null when balanceTapped clears the selection; no page opens then.
            var actTyp = args.SelectedItem as PersonalAccountBalance;
            if (actTyp == null)
            {
                return;
            }

            // The selected row object itself is handed to the next page.
            await this.Navigation.PushAsync(new LeaveRequestGroupAllowancePage(actTyp));
        }

        /// <summary>
        /// Handles the toggle button, when the personal account is selected.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        private void btnTogglePersonalAccount(object sender, EventArgs args)
        {
            // The flag set here decides which loader a calendar selection calls. The personal list
            // is shown, and rlayout, which the group toggle shows, is hidden.
            this.isGroupAllowance = false;
            this.lviewBalances.IsVisible = true;
            this.rlayout.IsVisible = false;            

            // On iOS the selected label takes the highlight color RGB(85, 165, 206) and the other
            // label turns silver; on other platforms the selected label is white and the other
            // takes that highlight color.
            if (Device.OS == TargetPlatform.iOS)
            {
                this.PersonalLabel.TextColor = Color.FromRgb(85, 165, 206);
                this.GroupLabel.TextColor = Color.Silver;
            }
            else
            {
                this.PersonalLabel.TextColor = Color.White;
                this.GroupLabel.TextColor = Color.FromRgb(85, 165, 206);
            }          

            // The selected tab's stack becomes transparent so that it stands apart from the white,
            // deselected one.
            this.PersonalStack.BackgroundColor = Color.Transparent;
            this.PersonalStackContainer.BackgroundColor = Color.Transparent;

			// The deselected group stack is painted white only when the group account is enabled;
			// otherwise its colors are left as they are.
			if (this.groupAllowanceEnbaled == true)
            {
                this.GroupStack.BackgroundColor = Color.White;
                this.GroupStackContainer.BackgroundColor = Color.White;
            }

            // Always calls the loader, which rebinds cached balances when the date has not changed
            // since the last completed fetch.
            this.setPersonalAccountBalance(this.selectedDate);
        }

        /// <summary>
        /// Handles the toggle button, when the group allowance is selected.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        private void btnToggleGroupAllowance(object sender, EventArgs args)
        {
            // Mirrors the personal toggle: calendar selections now reload group snapshots, and the
            // group layout replaces the personal list.
            this.isGroupAllowance = true;
            this.lviewBalances.IsVisible = false;
            this.rlayout.IsVisible = true;

            // Same color scheme as the personal toggle, with the roles of the two labels swapped.
            if (Device.OS == TargetPlatform.iOS)
            {
                this.GroupLabel.TextColor = Color.FromRgb(85, 165, 206);
                this.PersonalLabel.TextColor = Color.Silver;
            }
            else
            {
                this.GroupLabel.TextColor = Color.White;
                this.PersonalLabel.TextColor = Color.FromRgb(85, 165, 206);
            }           

			// The deselected personal stack is painted white only when the personal account is
			// enabled.
			if (this.personalAllowanceEnabled == true)
            {
                this.PersonalStack.BackgroundColor = Color.White;
                this.PersonalStackContainer.BackgroundColor = Color.White;
            }

            this.GroupStack.BackgroundColor = Color.Transparent;
            this.GroupStackContainer.BackgroundColor = Color.Transparent;
            // The group loader does nothing while its flag is lowered, so switching back without a
            // date change leaves the group list as last bound.
            this.setGroupAllowanceSnapshots(this.selectedDate);
        }
    }
}
