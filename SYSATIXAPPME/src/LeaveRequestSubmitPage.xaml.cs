/*
 * Builds and submits a leave request form. The constructor creates pickers for leave type, segment
 * type, start and end date, start and end time, nominal date and a memo. It places a subset of
 * them depending on the platform, whether the user signed in through a domain, and whether the
 * request is all-day, then fills them. Leave types come from a fixed training list or from a
 * server lookup that runs without being awaited. On submit, btnSubmit_OnClick checks the dates and
 * leave type, then takes one of three paths: it simulates the call for training users; for domain
 * users it sends either a general update for the date range or a detailed update built per day by
 * resolveDateTime; for other users it sends a general add request. The picker dictionaries and
 * leaveCatCodeList are shared between the loaders and the submit handler, and each loader fills
 * them with Dictionary.Add, so each is meant to run only once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using SYSATIX.APP.ME.Model;
using SYSATIX.APP.ME.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SYSATIX.APP.ME
{
	public partial class LeaveRequestSubmitPage : ContentPage
    {
        /// <summary>
        /// Service client resolved through DependencyService in the constructor; it is used both
        /// for the leave-type lookups and for every submit call.
        /// </summary>
        private IMEClient meClient;

        /// <summary>
        /// Leave codes keyed by segmentCodeSk. For domain users the dictionary returned by
        /// PostWFOSegmentCodeLookup replaces this one; for other users parseSegmentCategoryResult
        /// fills it. getLeaveCatAndPersAcct then turns it into leaveTypes.
        /// </summary>
        private Dictionary<decimal, SegmentCode> leaveCatCodeList = new Dictionary<decimal, SegmentCode>();

        /// <summary>
        /// Helper resolved through DependencyService; only WFMHostReachable is called on it, before
        /// each server call.
        /// </summary>
        private IUtil util;

        /// <summary>
        /// Day the page was opened for; it seeds both date pickers and, for partial days, both time
        /// pickers.
        /// </summary>
        private DateTime SelectedDate;

        /// <summary>
        /// Picker entries as display text to value. For server-loaded codes the value is
        /// segmentCodeSk written with the invariant culture, which submit turns back into a number
        /// with Convert.ToDecimal. Training entries all carry "Leave", and Windows padding entries
        /// carry an empty string.
        /// </summary>
        private Dictionary<string, string> leaveTypes = new Dictionary<string, string>();
        /// <summary>
        /// Holds the single full-day or partial-day entry added by getSegmentTypes; its value
        /// decides which update call submit makes for domain users.
        /// </summary>
        private Dictionary<string, string> segmentTypes = new Dictionary<string, string>();
        /// <summary>
        /// Display text to one of the five keys that resolveDateTime switches on.
        /// </summary>
        private Dictionary<string, string> nominalDateTypes = new Dictionary<string, string>();

        private CustomStringPickerView pickerSegmentType;
        private CustomStringPickerView pickerLeaveType;
        private CustomStringPickerView pickerNominalDateType;

        private CustomDatePickerView pickerStartDate;
        private CustomDatePickerView pickerEndDate;

        private CustomTimePickerView pickerStartTime;
        private CustomTimePickerView pickerEndTime;

        private Editor txtMemo;

        /// <summary>
        /// On iOS this holds the whole form; on other platforms it holds only the submit button.
        /// </summary>
        private TableView tableView;

        /// <summary>
        /// When true, the time and nominal date pickers are neither placed nor filled, and the
        /// segment type list gets the full-day entry.
        /// </summary>
        private bool IsAllDay;
        private DateTime EndDate;

        public LeaveRequestSubmitPage (DateTime selectedDate, bool isAllDay)
        {
            InitializeComponent ();

            Title = AppResources.leaveRequestPageTitle;

            // Training users see the training text, a dash, then the normal page title.
            if (Session.User.IsTrainingUser) {
                Title = AppResources.genericTrainingText + " - " + Title;

            }

            meClient = DependencyService.Get<IMEClient>();
            util = DependencyService.Get<IUtil>();

            SelectedDate = selectedDate;
            IsAllDay = isAllDay;

            // Every picker is created whatever the layout, so the fields are never null even where
            // a picker is not placed on screen or never filled.
            pickerLeaveType = new CustomStringPickerView();
            pickerSegmentType = new CustomStringPickerView();
            pickerNominalDateType = new CustomStringPickerView();

            pickerStartDate = new CustomDatePickerView();
            pickerEndDate = new CustomDatePickerView();

            pickerStartTime = new CustomTimePickerView();
            pickerEndTime = new CustomTimePickerView();

            txtMemo = new Editor();

            pickerLeaveType.Title = AppResources.leaveRequestSubmitPageLeavepckrLeaveTypeText;
            pickerSegmentType.Title = AppResources.leaveRequestSubmitPageLeavepckrSegmentTypeText;
            pickerNominalDateType.Title = AppResources.leaveRequestSubmitPageNomDateText;

            pickerStartDate.Title = AppResources.leaveRequestSubmitPageStartDateText;
            pickerEndDate.Title = AppResources.leaveRequestSubmitPageStopDateText;

            pickerStartTime.Title = AppResources.leaveRequestSubmitPageStartTimeText;
            pickerEndTime.Title = AppResources.leaveRequestSubmitPageStopTimeText;

            txtMemo.Keyboard = Keyboard.Text;
            txtMemo.HeightRequest = 50;

            // Add in Submit Button to the Form
            Button btnSubmit = new Button { Text = AppResources.genericSubmitText };
            // The button is wired once here; every check and server call happens in
            // btnSubmit_OnClick.
            btnSubmit.Clicked += btnSubmit_OnClick;

            // iOS builds the whole form from TableView sections. Other platforms stack the pickers
            // in StackLayouts and use a TableView only for the button. In both cases what is
            // placed depends on domain sign-in and IsAllDay, and it has to match what the loaders
            // below fill and what submit reads.
            if (Device.OS == TargetPlatform.iOS)
            {
                // Place Widgets in same place on UI but with different layout

                if (Session.User.IsAuthenticatedByDomain)
                {
                    // All-day domain form: leave type, segment type, dates and memo, with no time
                    // or nominal date pickers.
                    if (IsAllDay)
                    {
                        // Layout containing the Widgets using a TableView, can work with StackLayouts
                        this.tableView = new TableView
                        {
                            Intent = TableIntent.Form,
                            HasUnevenRows = true,
                            Root = new TableRoot
                            {
                                new TableSection()
                                {
                                    new ViewCell{View = pickerLeaveType},
                                },
                                new TableSection()
                                {
                                    new ViewCell{View = pickerSegmentType},
                                },
                                new TableSection()
                                {
                                    new ViewCell{View = pickerStartDate},
                                    new ViewCell{View = pickerEndDate},
                                },
                                new TableSection(AppResources.leaveRequestSubmitPageMemoText)
                                {
                                    new ViewCell{View = txtMemo},
                                },
                                new TableSection()
                                {
                                    new ViewCell{View = btnSubmit},
                                },
                            }
                        };
                    }
                    else
                    {
                        // Layout containing the Widgets using a TableView, can work with StackLayouts
                        this.tableView = new TableView
                        {
                            Intent = TableIntent.Form,
                            HasUnevenRows = true,
                            Root = new TableRoot
                            {
                                new TableSection()
                                {
                                    // The partial-day domain form adds a section with start time,
                                    // stop time and the nominal date picker.
                                    new ViewCell{View = pickerLeaveType},
                                },
                                new TableSection()
                                {
                                    new ViewCell{View = pickerSegmentType},
                                },
                                new TableSection()
                                {
                                    new ViewCell{View = pickerStartDate},
                                    new ViewCell{View = pickerEndDate},
                                },
                                new TableSection()
                                {
                                    new ViewCell{View = pickerStartTime},
                                    new ViewCell{View = pickerEndTime},
                                    new ViewCell{View = pickerNominalDateType},
                                },
                                new TableSection(AppResources.leaveRequestSubmitPageMemoText)
                                {
                                    new ViewCell{View = txtMemo},
                                },
                                new TableSection()
                                {
                                    new ViewCell{View = btnSubmit},
                                },
                            }
                        };
                    }
                    // Set once for both domain branches; the username branch sets Content itself.
                    this.Content = tableView;
                }

                else
                {
                    // Using Employee Username
                    // Layout containing the Widgets using a TableView, can work with StackLayouts
                    this.tableView = new TableView
                    {
                        Intent = TableIntent.Form,
                        HasUnevenRows = true,
                        Root = new TableRoot
                        {
                            new TableSection()
                            {
                                // Username sign-in shows only leave type, dates and memo, because
                                // that submit path sends a general add request with no segment
                                // type, times or nominal date.
                                new ViewCell{View = pickerLeaveType},
                            },
                            new TableSection()
                            {
                                new ViewCell{View = pickerStartDate},
                                new ViewCell{View = pickerEndDate},
                            },
                            new TableSection(AppResources.leaveRequestSubmitPageMemoText)
                            {
                                new ViewCell{View = txtMemo},
                            },
                            new TableSection()
                            {
                                new ViewCell{View = btnSubmit},
                            },
                        }
                    };

                    this.Content = tableView;

                }

            }

            else
            {
                // For other platforms
                // StackLayouts and Labels are used as the layout

                if (Session.User.IsAuthenticatedByDomain)
                {
                    // Stack Layout is treated as the base Layout
                    StackLayout mainLayout = new StackLayout();

                    // pickerLayout1 holds the type pickers; pickerLayout2 holds the dates, the
                    // optional times and the memo.
                    StackLayout pickerLayout1 = new StackLayout();
                    StackLayout pickerLayout2 = new StackLayout();

                    // Empty labels with no text add blank rows above the pickers, and another one
                    // follows the type pickers.
                    mainLayout.Children.Add(new Label());
                    mainLayout.Children.Add(new Label());
                    pickerLayout1.Children.Add(pickerLeaveType);
                    pickerLayout1.Children.Add(pickerSegmentType);
                    mainLayout.Children.Add(pickerLayout1);
                    mainLayout.Children.Add(new Label());

                    pickerLayout2.Orientation = StackOrientation.Vertical;
                    pickerLayout2.Children.Add(pickerStartDate);
                    pickerLayout2.Children.Add(pickerEndDate);
                    // Time and nominal date pickers are added only for partial days, as in the iOS
                    // branch.
                    if (!IsAllDay)
                    {
                        pickerLayout2.Children.Add(pickerStartTime);
                        pickerLayout2.Children.Add(pickerEndTime);
                        pickerLayout2.Children.Add(pickerNominalDateType);
                    }
                    // Here the memo caption is a small accent-coloured label, where iOS uses the
                    // table section title.
                    pickerLayout2.Children.Add(new StackLayout{Children = {new Label{Text = AppResources.leaveRequestSubmitPageMemoText, FontSize=10, TextColor=Color.Accent}}});
                    pickerLayout2.Children.Add(txtMemo);
                    mainLayout.Children.Add(pickerLayout2);

                    // In this branch the TableView carries only the submit button and is added as
                    // the last child of the stack.
                    this.tableView = new TableView
                    {
                        Intent = TableIntent.Form,
                        HasUnevenRows = true,
                        Root = new TableRoot
                        {
                            new TableSection(){ new ViewCell{View = btnSubmit}}
                        }
                    };

                    mainLayout.Children.Add(tableView);

                    this.Content = mainLayout;
                }
                else
                {
                    // Stack Layout is treated as the base Layout
                    StackLayout mainLayout = new StackLayout();

                    // Same stack as the domain branch, minus the segment type, time and nominal
                    // date pickers.
                    StackLayout pickerLayout1 = new StackLayout();
                    StackLayout pickerLayout2 = new StackLayout();

                    mainLayout.Children.Add(new Label());
                    mainLayout.Children.Add(new Label());
                    pickerLayout1.Children.Add(pickerLeaveType);
                    mainLayout.Children.Add(pickerLayout1);
                    mainLayout.Children.Add(new Label());

                    pickerLayout2.Orientation = StackOrientation.Vertical;
                    pickerLayout2.Children.Add(pickerStartDate);
                    pickerLayout2.Children.Add(pickerEndDate);
                    pickerLayout2.Children.Add(new StackLayout{Children = {new Label{Text = AppResources.leaveRequestSubmitPageMemoText, FontSize=10, TextColor=Color.Accent}}});
                    pickerLayout2.Children.Add(txtMemo);
                    mainLayout.Children.Add(pickerLayout2);

                    this.tableView = new TableView
                    {
                        Intent = TableIntent.Form,
                        HasUnevenRows = true,
                        Root = new TableRoot
                        {
                            new TableSection(){ new ViewCell{View = btnSubmit}}
                        }
                    };

                    mainLayout.Children.Add(tableView);

                    this.Content = mainLayout;
                }
            }

            // Get Today's Leave Balance and Segment Type
            // Do this first
            getLeaveCatAndPersAcct();

            // initialise all Pickers with relevant contents
            pickerStartDate.InitializePicker(SelectedDate);
            // The leave-type load started just above is async void and is not awaited, so the
            // constructor carries on while it waits for the server. Both date pickers start on
            // SelectedDate.
            pickerEndDate.InitializePicker(SelectedDate);

            // The segment type picker is filled only for domain users. The nominal date and time
            // pickers are filled only for domain users on partial days, matching where the layouts
            // place them.
            if (Session.User.IsAuthenticatedByDomain)
            {
                getSegmentTypes();

                if (!IsAllDay)
                {
                    getNominalDateTypes();

                    pickerStartTime.InitializePicker(SelectedDate);

                    pickerEndTime.InitializePicker(SelectedDate);
                }
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        /// <summary>
        /// Two checks run first, in this order, and each stops the handler with an alert: an end
        /// date before the start date, then a missing leave type value. Only after both does the
        /// handler branch on training, domain and username users.
        /// </summary>
        private async void btnSubmit_OnClick(object sender, EventArgs e)
        {
            // Compares the full DateTime values from the two pickers; equal values pass, so a
            // single-day request is allowed.
            if (pickerStartDate.SelectedValue > pickerEndDate.SelectedValue)
            {
                await DisplayAlert(AppConstants.InvalidRequestDatesTitle, AppConstants.InvalidRequestDatesMsg, AppConstants.GenericOkButtonTitle);
                return;
            }

            // No leave type (the list has not loaded) or a blank padding entry has no code to send.
            if (string.IsNullOrEmpty(pickerLeaveType.SelectedValue))
            {
                // The invalid input text is the alert title, with an empty message.
                await DisplayAlert(AppConstants.InvalidInputMsg, string.Empty, AppConstants.GenericOkButtonTitle);
                return;
            }

            // Training User Call
            if (Session.User.IsTrainingUser)
            {
                // Pause for a while to simulate a webservice call, don't do anything else
                using (UserDialogs.Instance.Loading(AppConstants.GenericSubmittingMsg))
                {
                    // Training users wait 1500 ms under the loading dialog and then see the normal
                    // success alert; nothing is sent.
                    await Task.Delay(1500);
                }
                await DisplayAlert(AppConstants.GenericSubmittedTitle, AppConstants.GenericSubmittedMsg, AppConstants.GenericOkButtonTitle);

                // After success, Windows pops just this page, while other platforms return to the
                // root page with animation.
                if (Device.OS == TargetPlatform.Windows)
                {
                    await Navigation.PopAsync();
                }
                else
                {
                    await Navigation.PopToRootAsync(true);
                }
            }
            else
            {
                if (Session.User.IsAuthenticatedByDomain)
                {
                    // Reachability is checked before the loading dialog opens; if the host is
                    // down, the offline alert is shown and no request is made.
                    bool isReachable = await util.WFMHostReachable(Session.User);
                    if (isReachable)
                    {
                        string result;
                        using (UserDialogs.Instance.Loading(AppConstants.GenericSubmittingMsg))
                        {
                            // getSegmentTypes stores "General Segment" only for all-day requests,
                            // so an all-day request sends the whole date range in one call and the
                            // time pickers are not read.
                            if (pickerSegmentType.SelectedValue == "General Segment")
                            {
                                result = await meClient.GetWFOScheduleGeneralSegmentUpdate(Session.User.DatabaseID,
                                                                                                   Session.User.userName, 
                                                                                                   Session.User.password, 
                                                                                                   Session.User.EmpSK, 
                                                                                                   pickerStartDate.SelectedValue, 
                                                                                                   pickerEndDate.SelectedValue, 
                                                                                                   Convert.ToDecimal(pickerLeaveType.SelectedValue), 
                                                                                                   txtMemo.Text, 
                                                                                                   Session.User.isEncrypted);
                            }
                            else
                            {
                                // Partial days are sent as one start and end pair per day, built
                                // from the time pickers and the nominal date choice.
                                List<WFODateTime> dateList = resolveDateTime(pickerStartDate.SelectedValue, pickerEndDate.SelectedValue, pickerStartTime.SelectedValue, pickerEndTime.SelectedValue, pickerNominalDateType.SelectedValue);

                                result = await meClient.GetWFOScheduleDetailedSegmentListUpdate(Session.User.DatabaseID, 
                                                                                                  Session.User.userName, 
                                                                                                  Session.User.password, 
                                                                                                  Session.User.EmpSK, 
                                                                                                  dateList, 
                                                                                                  Convert.ToDecimal(pickerLeaveType.SelectedValue), 
                                                                                                  txtMemo.Text, 
                                                                                                  Session.User.isEncrypted);
                            }
                        }
                        // No reply (the client returns an empty string when the call fails) or a
                        // reply containing "Error" anywhere counts as a failure, and its text
                        // becomes the alert message. The loading dialog is already disposed here,
                        // so it does not cover the alert.
                        if (string.IsNullOrEmpty(result) || result.Contains("Error"))
                        {
                            await DisplayAlert(AppConstants.GenericRequestFailedMsg, result, AppConstants.GenericOkButtonTitle);
                        }
                        else
                        {
                            // Success is shown only after the loading dialog has closed, followed
                            // by the same navigation as the training path.
                            await DisplayAlert(AppConstants.GenericSubmittedTitle, AppConstants.GenericSubmittedMsg, AppConstants.GenericOkButtonTitle);

                            if (Device.OS == TargetPlatform.Windows)
                            {
                                await Navigation.PopAsync();
                            }
                            else
                            {
                                await Navigation.PopToRootAsync(true);
                            }
                        }
                    }
                    else
                    {
                        await DisplayAlert(AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);
                    }
                }
                else
                {
                    // Username sign-in runs the same reachability check, but sends a single
                    // general add request without user name, password or encryption flag.
                    bool isReachable = await util.WFMHostReachable(Session.User);
                    if (isReachable)
                    {
                        string result;
                        using (UserDialogs.Instance.Loading(AppConstants.GenericSubmittingMsg))
                        {
                            result = await meClient.ScheduleGeneralSegmentAddRequest(Session.User.DatabaseID, 
                                                                                    Session.User.EmpSK, 
                                                                                    pickerStartDate.SelectedValue,
                                                                                    pickerEndDate.SelectedValue, 
                                                                                    Convert.ToDecimal(pickerLeaveType.SelectedValue), 
                                                                                    txtMemo.Text);
                        }

                        if (string.IsNullOrEmpty(result) || result.Contains("Error"))
                        {
                            // Unlike the domain path, the server reply is not shown; the generic
                            // failure text is used as both title and message.
                            await DisplayAlert(AppConstants.GenericRequestFailedMsg, AppConstants.GenericRequestFailedMsg, AppConstants.GenericOkButtonTitle);
                        }
                        else
                        {
                            await DisplayAlert(AppConstants.GenericSubmittedTitle, AppConstants.GenericSubmittedMsg, AppConstants.GenericOkButtonTitle);

                            if (Device.OS == TargetPlatform.Windows)
                            {
                                await Navigation.PopAsync();
                            }
                            else
                            {
                                await Navigation.PopToRootAsync(true);
                            }
                        }
                    }
                    else
                    {
                        await DisplayAlert(AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);
                    }
                }
            }
        }

        /// <summary>
        /// Declared async void and started from the constructor without await, so it finishes after
        /// the page is built, and exceptions after its first await do not reach the caller. It
        /// fills leaveTypes and initializes the leave type picker. When the host is unreachable,
        /// the offline alert is shown and the picker is never initialized.
        /// </summary>
        public async void getLeaveCatAndPersAcct()
        {
            List<SegmentCategory> ListSegmentsCategory = new List<SegmentCategory>();

            // Training User Call
            if (Session.User.IsTrainingUser)
            {
                // Training users get eight fixed names, each with the value "Leave", and no server
                // call is made. Submit returns on its training path before any value is converted
                // to a number.
                leaveTypes.Add("Annual Leave", "Leave");
                leaveTypes.Add("Carer's Leave", "Leave");
                leaveTypes.Add("Other Leave", "Leave");
                leaveTypes.Add("Paid Bereavement", "Leave");
                leaveTypes.Add("Parental Leave", "Leave");
                leaveTypes.Add("Sick Leave", "Leave");
                leaveTypes.Add("Study Leave", "Leave");
                leaveTypes.Add("Unpaid Leave", "Leave");
                pickerLeaveType.InitializePicker(leaveTypes, 0);
            }
                
            else
            {
                // Unlike the submit handler, failure here uses the UserDialogs alert, not the
                // page's DisplayAlert.
                bool isReachable = await util.WFMHostReachable(Session.User);
                if (isReachable)
                {
                    using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                    {
                        if (Session.User.IsAuthenticatedByDomain)
                        {
                            // The lookup result replaces leaveCatCodeList outright, so nothing
                            // from the constructor's empty dictionary remains.
                            leaveCatCodeList = await meClient.PostWFOSegmentCodeLookup(Session.User.DatabaseID, 
                                                                                       Session.User.userName, 
                                                                                       Session.User.password, 
                                                                                       string.Empty, 
                                                                                       Session.User.isEncrypted);
                        }
                        else
                        {
                            // Other users receive categories, which parseSegmentCategoryResult
                            // flattens into leaveCatCodeList before the shared loop below.
                            ListSegmentsCategory = await meClient.SegmentLeaveCategoryLookup(Session.User.DatabaseID);
                            parseSegmentCategoryResult(ListSegmentsCategory);
                        }

                        // Each code becomes an entry keyed by its code text. Dictionary.Add throws
                        // if two codes share the same text, and so would a second run of this
                        // method, since leaveTypes is never cleared.
                        foreach (SegmentCode Seg in leaveCatCodeList.Values)
                        {
                            leaveTypes.Add(Seg.code, Seg.segmentCodeSk.ToString(CultureInfo.InvariantCulture));
                        }

                        // On Windows, when there are fewer than six codes, blank entries are added
                        // up to six. Each key is one space longer than the last so the keys stay
                        // unique. Example: with three codes, i runs 3, 4, 5 and adds keys of two,
                        // three and four spaces. Each has an empty value, which the submit check
                        // rejects.
                        if (Device.OS == TargetPlatform.Windows && leaveCatCodeList.Values.Count < 6)
                        {
                            string heightAdjust = " ";
                            for (int i = leaveCatCodeList.Values.Count; i < 6; i++)
                            {
                                heightAdjust += " ";
                                leaveTypes.Add(heightAdjust, "");
                            }
                        }

                        pickerLeaveType.InitializePicker(leaveTypes, 0);
                    }
                }
                else
                {
                    UserDialogs.Instance.Alert(AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);
                }
            }
        }

        /// <summary>
        /// Adds exactly one entry: partial day mapped to "Detailed Segment" when not all-day, or
        /// full day mapped to "General Segment" otherwise. Although marked async, it contains no
        /// await and runs to completion synchronously.
        /// </summary>
        public async void getSegmentTypes()
        {
            if (!IsAllDay)
            {
                segmentTypes.Add(AppResources.leaveRequestSubmitPagePartialDayText, "Detailed Segment");
            }
            else
            {
                segmentTypes.Add(AppResources.leaveRequestSubmitPageFullDayText, "General Segment");
            }
            
            pickerSegmentType.InitializePicker(segmentTypes, 0);
        }

        /// <summary>
        /// Five choices for which day the start time falls on relative to the nominal date, keyed
        /// by the strings resolveDateTime matches. "sameDay" has no case of its own there and takes
        /// the default.
        /// </summary>
        public async void getNominalDateTypes()
        {
            nominalDateTypes.Add(AppResources.leaveRequestSubmitPageSameDayText, "sameDay");
            nominalDateTypes.Add(AppResources.leaveRequestSubmitPageDayBeforeText, "dayBefore");
            nominalDateTypes.Add(AppResources.leaveRequestSubmitPageDayAfterText, "dayAfter");
            nominalDateTypes.Add(AppResources.leaveRequestSubmitPage2DayBeforeText, "twoDaysBefore");
            nominalDateTypes.Add(AppResources.leaveRequestSubmitPage2DayAfterText, "twoDaysAfter");

            pickerNominalDateType.InitializePicker(nominalDateTypes, 0);
        }

        /// <summary>
        /// Flattens every category's codes into leaveCatCodeList keyed by segmentCodeSk, keeping
        /// the first code seen for each key. Any exception, such as a null list or null
        /// SegmentCodes, is swallowed and leaves the codes added so far.
        /// </summary>
        public void parseSegmentCategoryResult(List<SegmentCategory> segmentCategoryList)
        {
            try
            {
                foreach (SegmentCategory Seg in segmentCategoryList)
                {
                    foreach (SegmentCode Seg2 in Seg.SegmentCodes)
                    {
                        if (!leaveCatCodeList.ContainsKey(Seg2.segmentCodeSk))
                        {
                            leaveCatCodeList.Add(Seg2.segmentCodeSk, Seg2);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Builds one WFODateTime per day from startDate to stopDate inclusive, and returns an
        /// empty list when startDate is after stopDate. Each nominalDate is that day. The start is
        /// shifted by the nominal type: default (sameDay) 0 days, dayBefore -1, dayAfter +1,
        /// twoDaysBefore -2, twoDaysAfter +2.
        /// </summary>
        public List<WFODateTime> resolveDateTime(DateTime startDate, DateTime stopDate, TimeSpan startTime, TimeSpan stopTime, string nomDateType)
        {
            List<WFODateTime> dateList = new List<WFODateTime>();

            try
            {
                for (DateTime date = startDate; date <= stopDate; date = date.AddDays(1))
                {
                    WFODateTime dt = new WFODateTime();
                    // nominalDate carries only the date. Start and end use a pattern whose zzz
                    // part, for a DateTime, is the device's local time-zone offset.
                    dt.nominalDate = date.ToString("yyyy-MM-dd");

                    switch (nomDateType)
                    {
                        case "dayBefore":
                            dt.startTime = date.AddDays(-1).Add(startTime).ToString("yyyy-MM-ddTHH:mm:sszzz");
                            break;

                        case "dayAfter":
                            dt.startTime = date.AddDays(1).Add(startTime).ToString("yyyy-MM-ddTHH:mm:sszzz");
                            break;

                        case "twoDaysBefore":
                            dt.startTime = date.AddDays(-2).Add(startTime).ToString("yyyy-MM-ddTHH:mm:sszzz");
                            break;

                        case "twoDaysAfter":
                            dt.startTime = date.AddDays(2).Add(startTime).ToString("yyyy-MM-ddTHH:mm:sszzz");
                            break;

                        default:
                            dt.startTime = date.Add(startTime).ToString("yyyy-MM-ddTHH:mm:sszzz");
                            break;
                    }

                    // A start later than the stop means the shift crosses midnight, so the end
                    // falls one day after the shifted start. Example: day D, dayBefore, 22:00 to
                    // 06:00 gives a start of D-1 at 22:00 and an end of D at 06:00; with 08:00 to
                    // 16:00, both fall on D-1.
                    if (startTime > stopTime)
                    {
                        switch (nomDateType)
                        {
                            case "dayBefore":
                                dt.endDTime = date.Add(stopTime).ToString("yyyy-MM-ddTHH:mm:sszzz");
                                break;

                            case "dayAfter":
                                dt.endDTime = date.AddDays(2).Add(stopTime).ToString("yyyy-MM-ddTHH:mm:sszzz");
                                break;

                            case "twoDaysBefore":
                                dt.endDTime = date.AddDays(-1).Add(stopTime).ToString("yyyy-MM-ddTHH:mm:sszzz");
                                break;

                            case "twoDaysAfter":
                                dt.endDTime = date.AddDays(3).Add(stopTime).ToString("yyyy-MM-ddTHH:mm:sszzz");
                                break;

                            default:
                                dt.endDTime = date.AddDays(1).Add(stopTime).ToString("yyyy-MM-ddTHH:mm:sszzz");
                                break;
                        }
                    }
                    else
                    {
                        // Equal start and stop times also land here, giving an end equal to the
                        // start.
                        switch (nomDateType)
                        {
                            case "dayBefore":
                                dt.endDTime = date.AddDays(-1).Add(stopTime).ToString("yyyy-MM-ddTHH:mm:sszzz");
                                break;

                            case "dayAfter":
                                dt.endDTime = date.AddDays(1).Add(stopTime).ToString("yyyy-MM-ddTHH:mm:sszzz");
                                break;

                            case "twoDaysBefore":
                                dt.endDTime = date.AddDays(-2).Add(stopTime).ToString("yyyy-MM-ddTHH:mm:sszzz");
                                break;

                            case "twoDaysAfter":
                                dt.endDTime = date.AddDays(2).Add(stopTime).ToString("yyyy-MM-ddTHH:mm:sszzz");
                                break;

                            default:
                                dt.endDTime = date.Add(stopTime).ToString("yyyy-MM-ddTHH:mm:sszzz");
                                break;
                        }
                    }

                    dateList.Add(dt);
                }
            }
            catch (Exception)
            {

            }

            // If any step throws, the loop stops and the days built so far are returned.
            return dateList;
        }
    }
}
