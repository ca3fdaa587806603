/*
 * Shows a user's schedule for a chosen date as a day timeline in portrait, a week timeline in
 * landscape, or a list of that day's segments. The constructor builds both timeline views around
 * one date, and OnSizeAllocated swaps between them whenever the page's orientation changes.
 * setWeekAndSingleDayViewEvents fills both views' Appointments for a five-day window, from
 * generated sample states for training users or from meClient otherwise. A single toolbar toggle,
 * tracked in toggleItem, switches between the timeline and the segment list. TimeLineCalendar
 * installs a toggle that opens the list built by OnSegmentViewButtonClicked and MakeListView, and
 * TimeLineList installs the toggle that leads back.
 */
using Acr.UserDialogs;
using SYSATIX.APP.ME.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
    public partial class ScheduleViewerTimeline : ContentPage
    {
        /// <summary>
        /// Last width seen by OnSizeAllocated. It starts at 0, so the first non-zero allocation
        /// always chooses a layout.
        /// </summary>
        double _width;

        /// <summary>
        /// Last height seen by OnSizeAllocated. It is paired with _width to skip allocations that
        /// repeat the same size.
        /// </summary>
        double _height;

        #region Fields
        #endregion

        #region Objects
        /// <summary>
        /// Day timeline. It receives only the states that start or stop on the loaded date, and its
        /// selectedDate is the date shared by the whole page.
        /// </summary>
        CustomCalendarDayTimelineView customCalendarDayTimelineView;
        /// <summary>
        /// Week timeline. It receives every state in the loaded window and is replaced with a new
        /// instance each time the week it shows changes.
        /// </summary>
        CustomCalendarWeekTimelineView customCalendarWeekTimelineView;
        /// <summary>
        /// Client for the schedule service. Timeline states and list segments are both fetched
        /// through it.
        /// </summary>
        IMEClient meClient;
        /// <summary>
        /// Used for the host reachability check before each non-training load.
        /// </summary>
        IUtil util;

        /// <summary>
        /// Date passed to the constructor. OnAppearing reloads it on iOS, so each time the page
        /// reappears, the timelines return to this date.
        /// </summary>
        DateTime _date;
        /// <summary>
        /// Date of the most recent timeline load. MakeListView uses it for its header text, not the
        /// list's own date.
        /// </summary>
        DateTime currentDateTime;
        /// <summary>
        /// Set after OnAppearing installs the segment-view toggle. ShowTimeLineView re-adds that
        /// toggle only when this is true, and the Android timeline toggle passes it on to the day
        /// view.
        /// </summary>
        bool isLoaded;
        /// <summary>
        /// The single toggle button currently on the toolbar. Holding it lets each install remove
        /// the previous one, even when previous and next buttons are also present.
        /// </summary>
        ToolbarItem toggleItem;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds both timelines for date and wires their events. No data is loaded here, because
        /// loading happens in OnAppearing and OnSizeAllocated.
        /// </summary>
        public ScheduleViewerTimeline(DateTime date)
        {
            // The loading dialog covers only construction and is dismissed at the end of this
            // using block, before OnAppearing shows its own.
            using (var progress = UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
            {
                InitializeComponent();
                Title = AppResources.scheduleViewerTimelinePageTitle;

                // Training sessions are marked in the title so sample data is not mistaken for a
                // real schedule.
                if (Session.User.IsTrainingUser)
                {
                    Title = AppResources.genericTrainingText + " - " + Title;
                }

                // Both services are resolved once and shared by every later load.
                meClient = DependencyService.Get<IMEClient>();
                util = DependencyService.Get<IUtil>();

                // Both views start on the same date, so the first switch between orientations
                // stays on that day.
                customCalendarDayTimelineView = new CustomCalendarDayTimelineView(date);
                customCalendarWeekTimelineView = new CustomCalendarWeekTimelineView(date);
                _date = date;

                // Event wiring depends on the platform. On iOS both views get tap alerts and the
                // day view reloads on date changes, on Windows only the day view gets tap alerts,
                // and no handlers are attached here for other platforms.
                if (Device.OS == TargetPlatform.iOS)
                {
                    // Runs when a date is tapped in the day view. The date is stored first because
                    // the training branch reads it back from selectedDate, so both branches load
                    // the tapped date.
                    customCalendarDayTimelineView.dateChanged += (sender, e) => {
                        using (var innerProgress = UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                        {
                            //Set selectedDate field to selected date tapped from day view calendar
                            customCalendarDayTimelineView.selectedDate = e;

                            // The load runs on a thread-pool task and the handler blocks until it
                            // finishes, so the loading dialog stays up for the whole load. If the
                            // host is unreachable, nothing is loaded and the views keep their
                            // previous appointments.
                            Task.Run(async () =>
                            {
                                if (Session.User.IsTrainingUser)
                                {
                                    await setWeekAndSingleDayViewEvents(customCalendarDayTimelineView.selectedDate).ConfigureAwait(false);
                                }
                                else if (await util.WFMHostReachable(Session.User).ConfigureAwait(false))
                                {
                                    await setWeekAndSingleDayViewEvents(e).ConfigureAwait(false);
                                }
                            }).Wait();
                        }
                    };

                    // have each item in timeline view clickable and show appropriate detail info
                    customCalendarDayTimelineView.DayEventClicked += async (object sender, Tuple<string, string> e) => {
                        // show alert box with different messages
                        await UserDialogs.Instance.AlertAsync(e.Item2, e.Item1, AppResources.genericOkText);
                    };
                    // Week view taps show the same alert, with Item2 as the message and Item1 as
                    // the title.
                    customCalendarWeekTimelineView.DayEventClicked += async (object sender, Tuple<string, string> e) => {
                        // show alert box with different messages
                        await UserDialogs.Instance.AlertAsync(e.Item2, e.Item1, AppResources.genericOkText);
                    };
                }
                else if (Device.OS == TargetPlatform.Windows)
                {
                    // In this call Item2 is passed as the DisplayAlert title and Item1 as its
                    // message.
                    customCalendarDayTimelineView.DayEventClicked += async (object sender, Tuple<string, string> e) => {
                        // show alert box with different messages
                        await DisplayAlert(e.Item2, e.Item1, AppResources.genericOkText);
                    };
                }
            }
        }
        #endregion

        #region Overrided methods
        /// <summary>
        /// Runs on every appearance. On iOS it reloads the constructor date. Then, for
        /// domain-authenticated users only, it installs the segment-view toggle and sets isLoaded,
        /// so other users get no toggle from here.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
            {
                if (Device.OS == TargetPlatform.iOS)
                {
                    await setWeekAndSingleDayViewEvents(_date);
                }

                if (Session.User.IsAuthenticatedByDomain)
                {
                    await TimeLineCalendar();
                    isLoaded = true;
                }
            }
        }

        /// <summary>
        /// Adds nothing beyond the base behavior.
        /// </summary>
        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
        }

        /// <summary>
        /// Chooses the timeline by aspect ratio, but only when the size differs from the last one
        /// seen. For example, 375x667 shows the day view, rotating to 667x375 shows the week view,
        /// and a repeat of 667x375 does nothing. A square size goes to the week view.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if (width != _width || height != _height)
            {
                _width = width;
                _height = height;


                if (height > width)
                {
                    ShowTimeLineView(true); // is calendarView
                }
                else
                {
                    ShowTimeLineView(false); //is week view
                }
            }
        }

        /// <summary>
        /// Shows the day timeline in portrait or the week timeline in landscape, reloading data on
        /// iOS first. Portrait returns early; landscape falls through to the shared week-view code
        /// below.
        /// </summary>
        private void ShowTimeLineView(bool isPortrait)
        {
            if (isPortrait)
            {
                if (Device.OS == TargetPlatform.iOS)
                {
                    // Blocks until the reload for the day view's selected date finishes, so the
                    // data is in place before the view is shown. Both branches load the same date.
                    Task.Run(async () =>
                    {
                        if (Session.User.IsTrainingUser)
                        {
                            await setWeekAndSingleDayViewEvents(customCalendarDayTimelineView.selectedDate).ConfigureAwait(false);
                        }
                        else if (await util.WFMHostReachable(Session.User).ConfigureAwait(false))
                        {
                            await setWeekAndSingleDayViewEvents(customCalendarDayTimelineView.selectedDate).ConfigureAwait(false);
                        }
                    }).Wait();
                }

                // The day view keeps its own selectedDate, so returning to portrait shows the date
                // last chosen in either view.
                Content = customCalendarDayTimelineView;

                // Clearing removes the previous and next buttons that the week view added, along
                // with the toggle.
                ToolbarItems.Clear();
                // Once loaded, the cleared toggle is added again, leading to the segment list.
                if (isLoaded)
                {
                    // TimeLineCalendar contains no await, so it finishes before this call returns
                    // even though its task is not awaited.
                    TimeLineCalendar();
                }
                // Stops here so the week-view content and buttons below are not applied in
                // portrait.
                return;
            }
            else
            {
                // The week is rebuilt around the day view's selected date, which carries the
                // shared position between the two orientations.
                DateTime newDate = customCalendarDayTimelineView.selectedDate;

                // The new instance must be stored before loading, because
                // setWeekAndSingleDayViewEvents fills whatever instance the field holds.
                customCalendarWeekTimelineView = new CustomCalendarWeekTimelineView(newDate);

                if (Device.OS == TargetPlatform.iOS)
                {
                    // Both branches load newDate, because the training branch reads the same
                    // selectedDate.
                    Task.Run(async () =>
                    {
                        if (Session.User.IsTrainingUser)
                        {
                            await setWeekAndSingleDayViewEvents(customCalendarDayTimelineView.selectedDate).ConfigureAwait(false);
                        }
                        else if (await util.WFMHostReachable(Session.User).ConfigureAwait(false))
                        {
                            await setWeekAndSingleDayViewEvents(newDate).ConfigureAwait(false);
                        }
                    }).Wait();
                }
            }

            // Reached only in landscape.
            Content = customCalendarWeekTimelineView;

            if (Device.OS == TargetPlatform.iOS)
            {
                // Adds previous and next buttons that step the week view by seven days, for
                // example from Wed the 10th to Wed the 3rd. Each step updates the day view's date,
                // replaces the week view, loads it, and only then shows it.
                ToolbarItems.Add(new ToolbarItem(AppResources.scheduleViewerTimelinePrevText, null, async () =>
                {
                    using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                    {
                        // Steps from the week view's own date, which was set by its constructor.
                        DateTime newDate = customCalendarWeekTimelineView.selectedDate.AddDays(-7);
                        //Parent property must be Recreated with new DateTime value in its constructor
                        customCalendarDayTimelineView.selectedDate = newDate;
                        customCalendarWeekTimelineView = new CustomCalendarWeekTimelineView(newDate);
                        // The field already holds the new view, so this load fills the view that
                        // is about to be shown.
                        await setWeekAndSingleDayViewEvents(newDate);

                        this.Content = customCalendarWeekTimelineView;
                    }
                }));

                //Add Next Toolbar Button
                ToolbarItems.Add(new ToolbarItem(AppResources.scheduleViewerTimelineNextText, null, async () =>
                {
                    using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                    {
                        DateTime newDate = customCalendarWeekTimelineView.selectedDate.AddDays(7);
                        //Parent property must be Recreated with new DateTime value in its constructor
                        customCalendarDayTimelineView.selectedDate = newDate;
                        customCalendarWeekTimelineView = new CustomCalendarWeekTimelineView(newDate);
                        await setWeekAndSingleDayViewEvents(newDate);

                        this.Content = customCalendarWeekTimelineView;
                    }
                }));
            }
            else if (Device.OS == TargetPlatform.Windows)
            {
                // On Windows this replaces the week view set above, so landscape also shows the
                // day timeline there.
                Content = this.customCalendarDayTimelineView;
            }
        }

        #endregion

        #region Protected And Private Methods
        /// <summary>
        /// Clears and refills both views for the window from two days before date to two days after
        /// it. For example, Wed the 10th gives Mon the 8th through Fri the 12th. A state goes to
        /// the day view only if its start or stop calendar date equals date itself, so date is
        /// expected to carry no time of day.
        /// </summary>
        public async System.Threading.Tasks.Task setWeekAndSingleDayViewEvents(DateTime date)
        {
            this.currentDateTime = date;
            //Use appointments collection to make entire calendar view dates 
            //Your appointment objects may each have a List of appointment objects if there are
            //more than one Segments in a Day.
            DateTime dateStart = date.AddDays(-2);
            // dateStart plus four days is date plus two, so the window covers five days inclusive.
            DateTime dateEnd = dateStart.AddDays(4);

            //make test data for appointment items
            //Create Appointment List example data for Calendar
            if (Session.User.IsTrainingUser)
            {
                // Training data is built locally, so the views are cleared here and no
                // reachability check is made.
                customCalendarDayTimelineView.Appointments.Clear();
                customCalendarWeekTimelineView.Appointments.Clear();

                // Wraps the generated states in one Perspective so the fill loop below has the
                // same shape as the TimeResolution result.
                List<Perspective> wholeResult = new List<Perspective>();
                List<State> result = new List<State>();
                //create new Perspective object and add it to result 

                Perspective newP = new Perspective();
                // The list is attached before it is filled. Because it is the same list object,
                // states added later still appear in newP.states.
                newP.states = result;
                wholeResult.Add(newP);

                //Loop through dates set and add appointments alternating package
                for (DateTime dt = dateStart; dt <= dateEnd; dt = dt.AddDays(1))
                {
                    // Weekend days in the window get no states. For example, a Saturday date gives
                    // Thursday through Monday, so only Thursday, Friday and Monday are filled.
                    if (!dt.DayOfWeek.Equals(DayOfWeek.Saturday) && !dt.DayOfWeek.Equals(DayOfWeek.Sunday))
                    {
                        // Tuesday and Thursday run from 8:30 to 17:30, and other weekdays run from
                        // 9:00 to 17:00. Each weekday gets seven back-to-back states, and the
                        // AddHours and AddMinutes calls set the times, not the variable names.
                        if (dt.DayOfWeek.Equals(DayOfWeek.Tuesday) || dt.DayOfWeek.Equals(DayOfWeek.Thursday))
                        {
                            State start9am10am = new State("-102147482581", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", dt.AddHours(8).AddMinutes(30),
                                    dt.AddHours(10).AddMinutes(30), dt);


                            State start10am10_15am = new State("-102147482582", "-102147483315.0", "Break 1st", "First Break", "65280.0", "0.0", dt.AddHours(10).AddMinutes(30),
                                    dt.AddHours(10).AddMinutes(45), dt);


                            State start10_15am2pm = new State("-102147482583", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", dt.AddHours(10).AddMinutes(45),
                                    dt.AddHours(13), dt);


                            State start2pm3pm = new State("-102147482584", "-102147483315.0", "Lunch", "Lunch Break", "16777215.0", "0.0", dt.AddHours(13),
                                    dt.AddHours(14), dt);


                            State start3pm3_30pm = new State("-102147482585", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", dt.AddHours(14),
                                    dt.AddHours(15).AddMinutes(30), dt);


                            State start3_45pm4_15pm = new State("-102147482586", "-102147483315.0", "Break Last", "Last Break", "65280.0", "0.0", dt.AddHours(15).AddMinutes(30),
                                    dt.AddHours(15).AddMinutes(45), dt);


                            State start4pm5pm = new State("-102147482587", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", dt.AddHours(15).AddMinutes(45),
                                    dt.AddHours(17).AddMinutes(30), dt);



                            // States are added in this fixed order, which is not by start time,
                            // and the views receive them in the same order.
                            result.Add(start9am10am);
                            result.Add(start10am10_15am);
                            result.Add(start10_15am2pm);
                            result.Add(start3_45pm4_15pm);
                            result.Add(start3pm3_30pm);
                            result.Add(start2pm3pm);
                            result.Add(start4pm5pm);
                        }
                        else
                        {
                            // For example, a Monday gets 9:00-11:00, 11:00-11:15, 11:15-13:00,
                            // 13:00-14:00, 14:00-15:00, 15:00-15:15 and 15:15-17:00.
                            State start9am10am = new State("-102147482581", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", dt.AddHours(9),
                                    dt.AddHours(11), dt);


                            State start10am10_15am = new State("-102147482582", "-102147483315.0", "Break 1st", "First Break", "65280.0", "0.0", dt.AddHours(11),
                                    dt.AddHours(11).AddMinutes(15), dt);


                            State start10_15am2pm = new State("-102147482583", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", dt.AddHours(11).AddMinutes(15),
                                    dt.AddHours(13), dt);


                            State start2pm3pm = new State("-102147482584", "-102147483315.0", "Lunch", "Lunch Break", "16777215.0", "0.0", dt.AddHours(13),
                                    dt.AddHours(14), dt);



                            State start3pm3_30pm = new State("-102147482585", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", dt.AddHours(14),
                                    dt.AddHours(15), dt);


                            State start3_45pm4_15pm = new State("-102147482586", "-102147483315.0", "Break Last", "Last Break", "65280.0", "0.0", dt.AddHours(15),
                                    dt.AddHours(15).AddMinutes(15), dt);


                            State start4pm5pm = new State("-102147482587", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", dt.AddHours(15).AddMinutes(15),
                                    dt.AddHours(17), dt);



                            result.Add(start9am10am);
                            result.Add(start10am10_15am);
                            result.Add(start10_15am2pm);
                            result.Add(start3_45pm4_15pm);
                            result.Add(start3pm3_30pm);
                            result.Add(start2pm3pm);
                            result.Add(start4pm5pm);

                        }
                    }
                }



                //for each perspective and segment in perspective.state that matches the dateStart
                foreach (Perspective p in wholeResult)
                {
                    foreach (State s in p.states)
                    {
                        // Every state goes to the week view, and a state that only touches date at
                        // one end still shows in the day view.
                        if (s.startTime.Date.Equals(date) || s.stopTime.Date.Equals(date))
                        {
                            customCalendarDayTimelineView.Appointments.Add(s);
                        }
                        customCalendarWeekTimelineView.Appointments.Add(s);
                    }
                }
            }
            else
            {
                // Both views are emptied before any network call.
                customCalendarDayTimelineView.Appointments.Clear();
                customCalendarWeekTimelineView.Appointments.Clear();
                // When the host can't be reached, the views stay empty because they were cleared
                // above, and an alert is shown instead. The awaits resume on the caller's context,
                // so a load started on the UI thread fills the views there, and a load started at
                // the same time (the page appearing as it lays out) cannot fill them at once.
                if (await util.WFMHostReachable(Session.User))
                {
                    if (Session.User.IsAuthenticatedByDomain)
                    {
                        // Domain users are fetched by user name and password for the whole window,
                        // and the result arrives as a flat list of states.
                        List<State> result = await meClient.GetWFOTimeResolution(Session.User.DatabaseID, Session.User.userName, Session.User.password, dateStart, dateEnd, Session.User.isEncrypted);

                        // Cleared again, as another load may have filled the views meanwhile.
                        customCalendarDayTimelineView.Appointments.Clear();
                        customCalendarWeekTimelineView.Appointments.Clear();
                        foreach (State s in result)
                        {
                            if (s.startTime.Date.Equals(date) || s.stopTime.Date.Equals(date))
                            {
                                customCalendarDayTimelineView.Appointments.Add(s);
                            }
                            customCalendarWeekTimelineView.Appointments.Add(s);
                        }
                    }
                    else
                    {
                        // Other users are fetched by employee id, and the result arrives grouped
                        // into perspectives, each with its own states.
                        var wholeResult = await meClient.TimeResolution(Session.User.DatabaseID, Session.User.EmpId, dateStart, dateEnd);

                        //update view
                        customCalendarDayTimelineView.Appointments.Clear();
                        // The second clear serves the same purpose as in the domain branch above.
                        customCalendarWeekTimelineView.Appointments.Clear();
                        foreach (Perspective p in wholeResult)
                        {
                            foreach (State s in p.states)
                            {
                                if (s.startTime.Date.Equals(date) || s.stopTime.Date.Equals(date))
                                {
                                    customCalendarDayTimelineView.Appointments.Add(s);
                                }
                                customCalendarWeekTimelineView.Appointments.Add(s);
                            }
                        }
                    }
                }
                else
                {
                    // No reload is attempted, so the views stay empty until the next load.
                    await UserDialogs.Instance.AlertAsync(AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);
                }
            }
        }

        /// <summary>
        /// Installs the toggle that leads from the segment list back to the timeline. When tapped,
        /// it shows the day view and then reinstalls the segment-view toggle.
        /// </summary>
        private void TimeLineList()
        {
            // The toggle button is kept in toggleItem, as the previous and next buttons may come
            // before it. Removing it before adding keeps a single toggle, which now leads to the
            // timeline.
            if (toggleItem != null)
            {
                ToolbarItems.Remove(toggleItem);
            }

            // The new button is stored in toggleItem as it is added, so the next install can
            // remove it.
            ToolbarItems.Add(toggleItem = new ToolbarItem(AppResources.scheduleViewerPageTimelineView + " >", "", async () =>
            {
                if (Device.OS == TargetPlatform.iOS)
                {
                    // On iOS this reloads data, and if isLoaded is set it already calls
                    // TimeLineCalendar. The call below then replaces that toggle, because
                    // TimeLineCalendar removes the old one first.
                    this.ShowTimeLineView(true);
                }
                else if (Device.OS == TargetPlatform.Android)
                {
                    // On Android the day view is shown again without reloading. Its appointments
                    // are cleared when the page never finished its initial setup.
                    customCalendarDayTimelineView.isLoaded = isLoaded;

                    if (!isLoaded)
                    {
                        customCalendarDayTimelineView.Appointments.Clear();
                    }

                    Content = customCalendarDayTimelineView;
                }

                await TimeLineCalendar();
            }));
        }

        /// <summary>
        /// Installs the toggle that opens the segment list. Removing the stored toggle first means
        /// repeated calls still leave exactly one.
        /// </summary>
        private async Task TimeLineCalendar()
        {
            if (toggleItem != null)
            {
                ToolbarItems.Remove(toggleItem);
            }

            ToolbarItems.Add(toggleItem = new ToolbarItem(AppResources.scheduleViewerPageSegmentView + " >", "", () => {
                OnSegmentViewButtonClicked();
            }));
        }

        /// <summary>
        /// Builds the segment list for _selectedDate inside a card. Rows are matched by
        /// nominalDate's day, month and year, so time of day is ignored. On iOS every passed
        /// segment is listed under a visible header. On Android only matching segments are listed,
        /// in one group headed by the date.
        /// </summary>
        private StackLayout MakeListView(List<WFMSegment> Appointments, DateTime _selectedDate)
        {
            List<GrouppedSegment> groups = new List<GrouppedSegment>();
            GrouppedSegment noDateHeaderRow = new GrouppedSegment
            {
                LongName = _selectedDate.ToString("ddd MMM dd"),
            };

            foreach (var item in Appointments)
            {
                // Matching on the formatted day string ignores any time of day on either value.
                if (_selectedDate.ToString("dd.MM.yyyy") == item.nominalDate.ToString("dd.MM.yyyy"))
                {
                    noDateHeaderRow.Add(item);
                }
            }

            groups.Add(noDateHeaderRow);

            // Starts hidden, and only iOS turns it on. Its text comes from currentDateTime, the
            // last timeline load.
            StackLayout noDateHeader = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.FillAndExpand,
                IsVisible = false,
                Children =
                {
                    new Label{
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        Text = currentDateTime.ToString("dddd MMM dd yyyy"),
                        FontAttributes = FontAttributes.Bold,
                    }
                }
            };

            // Each row is 44 high, matching the template's two 22-high grid rows.
            ListView listView = new ListView
            {
                RowHeight = 44,
                ItemTemplate = new DataTemplate(() =>
                { // Return an assembled ViewCell.
                    var segmentName = new Label
                    {
                        VerticalOptions = LayoutOptions.CenterAndExpand
                    };
                    // The binding names match the display fields that OnSegmentViewButtonClicked
                    // sets on each segment before the list is built.
                    segmentName.SetBinding(Label.TextProperty, "segmentName");
                    segmentName.FontSize = 14;
                    segmentName.SetBinding(Label.TextColorProperty, new Binding("fontColor"));
                    StackLayout segmentTimeViewCell = new StackLayout
                    {
                        VerticalOptions = LayoutOptions.EndAndExpand,
                        Orientation = StackOrientation.Horizontal,
                        Children = { segmentName }
                    };

                    var timeRange = new Label
                    {
                    };
                    timeRange.SetBinding(Label.TextProperty, "timeRange");
                    timeRange.FontSize = 14;
                    timeRange.SetBinding(Label.TextColorProperty, new Binding("fontColor"));

                    var memoImage = new Image
                    {
                        Source = AppConstants.memoIcon,
                        BackgroundColor = Color.Transparent
                    };
                    // The memo icon shows only for segments whose hasMemo is true.
                    memoImage.SetBinding(Image.IsVisibleProperty, "hasMemo");

                    var timeDifference = new Label
                    {
                    };
                    timeDifference.SetBinding(Label.TextProperty, "timeDiff");
                    timeDifference.FontSize = 14;
                    timeDifference.SetBinding(Label.TextColorProperty, new Binding("fontColor"));
                    timeDifference.HorizontalOptions = LayoutOptions.EndAndExpand;

                    StackLayout timeRangeStackLayout = new StackLayout
                    {
                        VerticalOptions = LayoutOptions.StartAndExpand,
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        Orientation = StackOrientation.Horizontal,
                        Children = { timeRange }
                    };

                    StackLayout segmentTimeSLayout = new StackLayout
                    {
                        VerticalOptions = LayoutOptions.StartAndExpand,
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        Orientation = StackOrientation.Horizontal,
                        Children =
                        {
                            memoImage,
                            timeDifference
                        }
                    };

                    // The top row holds the name in the left 60 percent and the memo icon and
                    // duration in the right 40 percent. The time range sits in the second row
                    // across both columns.
                    Grid grid = new Grid
                    {
                        ColumnSpacing = 0,
                        RowSpacing = 0
                    };

                    grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(22) });
                    grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(22) });
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60, GridUnitType.Star) });
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(40, GridUnitType.Star) });

                    grid.Children.Add(segmentTimeViewCell, 0, 0);
                    grid.Children.Add(segmentTimeSLayout, 1, 0);
                    grid.Children.Add(timeRangeStackLayout, 0, 1);
                    Grid.SetColumnSpan(timeRangeStackLayout, 2);

                    StackLayout viewCell = new StackLayout
                    {
                        VerticalOptions = LayoutOptions.StartAndExpand,
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                        Padding = new Thickness(8, 0, 8, 0),
                        Children =
                        {
                            grid
                        }
                    };
                    // Label.BackgroundColorProperty is the inherited VisualElement property, so
                    // this binds the layout's background to the segment's color.
                    viewCell.SetBinding(Label.BackgroundColorProperty, new Binding("color"));

                    return new ViewCell
                    {
                        View = viewCell
                    };
                })
            };
            // Tapping a row opens its memo through OnItemTapped.
            listView.ItemTapped += OnItemTapped;

            StackLayout cardView = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    new StackLayout
                    {
                        Padding = new Thickness(0,8,0,8),
                        Children =
                        {
                            noDateHeader,
                            listView
                        }
                    }
                }
            };

            StackLayout result;


            if (Device.OS == TargetPlatform.iOS)
            {
                // iOS listview includes date
                noDateHeader.IsVisible = true;

                listView.ItemsSource = Appointments;

                result = cardView;

                cardView.BackgroundColor = Color.White;


            }
            else if (Device.OS == TargetPlatform.Android)
            {
                //android listview does no inlcude date
                listView.ItemsSource = groups;
                // Grouping makes the single GrouppedSegment header row show its LongName date.
                listView.IsGroupingEnabled = true;
                listView.GroupDisplayBinding = new Binding("LongName");
                result = cardView;

            }
            else
            {
                result = cardView;
            }

            return result;
        }

        /// <summary>
        /// Clearing the selection lets the same row be tapped again. An alert appears only when the
        /// segment's memo is not null or empty.
        /// </summary>
        private async void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null; // de-selects the row

            WFMSegment s = (WFMSegment)e.Item;

            // show memo for this segment if it has one
            string title = "Memo";
            string message = s.memo;
            if (!string.IsNullOrEmpty(s.memo))
            {
                await showMemo(title, message);
            }
        }

        /// <summary>
        /// Shows message and title in a single-button alert.
        /// </summary>
        private async Task showMemo(string title, string message)
        {
            await UserDialogs.Instance.AlertAsync(message, title, AppResources.genericOkText);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Loads the segments for the day view's selected date, computes their display fields,
        /// shows them as a list, and swaps the toggle back to the timeline. If the host is
        /// unreachable or the user is not domain-authenticated, the list shows empty and no alert
        /// is raised.
        /// </summary>
        private async void OnSegmentViewButtonClicked()
        {
            List<WFMSegment> wFMSegmentResult = new List<WFMSegment>();

            DateTime _selectedDate = customCalendarDayTimelineView.selectedDate;

            bool isHostsReachable = await DependencyService.Get<IUtil>().WFMHostReachable(Session.User);

            if (isHostsReachable)
            {
                if (Session.User.IsAuthenticatedByDomain)
                {
                    using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                    {
                        // The start and end dates are the same, so only the selected day is
                        // requested.
                        var result = await meClient.GetWFOScheduleSegment(Session.User.DatabaseID, Session.User.userName, Session.User.password, _selectedDate, _selectedDate, string.Empty, Session.User.isEncrypted);
                        foreach (WFMSegment _seg in result)
                        {
                            _seg.timeRange = _seg.getTimeRange();
                            _seg.timeDiff = _seg.getTimeDiff();
                            _seg.hasMemo = _seg.getHasMemo();

                            // Unnamed segments take their name and colors from a lookup keyed by
                            // segmentCodeSk converted to decimal. The lookup runs once per such
                            // segment, and a code missing from its result leaves the segment
                            // unnamed.
                            if (string.IsNullOrEmpty(_seg.segmentName))
                            {
                                // A second loading dialog is shown inside the outer one for each
                                // lookup, and continue still disposes it.
                                using (UserDialogs.Instance.Loading(AppConstants.GenericLoadingMsg))
                                {
                                    var _meSegmentCodeSKdict = await meClient.SegmentCodeLookup(Session.User.DatabaseID, _seg.segmentCodeSk);
                                    if (!_meSegmentCodeSKdict.ContainsKey(Convert.ToDecimal(_seg.segmentCodeSk)))
                                        continue;

                                    // The color, name and font color all come from the same
                                    // looked-up entry.
                                    _seg.color = _meSegmentCodeSKdict[Convert.ToDecimal(_seg.segmentCodeSk)].getColor();

                                    _seg.segmentName = _meSegmentCodeSKdict[Convert.ToDecimal(_seg.segmentCodeSk)].code;

                                    _seg.fontColor = _meSegmentCodeSKdict[Convert.ToDecimal(_seg.segmentCodeSk)].getFontColor();
                                }
                            }
                            else
                            {
                                _seg.color = _seg.getColor();
                                _seg.fontColor = _seg.getFontColor();
                            }

                            // Only named segments are kept. A segment whose code the lookup
                            // skipped never reaches this line.
                            if (!string.IsNullOrEmpty(_seg.segmentName))
                            {
                                wFMSegmentResult.Add(_seg);
                            }
                        }
                    }
                }
            }

            // Non-detail segments come first, then detail segments, each group ordered by start
            // time. For example, a detail segment at 9:00 follows a non-detail one at 10:00.
            List<WFMSegment> orderedResult = wFMSegmentResult.OrderBy(o => o.isDetailSegment ? 1 : 0).ThenBy(o => o.startDT).ToList(); ;

            Content = MakeListView(orderedResult, _selectedDate);

            // Installed after the content change, so the toggle now leads back to the timeline.
            TimeLineList();
        }
        #endregion
    }
}
