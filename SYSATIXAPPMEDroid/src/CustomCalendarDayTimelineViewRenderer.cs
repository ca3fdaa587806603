/*
 * Shows the element as a native one-day WeekView timeline and fills it with work states for the
 * month of the selected date. The renderer builds and configures the view, then hands it a
 * MonthChangeEventDispatcher. When the view asks for a month, the dispatcher loads states into the
 * shared static Appointments list, either from generated training data or from the IMEClient
 * service, and turns them into WeekViewEvents. Loading also adds the first state of each code to
 * the element's own Appointments list, which the event-tap handler searches by code to title its
 * alert. Scrolling writes the date back to the element's selectedDate, which decides the month
 * that OnMonthChange fills.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Taltetix.Weekview;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Telerik.XamarinForms;

[assembly: ExportRenderer(typeof(SYSATIX.APP.ME.CustomCalendarDayTimelineView), typeof(SYSATIX.APP.ME.Droid.CustomCalendarDayTimelineViewRenderer))]

namespace SYSATIX.APP.ME.Droid
{
    /// <summary>
    /// Forms renderer whose native control is the WeekView built in OnElementChanged. This renderer
    /// sets a native control only once a non-null element arrives.
    /// </summary>
    public class CustomCalendarDayTimelineViewRenderer : ViewRenderer<CustomCalendarDayTimelineView, WeekView>
    {
        /// <summary>
        /// Static, so every renderer instance and every dispatcher share one list. The load methods
        /// clear and refill it, and GetEvents reads it straight after.
        /// </summary>
        private  static List<State> Appointments = new List<State>();

        CustomCalendarDayTimelineView customCalendarDayTimelineView;

        /// <summary>
        /// Java Date.Time counts milliseconds since 1970-01-01 UTC, so adding them to that epoch
        /// gives a UTC DateTime; for example, 90000000 ms gives 1970-01-02 01:00 UTC. Callers call
        /// ToLocalTime before showing the value.
        /// </summary>
        public DateTime ConvertDateToDateTime(Java.Util.Date date)
        {
            DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return dateTime.AddMilliseconds(date.Time);
        }
        protected override void OnElementChanged(ElementChangedEventArgs<CustomCalendarDayTimelineView> e)
        {
            base.OnElementChanged(e);


            // Only a new element builds a view; with a null NewElement this method does nothing
            // beyond the base call.
            if (e.NewElement != null)
            {
                customCalendarDayTimelineView = e.NewElement;

                WeekView weekViewTimeline = new WeekView(Context);             
                weekViewTimeline.HourHeight = 180;
                // One visible day makes the week view a single-day timeline.
                weekViewTimeline.NumberOfVisibleDays = 1;
                // Jumps to the element's selectedDate; GetCalendarDateTime turns the .NET date
                // into a Java Calendar in the device time zone.
                weekViewTimeline.GoToDate(GetCalendarDateTime(customCalendarDayTimelineView.selectedDate));              
                // 7.5 hours is 07:30, so the view first scrolls to half past seven.
                weekViewTimeline.GoToHour(7.5);                
                weekViewTimeline.EventTextSize = 26;
                // The dispatcher's constructor runs here, so the host reachability check, and any
                // alert it shows, happens while the view is being built and before any month is
                // requested.
                weekViewTimeline.MonthChangeListener = new MonthChangeEventDispatcher(this, customCalendarDayTimelineView);
                // Keeps the element's selectedDate in step with the day scrolled to. OnMonthChange
                // compares against this date's month, so scrolling into another month changes
                // which month gets events.
                weekViewTimeline.Scroll += (sender, se) =>
            {
                customCalendarDayTimelineView.selectedDate = ConvertDateToDateTime(se.P0.Time).ToLocalTime();
            };

                weekViewTimeline.DateTimeInterpreter = new CustomDateTimeInterpreter();

                // Tapping an event shows its local start and end and its length, titled by the
                // description of the element's state with the same code.
                weekViewTimeline.EventClick += (sender, ee) =>
                {                   
                    var endTime = ConvertDateToDateTime(ee.P0.EndTime.Time);
                    // The difference is taken on UTC values and formatted as hours and minutes;
                    // for example, 10:30 to 10:45 gives "00:15".
                    var timeDif = endTime.Subtract(ConvertDateToDateTime(ee.P0.StartTime.Time)).ToString("hh\\:mm");
                    // Uses 12-hour times with AM/PM, e.g. "Mar 13 08:30 AM to Mar 13 10:30 AM",
                    // then the duration in brackets on a new line.
                    var message = $"{ConvertDateToDateTime(ee.P0.StartTime.Time).ToLocalTime().ToString("MMM dd hh:mm tt")} to {ConvertDateToDateTime(ee.P0.EndTime.Time).ToLocalTime().ToString("MMM dd hh:mm tt")}{Environment.NewLine}({timeDif})";

                // The event's Name holds the state code set in GetEvents, so the code links the
                // tapped event back to a state.
                var selectedState = customCalendarDayTimelineView.Appointments.Find(x => x.code == ee.P0.Name);
                // When no state has that code, the alert gets an empty title instead of
                // dereferencing null.
                var stateDescription = selectedState == null ? "": selectedState.description;
                    Acr.UserDialogs.UserDialogs.Instance.Alert(message, stateDescription, SYSATIX.APP.ME.Resources.AppResources.genericOkText);
                };

                // Every setting above is applied before the view is attached as the native
                // control.
                SetNativeControl(weekViewTimeline);
            }
        }

        /// <summary>
        /// Copies minute, hour, day, month and year into a Calendar created for the current moment
        /// in the device time zone, so seconds and milliseconds keep the current time's values.
        /// Java months start at 0, so DateTime month 3 (March) is set as 2.
        /// </summary>
        private Java.Util.Calendar GetCalendarDateTime(DateTime dateTime)
        {
            var calendar = Java.Util.Calendar.GetInstance(Java.Util.TimeZone.Default);
            calendar.Set(Java.Util.CalendarField.Minute, dateTime.Minute);
            calendar.Set(Java.Util.CalendarField.HourOfDay, dateTime.Hour);
            calendar.Set(Java.Util.CalendarField.DayOfMonth, dateTime.Day);
            calendar.Set(Java.Util.CalendarField.Month, dateTime.Month - 1);
            calendar.Set(Java.Util.CalendarField.Year, dateTime.Year);
            return calendar;
        }

        /// <summary>
        /// WeekView's month callback. At construction it decides whether the server can be used; on
        /// each month request it then loads states for the selected month and converts them to
        /// WeekViewEvents.
        /// </summary>
        internal class MonthChangeEventDispatcher : Java.Lang.Object, WeekView.IMonthChangeListener
        {
            Android.Views.View sender;
            CustomCalendarDayTimelineView customCalendarDayTimelineView;

            /// <summary>
            /// Service client from the Forms DependencyService, used by the non-training load
            /// paths.
            /// </summary>
            IMEClient meClient = null;
            Util util = null;
            /// <summary>
            /// Copied once from the element at construction. Only the week loader reads it, and
            /// there a true value skips the server call and keeps the previous contents of
            /// Appointments.
            /// </summary>
            bool isLoaded = false;
            /// <summary>
            /// Stays true unless the check in the constructor fails; while it is false,
            /// OnMonthChange returns no events.
            /// </summary>
            bool isReachable = true;
            public MonthChangeEventDispatcher(Android.Views.View sender, CustomCalendarDayTimelineView customCalendarDayTimelineView)
            {

                this.sender = sender;
                this.customCalendarDayTimelineView = customCalendarDayTimelineView;
                meClient = DependencyService.Get<IMEClient>();
                util = new Util();
                isLoaded = customCalendarDayTimelineView.isLoaded;
                // Blocks on the reachability check, which Task.Run keeps off the UI thread's context
                // so that it cannot deadlock; training users skip it because their data is
                // generated locally. An unreachable host gets no requests from this dispatcher.
                isReachable = Session.User.IsTrainingUser || Task.Run(() => util.WFMHostReachable(Session.User)).Result;
                // The alert is the only reaction here; the flag left false is what later stops
                // OnMonthChange from loading.
                if (!isReachable)
                {
                    Acr.UserDialogs.UserDialogs.Instance.Alert(AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);
                    return;
                }
            }

            /// <summary>
            /// Loads the month's states and maps each to an event with an id counting from 0 within
            /// this call, the state code as its name, and the state's start and stop times. An
            /// empty or null color gives white; otherwise the string is converted by
            /// Utilities.ConvertStateColor.
            /// </summary>
            private IList<WeekViewEvent> GetEvents(int year, int month)
            {
                IList<WeekViewEvent> events = new List<WeekViewEvent>();
                var eventId = 0;
                // Fills the static Appointments list for the whole month before the loop below
                // reads it.
                setWeekAndSingleDayViewEvents(year, month);

                foreach (State appointment in Appointments)
                {
                    var weekViewEvent = new WeekViewEvent(eventId++, appointment.code, GetCalendarDateTime(appointment.startTime), GetCalendarDateTime(appointment.stopTime));
                    if (string.IsNullOrEmpty(appointment.color))
                    {
                        weekViewEvent.Color = Android.Graphics.Color.White;
                    }

                    else

                        weekViewEvent.Color = Utilities.ConvertStateColor(appointment.color);

                    events.Add(weekViewEvent);
                }
                return events;
            }
            /// <summary>
            /// Same mapping as the month overload, but the states come from the week around the
            /// given day.
            /// </summary>
            private IList<WeekViewEvent> GetEvents(int year, int month, int day)
            {
                IList<WeekViewEvent> events = new List<WeekViewEvent>();
                var eventId = 0;
                setWeekAndSingleDayViewEvents(year, month, day);

                foreach (State appointment in Appointments)
                {
                    var weekViewEvent = new WeekViewEvent(eventId++, appointment.code, GetCalendarDateTime(appointment.startTime), GetCalendarDateTime(appointment.stopTime));
                    if (string.IsNullOrEmpty(appointment.color))
                    {
                        weekViewEvent.Color = Android.Graphics.Color.White;
                    }

                    else

                        weekViewEvent.Color = Utilities.ConvertStateColor(appointment.color);

                    events.Add(weekViewEvent);
                }

                return events;
            }
            /// <summary>
            /// WeekView passes a 1-based month, matching DateTime.Month, and keeps what it gets for
            /// that month, so the selected date's month gets all of its events; any other month (or
            /// every month once the host was found unreachable) gets an empty list.
            /// </summary>
            public IList<WeekViewEvent> OnMonthChange(int newYear, int newMonth)
            {
                var selectedDate = customCalendarDayTimelineView.selectedDate;
                var events = new List<WeekViewEvent>();
                if (selectedDate.Month == newMonth && isReachable)
                    events = (List<WeekViewEvent>)GetEvents(selectedDate.Year, selectedDate.Month);
                return events;
            }
            /// <summary>
            /// Same conversion as the renderer's GetCalendarDateTime, kept here so the dispatcher
            /// needs no renderer instance to call it.
            /// </summary>
            private Java.Util.Calendar GetCalendarDateTime(DateTime dateTime)
            {
                var calendar = Java.Util.Calendar.GetInstance(Java.Util.TimeZone.Default);
                calendar.Set(Java.Util.CalendarField.Minute, dateTime.Minute);
                calendar.Set(Java.Util.CalendarField.HourOfDay, dateTime.Hour);
                calendar.Set(Java.Util.CalendarField.DayOfMonth, dateTime.Day);
                calendar.Set(Java.Util.CalendarField.Month, dateTime.Month - 1);
                calendar.Set(Java.Util.CalendarField.Year, dateTime.Year);
                return calendar;
            }


            /// <summary>
            /// Although async, it contains no await, so it runs fully before returning and the
            /// caller sees the filled list. Server calls run off the UI thread's context (Task.Run)
            /// so that waiting on them cannot deadlock.
            /// </summary>
            private async void setWeekAndSingleDayViewEvents(int year, int month)
            {
                // Cleared first so each month load replaces the previous month's states rather
                // than adding to them.
                Appointments.Clear();
                // The range runs from the first to the last day of the month, both at midnight;
                // for February 2024 that is Feb 1 to Feb 29.
                var currentMonDate = new DateTime(year, month, 1);
                var lastDayOfMonth = new DateTime(year, month, DateTime.DaysInMonth(year, month));
              
                // Training users get a generated schedule instead of a server call.
                if (Session.User.IsTrainingUser)
                {
                    List<Perspective> timeResolution = new List<Perspective>();
                    var trainingStates = new List<State>();
                    var trainingPerspective = new Perspective { states = trainingStates };
                    timeResolution.Add(trainingPerspective);
                    // Visits each day of the month, the last day included; weekends get no states.
                    while (currentMonDate <= lastDayOfMonth)
                    {
                        if (!currentMonDate.DayOfWeek.Equals(DayOfWeek.Saturday) && !currentMonDate.DayOfWeek.Equals(DayOfWeek.Sunday))
                        {
                            // Tuesdays and Thursdays run 08:30 to 17:30 and other weekdays 09:00
                            // to 17:00. Each day is seven back-to-back states: work, a 15-minute
                            // break, work, a one-hour lunch at 13:00, work, a 15-minute break,
                            // work. The same codes repeat from day to day.
                            if (currentMonDate.DayOfWeek.Equals(DayOfWeek.Tuesday) || currentMonDate.DayOfWeek.Equals(DayOfWeek.Thursday))
                            {
                                var clockIn = new State("-102147482581", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", currentMonDate.AddHours(8).AddMinutes(30), currentMonDate.AddHours(10).AddMinutes(30), currentMonDate);
                                var breakFirst = new State("-102147482582", "-102147483315.0", "Break 1st", "First Break", "65280.0", "0.0", currentMonDate.AddHours(10).AddMinutes(30), currentMonDate.AddHours(10).AddMinutes(45), currentMonDate);
                                var adminWorkPostFirst = new State("-102147482583", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", currentMonDate.AddHours(10).AddMinutes(45), currentMonDate.AddHours(13), currentMonDate);
                                var lunch = new State("-102147482584", "-102147483315.0", "Lunch", "Lunch Break", "16777215.0", "0.0", currentMonDate.AddHours(13), currentMonDate.AddHours(14), currentMonDate);
                                var adminWorkPostLunch = new State("-102147482585", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", currentMonDate.AddHours(14), currentMonDate.AddHours(15).AddMinutes(30), currentMonDate);
                                var breakLast = new State("-102147482586", "-102147483315.0", "Break Last", "Last Break", "65280.0", "0.0", currentMonDate.AddHours(15).AddMinutes(30), currentMonDate.AddHours(15).AddMinutes(45), currentMonDate);
                                var adminWorkPostLast = new State("-102147482587", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", currentMonDate.AddHours(15).AddMinutes(45), currentMonDate.AddHours(17).AddMinutes(30), currentMonDate);
                                // Added out of time order; each state still carries its own start
                                // and stop, and those are what GetEvents uses.
                                trainingStates.Add(clockIn);
                                trainingStates.Add(breakFirst);
                                trainingStates.Add(adminWorkPostFirst);
                                trainingStates.Add(breakLast);
                                trainingStates.Add(adminWorkPostLunch);
                                trainingStates.Add(lunch);
                                trainingStates.Add(adminWorkPostLast);
                            }
                            else
                            {
                                var clockIn = new State("-102147482581", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", currentMonDate.AddHours(9), currentMonDate.AddHours(11), currentMonDate);
                                var breakFirst = new State("-102147482582", "-102147483315.0", "Break 1st", "First Break", "65280.0", "0.0", currentMonDate.AddHours(11), currentMonDate.AddHours(11).AddMinutes(15), currentMonDate);
                                var adminWorkPostFirst = new State("-102147482583", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", currentMonDate.AddHours(11).AddMinutes(15), currentMonDate.AddHours(13), currentMonDate);
                                var lunch = new State("-102147482584", "-102147483315.0", "Lunch", "Lunch Break", "16777215.0", "0.0", currentMonDate.AddHours(13), currentMonDate.AddHours(14), currentMonDate);
                                var adminWorkPostLunch = new State("-102147482585", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", currentMonDate.AddHours(14), currentMonDate.AddHours(15), currentMonDate);
                                var breakLast = new State("-102147482586", "-102147483315.0", "Break Last", "Last Break", "65280.0", "0.0", currentMonDate.AddHours(15), currentMonDate.AddHours(15).AddMinutes(15), currentMonDate);
                                var adminWorkPostLast = new State("-102147482587", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", currentMonDate.AddHours(15).AddMinutes(15), currentMonDate.AddHours(17), currentMonDate);
                                trainingStates.Add(clockIn);
                                trainingStates.Add(breakFirst);
                                trainingStates.Add(adminWorkPostFirst);
                                trainingStates.Add(breakLast);
                                trainingStates.Add(adminWorkPostLunch);
                                trainingStates.Add(lunch);
                                trainingStates.Add(adminWorkPostLast);
                            }
                        }
                        currentMonDate = currentMonDate.AddDays(1);
                    }
                    // The single perspective wraps the generated states in the same shape the
                    // TimeResolution call returns, so this copy loop matches the server path.
                    foreach (var weekPerspective in timeResolution)
                    {
                        foreach (var state in weekPerspective.states)
                        {

                            // The element's list is never cleared here, so it keeps the first
                            // state of each code across loads; it backs the tap lookup by code.
                            if (!customCalendarDayTimelineView.Appointments.Exists(x => x.code == state.code))
                                customCalendarDayTimelineView.Appointments.Add(state);
                            // The shared list gets every state, repeated codes included, so every
                            // day's blocks become events.
                            Appointments.Add(state);

                        }
                    }
                }
                else
                {
                    // Domain-authenticated users are looked up by user name and password and get a
                    // flat list of states. Other users are looked up by employee id and get
                    // perspectives that each hold states.
                    if (Session.User.IsAuthenticatedByDomain)
                    {
                        // .Result blocks until the call ends and rethrows a failure wrapped in an
                        // AggregateException. The range passed is the month's first to last day.
                        foreach (var state in Task.Run(() => meClient.GetWFOTimeResolution(Session.User.DatabaseID, Session.User.userName, Session.User.password, currentMonDate, lastDayOfMonth, Session.User.isEncrypted)).Result)
                        {                                   
                            if (!customCalendarDayTimelineView.Appointments.Exists(x => x.code == state.code))
                                customCalendarDayTimelineView.Appointments.Add(state);
                            Appointments.Add(state);
                        }
                    }
                    else
                    {
                        // Here the end is one day past the last day of the month, e.g. March 1 to
                        // April 1 for March.
                        var timeResolution = Task.Run(() => meClient.TimeResolution(Session.User.DatabaseID, Session.User.EmpId, currentMonDate, lastDayOfMonth.AddDays(1))).Result;
                        foreach (var weekPerspective in timeResolution)
                        {
                            foreach (var state in weekPerspective.states)
                            {                                       
                                if (!customCalendarDayTimelineView.Appointments.Exists(x => x.code == state.code))
                                    customCalendarDayTimelineView.Appointments.Add(state);
                                Appointments.Add(state);
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Loads the Sunday-to-Sunday week around the given day. Unlike the month loader, it
            /// clears Appointments only when it is about to refill it, so for a non-training user
            /// with isLoaded set, the list keeps what the last load put there.
            /// </summary>
            private async void setWeekAndSingleDayViewEvents(int year, int month, int day)
            {
                var selectedDate = new DateTime(year, month, day);
                // DayOfWeek counts Sunday as 0, so this steps back to the Sunday on or before the
                // date. For example, Wednesday 13 March 2024 (value 3) gives Sunday 10 March, and
                // the end is Sunday 17 March.
                var startDateOfWeek = selectedDate.AddDays((int)DayOfWeek.Sunday - (int)selectedDate.DayOfWeek);
                var endDateOfWeek = startDateOfWeek.AddDays(7);
                if (Session.User.IsTrainingUser)
                {
                    Appointments.Clear();
                    List<Perspective> timeResolution = new List<Perspective>();
                    var trainingStates = new List<State>();
                    var trainingPerspective = new Perspective { states = trainingStates };
                    timeResolution.Add(trainingPerspective);
                   
                    // Both Sundays are included, so eight dates are visited, but the weekend check
                    // skips both Sundays and the Saturday.
                    while (startDateOfWeek <= endDateOfWeek)
                    {
                        if (!startDateOfWeek.DayOfWeek.Equals(DayOfWeek.Saturday) && !startDateOfWeek.DayOfWeek.Equals(DayOfWeek.Sunday))
                        {
                            // Uses the same Tuesday/Thursday and other-weekday schedules as the
                            // month loader.
                            if (startDateOfWeek.DayOfWeek.Equals(DayOfWeek.Tuesday) || startDateOfWeek.DayOfWeek.Equals(DayOfWeek.Thursday))
                            {
                                var clockIn = new State("-102147482581", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", startDateOfWeek.AddHours(8).AddMinutes(30), startDateOfWeek.AddHours(10).AddMinutes(30), startDateOfWeek);
                                var breakFirst = new State("-102147482582", "-102147483315.0", "Break 1st", "First Break", "65280.0", "0.0", startDateOfWeek.AddHours(10).AddMinutes(30), startDateOfWeek.AddHours(10).AddMinutes(45), startDateOfWeek);
                                var adminWorkPostFirst = new State("-102147482583", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", startDateOfWeek.AddHours(10).AddMinutes(45), startDateOfWeek.AddHours(13), startDateOfWeek);
                                var lunch = new State("-102147482584", "-102147483315.0", "Lunch", "Lunch Break", "16777215.0", "0.0", startDateOfWeek.AddHours(13), startDateOfWeek.AddHours(14), startDateOfWeek);
                                var adminWorkPostLunch = new State("-102147482585", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", startDateOfWeek.AddHours(14), startDateOfWeek.AddHours(15).AddMinutes(30), startDateOfWeek);
                                var breakLast = new State("-102147482586", "-102147483315.0", "Break Last", "Last Break", "65280.0", "0.0", startDateOfWeek.AddHours(15).AddMinutes(30), startDateOfWeek.AddHours(15).AddMinutes(45), startDateOfWeek);
                                var adminWorkPostLast = new State("-102147482587", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", startDateOfWeek.AddHours(15).AddMinutes(45), startDateOfWeek.AddHours(17).AddMinutes(30), startDateOfWeek);
                                trainingStates.Add(clockIn);
                                trainingStates.Add(breakFirst);
                                trainingStates.Add(adminWorkPostFirst);
                                trainingStates.Add(breakLast);
                                trainingStates.Add(adminWorkPostLunch);
                                trainingStates.Add(lunch);
                                trainingStates.Add(adminWorkPostLast);
                            }
                            else
                            {
                                var clockIn = new State("-102147482581", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", startDateOfWeek.AddHours(9), startDateOfWeek.AddHours(11), startDateOfWeek);
                                var breakFirst = new State("-102147482582", "-102147483315.0", "Break 1st", "First Break", "65280.0", "0.0", startDateOfWeek.AddHours(11), startDateOfWeek.AddHours(11).AddMinutes(15), startDateOfWeek);
                                var adminWorkPostFirst = new State("-102147482583", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", startDateOfWeek.AddHours(11).AddMinutes(15), startDateOfWeek.AddHours(13), startDateOfWeek);
                                var lunch = new State("-102147482584", "-102147483315.0", "Lunch", "Lunch Break", "16777215.0", "0.0", startDateOfWeek.AddHours(13), startDateOfWeek.AddHours(14), startDateOfWeek);
                                var adminWorkPostLunch = new State("-102147482585", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", startDateOfWeek.AddHours(14), startDateOfWeek.AddHours(15), startDateOfWeek);
                                var breakLast = new State("-102147482586", "-102147483315.0", "Break Last", "Last Break", "65280.0", "0.0", startDateOfWeek.AddHours(15), startDateOfWeek.AddHours(15).AddMinutes(15), startDateOfWeek);
                                var adminWorkPostLast = new State("-102147482587", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", startDateOfWeek.AddHours(15).AddMinutes(15), startDateOfWeek.AddHours(17), startDateOfWeek);
                                trainingStates.Add(clockIn);
                                trainingStates.Add(breakFirst);
                                trainingStates.Add(adminWorkPostFirst);
                                trainingStates.Add(breakLast);
                                trainingStates.Add(adminWorkPostLunch);
                                trainingStates.Add(lunch);
                                trainingStates.Add(adminWorkPostLast);
                            }
                        }
                        startDateOfWeek = startDateOfWeek.AddDays(1);
                    }

                    foreach (var weekPerspective in timeResolution)
                    {
                        foreach (var state in weekPerspective.states)
                        {

                            // As in the month loader, the element's list gets only the first state
                            // of each code.
                            if (!customCalendarDayTimelineView.Appointments.Exists(x => x.code == state.code))
                                customCalendarDayTimelineView.Appointments.Add(state);
                            Appointments.Add(state);

                        }
                    }
                    
                   
                }
                else
                {
                    if (Session.User.IsAuthenticatedByDomain)
                    {
                        // With isLoaded set, the server is skipped and Appointments stays as it
                        // was.
                        if (!isLoaded)
                        {
                            Appointments.Clear();
                            foreach (var state in Task.Run(() => meClient.GetWFOTimeResolution(Session.User.DatabaseID, Session.User.userName, Session.User.password, startDateOfWeek, endDateOfWeek, Session.User.isEncrypted)).Result)
                            {
                                
                                    if (!customCalendarDayTimelineView.Appointments.Exists(x => x.code == state.code))
                                        customCalendarDayTimelineView.Appointments.Add(state);
                                    Appointments.Add(state);
                            }
                        }
                    }
                    else
                    {
                        if (!isLoaded)
                        {
                            Appointments.Clear();
                            // The end passed is one day past the closing Sunday.
                            var timeResolution = Task.Run(() => meClient.TimeResolution(Session.User.DatabaseID, Session.User.EmpId, startDateOfWeek, endDateOfWeek.AddDays(1))).Result;
                            foreach (var weekPerspective in timeResolution)
                            {
                                foreach (State appointment in weekPerspective.states)
                                {                                 
                                        if (!customCalendarDayTimelineView.Appointments.Exists(x => x.code == appointment.code))
                                            customCalendarDayTimelineView.Appointments.Add(appointment);
                                        Appointments.Add(appointment);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Holds a year and a month that only code in this assembly can set.
        /// </summary>
        public class MonthChangedEventArgs : EventArgs
        {
            public int newYear { get; internal set; }
            public int newMonth { get; internal set; }
        }
    }
}
