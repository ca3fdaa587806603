/*
 * Shows the signed-in user's work schedule for one month and a list of their leave for that month,
 * and opens a day timeline when a date is picked. On Windows a CustomCalendarMonthView is used and
 * only the leave list is filled; on other platforms a Telerik RadCalendar also gets one
 * appointment per scheduled day. The constructor wires the calendar events, OnAppearing loads data
 * once per appearance cycle under the isInitial flag, and OnDisappearing clears the appointments
 * and resets that flag. Schedule data comes from fixed training data, from domain-authenticated
 * requests, or from direct segment summary requests. Leave loading uses the codes gathered in
 * leaveCatCodeList as a request filter, and segmentCodeMapping to give each leave a name and
 * colour.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using System.Threading.Tasks;
using Telerik.XamarinForms.Input;
using Acr.UserDialogs;
using System.Linq;
using System.Globalization;

namespace SYSATIX.APP.ME {
    public partial class ScheduleViewerPage : ContentPage {
        /// <summary>
        /// Key is true only after a successful WFO viewer request in setMonthAppointments.
        /// setLeaveEvents reads it later to build the leave list from _wfoSchedData instead of
        /// making another request.
        /// </summary>
        KeyValuePair<bool, WFOScheduleViewerData> _result;
        IMEClient meClient;
        IUtil util;
        public Dictionary<string, List<Perspective>> ResolutionCalendarItems = new Dictionary<string, List<Perspective>> ();

        /// <summary>
        /// Only one of the two calendars is created: sfCalendar on Windows, radCalendar elsewhere.
        /// Every use of either one sits behind a platform check.
        /// </summary>
        CustomCalendarMonthView sfCalendar;
        Telerik.XamarinForms.Input.RadCalendar radCalendar;
        /// <summary>
        /// Keys are segment codes converted to decimal. parseLeaveSegmentFilterResult first fills
        /// it with empty SegmentCode placeholders, then getSegmentCode may replace the whole
        /// dictionary with the lookup result.
        /// </summary>
        Dictionary<decimal, SegmentCode> segmentCodeMapping = new Dictionary<decimal, SegmentCode> ();
        /// <summary>
        /// Groups leave segments by their nominal day, keyed as year, month and day separated by
        /// spaces. It is rebuilt on every parse.
        /// </summary>
        Dictionary<string, List<WFMSegment>> leaveTableItems = new Dictionary<string, List<WFMSegment>> ();
        /// <summary>
        /// Leave category codes joined into the comma-separated filter sent with segment requests.
        /// Entries are only ever added, never removed, so codes build up across loads.
        /// </summary>
        private Dictionary<decimal, SegmentCode> leaveCatCodeList = new Dictionary<decimal, SegmentCode>();
        /// <summary>
        /// First day of the month on show. The constructor, month changes and date taps set it, and
        /// OnAppearing reloads from it.
        /// </summary>
        DateTime startOfCurrentMonth = new DateTime();
        WFOScheduleViewerData _wfoSchedData = new WFOScheduleViewerData();

        /// <summary>
        /// True until the page has loaded its data since it last appeared. OnDisappearing sets it
        /// back to true.
        /// </summary>
        public bool isInitial = true;

        /// <summary>
        /// start may be any day in the month to show. Only its year and month matter, except for
        /// the RadCalendar display date below.
        /// </summary>
        public ScheduleViewerPage (DateTime start) {
            InitializeComponent ();

            NavigationPage.SetBackButtonTitle (this, SYSATIX.APP.ME.Resources.AppResources.genericBackText);

            if (Device.OS == TargetPlatform.Windows || Device.OS == TargetPlatform.Android) {
                BackgroundImage = AppConstants.BackgroundImage;
            } else
                BackgroundColor = Color.White;

            meClient = DependencyService.Get<IMEClient> ();
            util = DependencyService.Get<IUtil>();

            // Drops the day, so a start on the 17th becomes the 1st of the same month.
            startOfCurrentMonth = new DateTime(start.Year, start.Month, 1);

            if (Device.OS == TargetPlatform.Windows) {
                sfCalendar = new CustomCalendarMonthView ();
                sfCalendar.IsCellTemplate = true;
                // Strips the time from the tapped date and opens the timeline for that day.
                sfCalendar.SelectionChanged+= async (sender, date) => {
                    var newDate = new DateTime(date.Year, date.Month, date.Day);
                    using(UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg)){
                        await Navigation.PushAsync (new ScheduleViewerTimeline(newDate)).ConfigureAwait(false);
                    }
                };
                // Only leaves are reloaded on a month change here, because this view gets no
                // appointments.
                sfCalendar.MonthChanged += async (sender,date) => {
                    using(UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg)){
                        var newDate = new DateTime( date.Year, date.Month, 1);
                        await setLeaveEvents(newDate);
                    }
                };
                using(UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg)){
                    getLeaveCat();
                }

                calendar.Content = sfCalendar;
            }

            else {
                radCalendar = new RadCalendar ();
                // A start on the 1st is shown as the 2nd. The DisplayDateChanged handler below
                // shifts a date forward by a day when it falls on a month's last day.
                radCalendar.DisplayDate = (start.Day == 1) ? start.AddDays(1) : start;
 
                radCalendar.DisplayDateChanged += async (object sender, Telerik.XamarinForms.Common.ValueChangedEventArgs<object> e) => {
                    // Reacts only when the value differs from the previous one.
                    if (e.NewValue != e.PreviousValue) {
                        var displayMonth = ((DateTime)e.NewValue).AddDays (1);
                        // If the next day is a 1st, the new value is a month's last day, so the
                        // next month is used. The last day of a 31-day month therefore loads the
                        // following month, while the 15th stays in its own month.
                        displayMonth = displayMonth.Day != 1 ? (DateTime)e.NewValue : ((DateTime)e.NewValue).AddDays(1);
                        startOfCurrentMonth = new DateTime(displayMonth.Year, displayMonth.Month, 1);
                        using(UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg)){
                            // Appointments load before leaves. On the domain success route,
                            // setMonthAppointments reads the month from startOfCurrentMonth, which
                            // is set just above.
                            await setMonthAppointments(startOfCurrentMonth);
                            await setLeaveEvents(startOfCurrentMonth);
                        }
                    }
                };

                radCalendar.SelectionChanged += (sender, e) => {

                    using(UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg)){
                        DateTime newDate;
                        // On iOS one hour is added and the value is converted to UTC before the
                        // time is dropped; other platforms convert to local time. Only the
                        // resulting year, month and day are kept.
                        if(Device.RuntimePlatform.Equals("iOS"))
                            newDate = (((DateTime) e.NewValue).AddHours(1)).ToUniversalTime();
                        else
                            newDate = ((DateTime)e.NewValue).ToLocalTime();
                        var finalDate = new DateTime(newDate.Year, newDate.Month, newDate.Day, 0, 0, 0);
                        // Remembers the tapped month, so returning from the timeline reloads that
                        // month.
                        startOfCurrentMonth = new DateTime(finalDate.Year, finalDate.Month, 1);
                        Navigation.PushAsync(new ScheduleViewerTimeline(finalDate));
                    }
                };
                calendar.Content = radCalendar;
            }

            Title = SYSATIX.APP.ME.Resources.AppResources.scheduleViewerPageTitle;

            // Training users see the training text and " - " placed before the page title.
            if (Session.User.IsTrainingUser)
                Title = SYSATIX.APP.ME.Resources.AppResources.genericTrainingText + " - " + Title;
        }

        /// <summary>
        /// Reattaches radCalendar on each appearance, because its appointments were cleared when
        /// the page was hidden. It then reloads according to how the user signed in.
        /// </summary>
        protected override async void OnAppearing () {
            base.OnAppearing ();
            // Windows keeps its month view, as it has no RadCalendar.
            if (Device.OS != TargetPlatform.Windows)
                calendar.Content = radCalendar;

            // Non-domain users load appointments and leaves here. For domain users only
            // setMonthAppointments runs; its success route loads leaves on its own.
            if (!(Session.User.IsAuthenticatedByDomain)){
                using (UserDialogs.Instance.Loading (AppConstants.GenericLoadingMsg))
                    getLeaveCat();
                // Schedule and leave loading happen on the first appearance and again after the
                // page was hidden. Leave categories are reloaded on every appearance for non-domain users.
                if(isInitial){
                    isInitial = false;
                    using(UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg)){
                        if(Device.OS != TargetPlatform.Windows){
                            await setMonthAppointments (startOfCurrentMonth);
                        }
                        await setLeaveEvents(startOfCurrentMonth);
                    }
                }
            }
            else{
                if(isInitial){
                    isInitial = false;
                    using(UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg)){
                        if(Device.OS != TargetPlatform.Windows){
                            await setMonthAppointments (startOfCurrentMonth);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Resetting isInitial makes the next OnAppearing fetch the month again instead of reusing
        /// the released source.
        /// </summary>
        protected override void OnDisappearing () {
            base.OnDisappearing();
            try{
                // The calendar's source is released when the page hides, and reloaded when it
                // shows again. Any error during release is ignored.
                if (Device.OS != TargetPlatform.Windows)
                    radCalendar.AppointmentsSource = null;
            }
            catch {
            }
            isInitial = true;
        }

        /// <summary>
        /// month is the first day of a month, and requests cover month up to its last day. For
        /// example, the 1st of a 30-day month requests through the 30th. For training users month
        /// is ignored, and the next 50 days from today are shown instead.
        /// </summary>
        async Task setMonthAppointments (DateTime month) {

            Dictionary<DateTime, SegmentSummary> schedule = new Dictionary<DateTime, SegmentSummary> ();

            if (Session.User.IsTrainingUser) {
                // Builds 8:00 to 17:00 summaries for the weekdays among the next 50 days. Only the
                // dictionary keys are used to make appointments.
                for (int i = 0; i < 50; i++) {
                    var currentDate = DateTime.Today.AddDays(i);
                    if(!currentDate.DayOfWeek.Equals(DayOfWeek.Saturday) && !currentDate.DayOfWeek.Equals(DayOfWeek.Sunday)){
                        var theSchedule = new SegmentSummary(Session.User.EmpSK, Session.User.EmpId, Session.User.LastName + ", " + Session.User.FirstName, currentDate, currentDate.AddHours(8).ToString("s"),currentDate.AddHours(17).ToString("s"));
                        schedule.Add(currentDate, theSchedule);
                    }
                }    
                if (Device.OS != TargetPlatform.Windows)
                    radCalendar.AppointmentsSource = schedule.Keys.Select (day => new Appointment () { StartDate = day, EndDate = Device.OS == TargetPlatform.iOS ? day : day.AddSeconds (1), Title = "" }).ToList ();
            } else {
                // When the host can't be reached, the user gets an alert and the calendar keeps
                // its current appointments.
                bool reachable = await util.WFMHostReachable (Session.User);
                if (reachable) {
                    if (Session.User.IsAuthenticatedByDomain) {
                        // Domain users first try the WFO viewer request. If it fails (Key false),
                        // the segment summary request below is used instead.
                        _result = await meClient.PostWFOScheduleViewerData (Session.User.DatabaseID, Session.User.userName, Session.User.password, month, month.AddMonths (1).AddDays (-1), Session.User.isEncrypted);
                        if (_result.Key) {
                            _wfoSchedData = _result.Value;
                            if (Device.OS != TargetPlatform.Windows) {
                                List<Appointment> timelineCategories = new List<Appointment>();
                                // NominalDate is parsed with DateTime.Parse using the current
                                // culture. The day is then moved forward by one, depending on the
                                // sign of the local base UTC offset (which excludes daylight
                                // saving).
                                foreach(var item in _wfoSchedData.appointments){
                                    if(Device.OS == TargetPlatform.iOS){
                                        var offset = TimeZoneInfo.Local.BaseUtcOffset;
                                        DateTime dateStarts;
                                        // iOS adds a day only for zones east of UTC. At UTC+2, a
                                        // nominal date on the 10th is marked on the 11th, while at
                                        // UTC−5 it stays on the 10th.
                                        if(offset.TotalHours > 0)
                                            dateStarts = DateTime.Parse(item.NominalDate).AddDays(1);
                                        else
                                            dateStarts = DateTime.Parse(item.NominalDate);
                                        var finalDateStarts = new DateTime(dateStarts.Year, dateStarts.Month, dateStarts.Day, 0, 0, 0, DateTimeKind.Local);
                                        timelineCategories.Add(new Appointment(){StartDate = finalDateStarts, EndDate = finalDateStarts, Title = ""});

                                    }else{
                                        var offset = TimeZoneInfo.Local.BaseUtcOffset;
                                        DateTime dateStarts;
                                        // Other platforms add a day only for zones west of UTC. At
                                        // UTC−5 the 10th becomes the 11th, while at UTC+2 it stays
                                        // the 10th.
                                        if(offset.TotalHours < 0)
                                            dateStarts = DateTime.Parse(item.NominalDate).AddDays(1);
                                        else
                                            dateStarts = DateTime.Parse(item.NominalDate);
                                        var finalDateStarts = new DateTime(dateStarts.Year, dateStarts.Month, dateStarts.Day, 0, 0, 0, DateTimeKind.Local);
                                        timelineCategories.Add(new Appointment(){StartDate = finalDateStarts, EndDate = finalDateStarts.AddSeconds(1), Title = ""});

                                    }
                                }
                                radCalendar.AppointmentsSource = null;
                                radCalendar.AppointmentsSource = timelineCategories;

                                // Runs after _result and _wfoSchedData are set, so setLeaveEvents
                                // takes its branch that reads the leave events already returned by
                                // this request.
                                await setLeaveEvents(startOfCurrentMonth);
                            }
                        }
                        else{
                            using (UserDialogs.Instance.Loading (AppConstants.GenericLoadingMsg)) {
                                // Fallback for domain users. The result replaces the local
                                // schedule dictionary, and each appointment title carries the
                                // day's general segment code.
                                schedule = await meClient.GetWFOSegmentSummary (Session.User.DatabaseID, Session.User.userName, Session.User.password, Session.User.EmpSK, month, month.AddMonths (1).AddDays (-1), Session.User.isEncrypted);

                                if (Device.OS != TargetPlatform.Windows) {
                                    List<Appointment> timelineCategories = new List<Appointment> ();
                                    foreach (var item in schedule) {
                                        // A missing code is replaced by an empty string, so the
                                        // title is never null.
                                        if ((string.IsNullOrEmpty (item.Value.generalSegmentCodeSK))) {
                                            item.Value.generalSegmentCodeSK = "";
                                        }
                                        if (Device.OS == TargetPlatform.iOS) {

                                            var offset = TimeZoneInfo.Local.BaseUtcOffset;
                                            DateTime dateStarts;
                                            if(offset.TotalHours > 0)
                                                dateStarts = item.Value.nominalDate.AddDays(1);
                                            else
                                                dateStarts = item.Value.nominalDate;
                                            var finalDateStarts = new DateTime(dateStarts.Year, dateStarts.Month, dateStarts.Day, 0, 0, 0, DateTimeKind.Local);
                                            timelineCategories.Add(new Appointment(){StartDate = finalDateStarts, EndDate = finalDateStarts, Title = item.Value.generalSegmentCodeSK});

                                        } else {

                                            var offset = TimeZoneInfo.Local.BaseUtcOffset;
                                            DateTime dateStarts;
                                            if(offset.TotalHours < 0)
                                                dateStarts = item.Value.nominalDate.AddDays(1);
                                            else
                                                dateStarts = item.Value.nominalDate;
                                            var finalDateStarts = new DateTime(dateStarts.Year, dateStarts.Month, dateStarts.Day, 0, 0, 0, DateTimeKind.Local);
                                            timelineCategories.Add(new Appointment(){StartDate = finalDateStarts, EndDate = finalDateStarts.AddSeconds(1), Title = item.Value.generalSegmentCodeSK});
                                        }

                                    }
                                    radCalendar.AppointmentsSource = null;
                                    radCalendar.AppointmentsSource = timelineCategories;

                                    // Leave categories are requested again before the leaves.
                                    // Because _result.Key is false here, setLeaveEvents asks for
                                    // segments with GetWFOScheduleSegment.
                                    getLeaveCat();

                                    await setLeaveEvents(startOfCurrentMonth);
                                }
                            }
                        }
                    }else{
                        // The loading dialog covers only the request; the appointments are built
                        // after it closes.
                        using (UserDialogs.Instance.Loading (AppConstants.GenericLoadingMsg))
                            schedule = await meClient.ScheduleSegmentSummary (Session.User.DatabaseID, Session.User.EmpSK, month, month.AddMonths (1).AddDays (-1));
                        if (Device.OS != TargetPlatform.Windows) {
                            List<Appointment> timelineCategories = new List<Appointment> ();
                            foreach (var item in schedule) {
                                if ((string.IsNullOrEmpty (item.Value.generalSegmentCodeSK))) {
                                    item.Value.generalSegmentCodeSK = "";
                                }
                                if (Device.OS == TargetPlatform.iOS) {
                                    var offset = TimeZoneInfo.Local.BaseUtcOffset;
                                    DateTime dateStarts;
                                    if(offset.TotalHours > 0)
                                        dateStarts = item.Value.nominalDate.AddDays(1);
                                    else
                                        dateStarts = item.Value.nominalDate;
                                    var finalDateStarts = new DateTime(dateStarts.Year, dateStarts.Month, dateStarts.Day, 0, 0, 0, DateTimeKind.Local);
                                    timelineCategories.Add(new Appointment(){StartDate = finalDateStarts, EndDate = finalDateStarts, Title = item.Value.generalSegmentCodeSK});

                                } else {

                                    var offset = TimeZoneInfo.Local.BaseUtcOffset;
                                    DateTime dateStarts;
                                    if(offset.TotalHours < 0)
                                        dateStarts = item.Value.nominalDate.AddDays(1);
                                    else
                                        dateStarts = item.Value.nominalDate;
                                    var finalDateStarts = new DateTime(dateStarts.Year, dateStarts.Month, dateStarts.Day, 0, 0, 0, DateTimeKind.Local);
                                    timelineCategories.Add(new Appointment(){StartDate = finalDateStarts, EndDate = finalDateStarts.AddSeconds(1), Title = item.Value.generalSegmentCodeSK});
                                }

                            }
                            radCalendar.AppointmentsSource = null;
                            radCalendar.AppointmentsSource = timelineCategories;
                        }
                    }
                } else {
                    // Same alert text as the other unreachable-host cases in this page.
                    await this.DisplayAlert (AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);
                }
                
            }
        }

        /// <summary>
        /// Groups segments by day and gathers their distinct codes as placeholder keys. It then
        /// looks the codes up and copies each matched code's colour and name onto its segments.
        /// Exceptions pass to the caller, setLeaveEvents.
        /// </summary>
        public async Task parseLeaveSegmentFilterResult (List<WFMSegment> wfmSegmentList) {
            try {
                string date = null;
                // Both dictionaries are replaced, so results from an earlier month never mix with
                // this one.
                leaveTableItems = new Dictionary<string, List<WFMSegment>> ();
                segmentCodeMapping = new Dictionary<decimal, SegmentCode> ();
                foreach (var segment in wfmSegmentList) {
                    date = segment.nominalDate.ToString ("yyyy MM dd");
                    if (!leaveTableItems.ContainsKey (date)) {
                        var theList = new List<WFMSegment> ();
                        theList.Add (segment);
                        leaveTableItems.Add (date, theList);
                    } else {
                        leaveTableItems[date].Add (segment);
                    }
                    // A segment code that can't be converted to decimal throws here, which ends
                    // the whole parse.
                    if (!segmentCodeMapping.ContainsKey (System.Convert.ToDecimal (segment.segmentCodeSk))) {
                        segmentCodeMapping.Add (System.Convert.ToDecimal (segment.segmentCodeSk), new SegmentCode ());
                    }
                }
                // Must run after the loop, because the lookup request is built from the keys
                // collected above.
                await getSegmentCode ();

                foreach (var item in leaveTableItems.Values) {
                    foreach (var item2 in item) {
                        // Codes missing from the lookup result leave their segments with whatever
                        // colour and name they already had.
                        if(segmentCodeMapping.ContainsKey(System.Convert.ToDecimal(item2.segmentCodeSk))){
                            item2.color = segmentCodeMapping[System.Convert.ToDecimal(item2.segmentCodeSk)].getColor();
                            item2.segmentName = segmentCodeMapping[System.Convert.ToDecimal(item2.segmentCodeSk)].code;
                        }
                    }
                    // Reverses each day's segments in place, so within a day they are listed in
                    // the opposite order from how they arrived.
                    item.Reverse ();
                }
            } catch (Exception exception) {
                // The caller reports it, rather than listing half-parsed leaves.
                throw;
            }
        }

        /// <summary>
        /// Turns the collected code keys into a comma list and replaces segmentCodeMapping with the
        /// lookup result. With no keys, or an unreachable host, the placeholders from
        /// parseLeaveSegmentFilterResult stay in place.
        /// </summary>
        async Task getSegmentCode () {
            try {
                bool reachable = await util.WFMHostReachable (Session.User);
                if (reachable) {

                    string segList = String.Empty;
                    foreach (var item in segmentCodeMapping.Keys) {
                        segList += "," + item;
                    }

                    // Removes the leading comma the loop adds. Keys 12 and 40 give ",12,40", which
                    // becomes "12,40".
                    if (segList.StartsWith (","))
                        segList = segList.Substring (1);
                    if (!String.IsNullOrEmpty (segList)) {
                        if (Session.User.IsAuthenticatedByDomain) {
                            using (UserDialogs.Instance.Loading (AppConstants.GenericLoadingMsg)) {
                                // The domain lookup sends an empty filter instead of segList; only
                                // the non-domain lookup sends the collected codes.
                                segmentCodeMapping = await meClient.PostWFOSegmentCodeLookup (Session.User.DatabaseID, Session.User.userName, Session.User.password, string.Empty,Session.User.isEncrypted);
                            }
                        }else{
                            using (UserDialogs.Instance.Loading (AppConstants.GenericLoadingMsg)) {
                                segmentCodeMapping = await meClient.SegmentCodeLookup (Session.User.DatabaseID, segList);
                            }
                        }
                    }

                } else {
                    await this.DisplayAlert (AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);
                }
            } catch (Exception exception) {
                // Passed on, so that leaves with blank placeholders are not listed.
                throw;
            }
        }

        /// <summary>
        /// Fills leaveCatCodeList from training data or from the category lookup for the user's
        /// database. Its callers don't await it. If it fails, the code list stays as it was, and no
        /// message is shown.
        /// </summary>
        public async void getLeaveCat(){
            try {
                List<SegmentCategory> segmentCategoryList = new List<SegmentCategory>();
                if(Session.User.IsTrainingUser){
                    segmentCategoryList = TrainingModeData.LeaveCategories;
                    await parseSegmentCategoryResult (segmentCategoryList);
                }else{
                    bool reachable = await DependencyService.Get<IUtil>().WFMHostReachable (Session.User);
                    if (reachable) {
                        using (UserDialogs.Instance.Loading (AppConstants.GenericLoadingMsg)) {
                        
                            segmentCategoryList = await meClient.SegmentLeaveCategoryLookup (Session.User.DatabaseID);
                        
                            await parseSegmentCategoryResult (segmentCategoryList);
        
                        }
                    } else {
                        await this.DisplayAlert (AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);
                    }
                }

            } catch (Exception exception) {
            }            
        }

        /// <summary>
        /// date is the first day of the month to list. Builds display rows for the leave list
        /// (name, type, date, colour, duration) from one of four sources: training data, the stored
        /// WFO viewer result, a WFO segment request, or a segment filter request.
        /// </summary>
        async Task setLeaveEvents (DateTime date) {
            try {
                if(Session.User.IsTrainingUser){
                    List<object> items = new List<object>();
                    // Training users get two fixed all-day leaves, on date and four days later,
                    // and the method returns before any request is made.
                    var wfmSegment = new WFMSegment(Color.Yellow, 2, date, date.ToString("yyyy-MM-dd") + " 13:00:00", date.ToString("yyyy-MM-dd") + " 14:00:00", Decimal.Parse("99999899979.0", NumberStyles.Any, CultureInfo.InvariantCulture), "99999899979.0", "Annual Leave", true, string.Empty);   
                    var wfmSegment2 = new WFMSegment(Color.Blue, 11, date.AddDays(4), date.AddDays(4).ToString("yyyy-MM-dd") + " 13:00:00", date.AddDays(4).ToString("yyyy-MM-dd") + " 14:00:00", Decimal.Parse("99999899979.0", NumberStyles.Any, CultureInfo.InvariantCulture), "99999899979.0", "Carer's Leave", true, string.Empty);   
                    
                    items.Add(new {name = "Annual Leave", nominalDate = wfmSegment.nominalDate, nominalDateTo = wfmSegment.nominalDate.AddDays(1), color = Color.Yellow, isAllDayEvent = true});
                    items.Add(new {name = "Carer's Leave", nominalDate = wfmSegment2.nominalDate, nominalDateTo = wfmSegment2.nominalDate.AddDays(1), color = Color.Blue, isAllDayEvent = true});
                    lviewLeaves.ItemsSource = items;
                    return;
                }
                
                IUtil util = DependencyService.Get<IUtil>();
                bool reachable = await util.WFMHostReachable (Session.User);
                if (reachable) {
                    string segList = String.Empty;
                    // The filter is built from the leave category codes gathered by getLeaveCat.
                    // If that list is empty, segList is an empty string.
                    foreach (var item in leaveCatCodeList.Keys) {
                        segList += "," + item;
                    }
                    if (segList.StartsWith (","))
                        segList = segList.Substring (1);
                    var leaves = new List<object> ();
                    // Pattern for the displayed date, taken from the user's country culture.
                    var datePattern = util.getDatePattern (util.getCountryCultureInfo, "MM", true);
                    List<WFMSegment> segmentList = new List<WFMSegment> ();
                    if (Session.User.IsAuthenticatedByDomain) {
                        // Reuses the leave events already fetched by a successful WFO viewer
                        // request, so no segment request is made.
                        if(_result.Key){
                            using(UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg)){
                                foreach (var parent in _wfoSchedData.leaveEvents) {
                                    // A leave that fails to build is skipped on its own; the
                                    // others are still listed.
                                    try { 
                                        leaves.Add(new {
                                            name = ((parent.startTime == null) ? SYSATIX.APP.ME.Resources.AppResources.genericAllDayText : parent.getStartTime ().ToString ("htt")),
                                                type = (string.IsNullOrEmpty(parent.segmentName) ? null : parent.segmentName),
                                                date = ((parent.startTime == null) ? (parent.nominalDate).ToString(datePattern) : (parent.getStartTime()).ToString(datePattern)),
                                                color = parent.getColor(),
                                                time = ((parent.startTime != null) ? (parent.getStopTime().Subtract(parent.getStartTime())).ToString("c").Substring(0, 5) : "")
                                            });     
                                    } catch (Exception exception) {
                                    }
                                }
                            }
                        }else{
                            using (UserDialogs.Instance.Loading (AppConstants.GenericLoadingMsg)) {
                                segmentList = await meClient.GetWFOScheduleSegment (Session.User.DatabaseID, Session.User.userName, Session.User.password, date, date.AddMonths (1).AddDays (-1), segList,Session.User.isEncrypted);
                                // Fills leaveTableItems and segmentCodeMapping, which the loop
                                // below reads.
                                await parseLeaveSegmentFilterResult (segmentList);
                                datePattern = util.getDatePattern (util.getCountryCultureInfo, "MM", true);
                                leaves = new List<object> ();
                                foreach (var parent in leaveTableItems.Values) {
                                    foreach (var item in parent) {
                                        // Only segments whose code is in the mapping are listed.
                                        // Here type and colour come from the mapping rather than
                                        // from the segment.
                                        if (segmentCodeMapping.ContainsKey (System.Convert.ToDecimal (item.segmentCodeSk))) {
                                            leaves.Add (new {
                                                name = ((item.startTime == null) ? SYSATIX.APP.ME.Resources.AppResources.genericAllDayText : item.getStartTime ().ToString ("htt")),
                                                    type = segmentCodeMapping[System.Convert.ToDecimal (item.segmentCodeSk)].code,
                                                    date = ((item.startTime == null) ? (item.nominalDate).ToString (datePattern) : (item.getStartTime ()).ToString (datePattern)),
                                                    color = segmentCodeMapping[System.Convert.ToDecimal (item.segmentCodeSk)].getColor(),
                                                    time = ((item.startTime != null) ? (item.getStopTime ().Subtract (item.getStartTime ())).ToString("c").Substring(0, 5) : "")
                                                });
                                        }
                                    }
                                }
                            }
                        }
                    } else {
                        using (UserDialogs.Instance.Loading (AppConstants.GenericLoadingMsg)) {
                            // Non-domain users filter by EmpId over the whole month, using the
                            // same category code list.
                            segmentList = await meClient.ScheduleSegmentListFilter (Session.User.DatabaseID, Session.User.EmpId, date, date.AddMonths (1).AddDays (-1), segList);
                            await parseLeaveSegmentFilterResult (segmentList);
                        }

                        // Same row shape as the domain route, built after the loading dialog has
                        // closed.
                        foreach (var parent in leaveTableItems.Values) {
                            foreach (var item in parent) {
                                if (segmentCodeMapping.ContainsKey (System.Convert.ToDecimal (item.segmentCodeSk))) {
                                    leaves.Add (new {
                                        name = ((item.startTime == null) ? SYSATIX.APP.ME.Resources.AppResources.genericAllDayText : item.getStartTime ().ToString ("htt")),
                                            type = segmentCodeMapping[System.Convert.ToDecimal (item.segmentCodeSk)].code,
                                            date = ((item.startTime == null) ? (item.nominalDate).ToString (datePattern) : (item.getStartTime ()).ToString (datePattern)),
                                            color = segmentCodeMapping[System.Convert.ToDecimal (item.segmentCodeSk)].getColor(),
                                            time = ((item.startTime != null) ? (item.getStopTime ().Subtract (item.getStartTime ())).ToString("c").Substring(0, 5) : "")
                                        });
                                }
                            }
                        }
                    }

                    // Replaces the list's rows, so the previous month's leaves are no longer
                    // shown.
                    lviewLeaves.ItemsSource = leaves;                   

                } else {
                    await this.DisplayAlert (AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);
                }                 
            } catch (Exception exception) {
                // The list drops the previous month's leaves, and the user is told.
                lviewLeaves.ItemsSource = null;
                await this.DisplayAlert (AppConstants.GenericRequestFailedMsg, exception.Message, AppConstants.GenericOkButtonTitle);
            }
        }

        /// <summary>
        /// Flattens the codes of all categories into leaveCatCodeList. When a code appears more
        /// than once, the first occurrence is kept. It has no awaits, so it completes before
        /// returning.
        /// </summary>
        public async Task parseSegmentCategoryResult (List<SegmentCategory> segmentCategoryList) {
            try {
                foreach (var cat in segmentCategoryList) {
                    foreach (var seg in cat.SegmentCodes) {
                        if (!leaveCatCodeList.ContainsKey (seg.segmentCodeSk)) {
                            leaveCatCodeList.Add (seg.segmentCodeSk, seg);
                        }
                    }
                }
            } catch (Exception exception) {
            }
        }

        /// <summary>
        /// Clears the selection after a tap, so no row stays highlighted.
        /// </summary>
        void leavesTapped (object sender, EventArgs args) {
            ((ListView) sender).SelectedItem = null;
        }
    }
}
