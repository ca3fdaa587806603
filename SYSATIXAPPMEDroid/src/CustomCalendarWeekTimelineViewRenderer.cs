/*
 * Shows a week timeline on Android by wrapping a native WeekView for
 * CustomCalendarWeekTimelineView. When an element is attached, OnElementChanged sets up the
 * WeekView and gives it a MonthChangeEventDispatcher, which the control asks for each month's
 * events. The dispatcher fills the static Appointments list with a generated weekday schedule for
 * training users or with the server's perspectives. It then turns each State into a WeekViewEvent
 * named by the state's code. Tapping an event looks that code up in the view's own Appointments
 * list to show a time range and a description.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Java.Lang;
using Java.Util;
using SYSATIX.APP.ME;
using SYSATIX.APP.ME.Droid;
using SYSATIX.APP.ME.Resources;
using Com.Taltetix.Weekview;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(CustomCalendarWeekTimelineView), typeof(CustomCalendarWeekTimelineViewRenderer))]
namespace SYSATIX.APP.ME.Droid
{
	public class CustomCalendarWeekTimelineViewRenderer: ViewRenderer<CustomCalendarWeekTimelineView, WeekView>
	{
		/// <summary>
		/// Static, so every renderer and dispatcher shares it. Each month request clears and
		/// refills it, and GetEvents then reads it to build the events.
		/// </summary>
		private static List<State> Appointments = new List<State>();
		CustomCalendarWeekTimelineView customCalendarWeekTimelineView;


		public CustomCalendarWeekTimelineViewRenderer()
		{

		}

		/// <summary>
		/// Java's Date.Time counts milliseconds since the Unix epoch, so adding it to the epoch
		/// gives the same instant as a UTC DateTime. For example, 86,400,000 ms is one day after
		/// the epoch.
		/// </summary>
		public DateTime ConvertDateToDateTime (Java.Util.Date date)
		{
			DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			return epoch.AddMilliseconds((double)date.Time);
		}

		protected override void OnElementChanged (ElementChangedEventArgs<CustomCalendarWeekTimelineView> e)
		{
			base.OnElementChanged (e);

			// Setup runs only when a new element is attached; a detach, where NewElement is null,
			// leaves the existing native control alone.
			if (e.NewElement != null) {
				customCalendarWeekTimelineView = e.NewElement;
				WeekView weekView = new WeekView (this.Context);

				weekView.HourHeight = 90;

				weekView.NumberOfVisibleDays = 7;
				// Moves the view to six days after the view's selectedDate, after turning that
				// DateTime into a Calendar in the device's default time zone.
				weekView.GoToDate (GetCalendarDateTime (customCalendarWeekTimelineView.selectedDate.AddDays (6)));
				// 7.5 hours corresponds to 07:30.
				weekView.GoToHour (7.5);
				weekView.EventTextSize = 13;
				weekView.ColumnGap = 2;
				// The dispatcher is built here, so its reachability check runs once for each
				// attached element, before the native control is set.
				weekView.MonthChangeListener = new MonthChangeEventDispatcher (this, customCalendarWeekTimelineView);
				weekView.DateTimeInterpreter = new CustomDateTimeInterpreter ();
				weekView.EventClick += (sender, ee) => {

					// Event times come as Java Calendars. Both are turned into UTC DateTimes, so
					// the span and the local-time text below come from the same instants.
					DateTime endDate = ConvertDateToDateTime (ee.P0.EndTime.Time);
					DateTime startDate = ConvertDateToDateTime (ee.P0.StartTime.Time);

					TimeSpan diff = endDate.Subtract (startDate);

					// hh and mm are the zero-padded hours and minutes parts of the span, so a
					// 90-minute event gives 01:30.
					string totalTurnAroundTime = diff.ToString(@"hh\:mm");

					var message = startDate.ToLocalTime().ToString("MMM dd hh:mm tt") +  " to " +  endDate.ToLocalTime().ToString ("MMM dd hh:mm tt") + Environment.NewLine  + "(" + totalTurnAroundTime +")";
					// GetEvents names each event with its state's code, so the code finds the
					// matching state here. With no match, the description is empty.
					State appoinmentItem = customCalendarWeekTimelineView.Appointments.Find(x => x.code==ee.P0.Name);
					var appointmentDescription = appoinmentItem == null ? "" : appoinmentItem.description;

					Acr.UserDialogs.UserDialogs.Instance.Alert(message, appointmentDescription, AppResources.genericOkText);
				};


				SetNativeControl (weekView);
			}
		}

		/// <summary>
		/// Builds a Calendar in the default time zone from the DateTime's year, month, day, hour
		/// and minute. Java months count from 0, so March (3) is stored as 2. Fields not set here,
		/// such as seconds, keep their values from the moment the Calendar was created.
		/// </summary>
		public Java.Util.Calendar GetCalendarDateTime (DateTime dateTime)
		{
			Java.Util.Calendar calendar = Java.Util.Calendar.GetInstance (Java.Util.TimeZone.Default);
			calendar.Set (Java.Util.CalendarField.Minute, dateTime.Minute);
			calendar.Set (Java.Util.CalendarField.HourOfDay, dateTime.Hour);
			calendar.Set (Java.Util.CalendarField.DayOfMonth, dateTime.Day);
			calendar.Set (Java.Util.CalendarField.Month, dateTime.Month - 1);
			calendar.Set (Java.Util.CalendarField.Year, dateTime.Year);
			return calendar;
		}


		/// <summary>
		/// Answers the WeekView's month requests. It keeps the service client and the reachability
		/// result from construction. isReachable starts true, so training users, who skip the
		/// check, always get events.
		/// </summary>
		internal class MonthChangeEventDispatcher: Java.Lang.Object, WeekView.IMonthChangeListener
		{
			Android.Views.View sender;
			CustomCalendarWeekTimelineView customCalendarWeekTimelineView;
			IMEClient meClient;
			Util util;
			bool isReachable = true;
			public MonthChangeEventDispatcher (Android.Views.View sender, CustomCalendarWeekTimelineView customCalendarWeekTimelineView)
			{
				this.sender = sender;
				this.customCalendarWeekTimelineView = customCalendarWeekTimelineView;

				meClient = DependencyService.Get<IMEClient> ();
				util = new Util ();
			    // Training users skip the reachability check. For other users, .Result blocks
			    // until the check finishes; Task.Run keeps it off the UI thread's context so that
			    // it cannot deadlock. An unreachable host shows an alert, and the dispatcher then
			    // answers every month with no events instead of asking the server.
			    if (!Session.User.IsTrainingUser) {
					isReachable = Task.Run(() => util.WFMHostReachable(Session.User)).Result;
				    if(isReachable == false)
				     {
						Acr.UserDialogs.UserDialogs.Instance.Alert(AppConstants.HostNotReachableMsg, AppConstants.ServerOfflineMsg, AppConstants.GenericOkButtonTitle);
					    return;
				      }
			    }			   
			}

			/// <summary>
			/// Refills the shared list for the month, then maps each State to a WeekViewEvent. Ids
			/// count up from 0 within this call only, and each name is the state's code, which the
			/// tap handler uses for its lookup.
			/// </summary>
			IList<WeekViewEvent> GetEvents(int year, int month) {
				List<WeekViewEvent> events = new List<WeekViewEvent>();

				long eventId = 0;
				WeekViewEvent eventItem;


				// The called method is marked async but contains no await, so it runs to the end
				// before this call returns, and the list is complete when the loop reads it.
				setWeekAndSingleDayViewEvents (year, month);

				foreach (State item in Appointments) {
					//Create new event for DayTimeline & WeekTimeline

					eventItem = new WeekViewEvent (eventId++, item.code, (GetCalendarDateTime(item.startTime)), (GetCalendarDateTime(item.stopTime)));

					eventItem.Color = Utilities.ConvertStateColor (item.color);

					events.Add (eventItem);
				}
				return events;
			}



			/// <summary>
			/// When the host was unreachable at construction, every month gets an empty list and
			/// the server is not asked.
			/// </summary>
			public IList<WeekViewEvent> OnMonthChange (int newYear, int newMonth)
			{
				return isReachable ? GetEvents(newYear, newMonth) : new List<WeekViewEvent> ();
			}

			/// <summary>
			/// Same conversion as the renderer's GetCalendarDateTime, kept on the nested class so
			/// GetEvents can call it.
			/// </summary>
			private Java.Util.Calendar GetCalendarDateTime (DateTime dateTime)
			{
				Java.Util.Calendar calendar = Java.Util.Calendar.GetInstance (Java.Util.TimeZone.Default);
				calendar.Set (Java.Util.CalendarField.Minute, dateTime.Minute);
				calendar.Set (Java.Util.CalendarField.HourOfDay, dateTime.Hour);
				calendar.Set (Java.Util.CalendarField.DayOfMonth, dateTime.Day);
				calendar.Set (Java.Util.CalendarField.Month, dateTime.Month - 1);
				calendar.Set (Java.Util.CalendarField.Year, dateTime.Year);
				return calendar;
			}

			/// <summary>
			/// Loads every state from the 1st to the last day of the month into the shared list.
			/// The view's Appointments list gets the first state of each code, for the tap lookup.
			/// </summary>
			async void setWeekAndSingleDayViewEvents(int year, int month) {
				// Cleared first so the shared list holds only this month's states. The view's list
				// is never cleared here and only grows.
				Appointments.Clear ();
				// theDate starts at midnight on the 1st. It steps through the month for the
				// training schedule and is the start date sent to the server.
				DateTime theDate = new DateTime (year, month, 1);

				// Date time last day number
				DateTime lastDayOfMonth = new DateTime (year, month, DateTime.DaysInMonth (year, month));

				List<Perspective> lPerspective;

				// Training users get a generated schedule instead of a server call. All states go
				// into one list wrapped in a single Perspective, so the copy loop below handles
				// them like server data.
				if(Session.User.IsTrainingUser) {
					lPerspective = new List<Perspective>();
					List<State> lstState = new List<State>();					
					Perspective perspective = new Perspective{ states = lstState  };
					lPerspective.Add(perspective);

				while (theDate <= lastDayOfMonth) {
								
				DayOfWeek dow = theDate.DayOfWeek;
			    // Monday, Wednesday and Friday get a 09:00 to 17:00 day, Tuesday and Thursday take
			    // the branch below, and weekends get no states.
			    if(!(dow.Equals(DayOfWeek.Saturday) || dow.Equals(DayOfWeek.Sunday) || dow.Equals(DayOfWeek.Tuesday) || dow.Equals(DayOfWeek.Thursday)))
				 {
				    // Every day reuses the same seven codes. The view's list, deduplicated by
				    // code, keeps only the first day's states, while the shared list keeps all of
				    // them.
				    State clockIn = new State("-102147482581", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", theDate.AddHours(9), theDate.AddHours(11), theDate);
				    State breakFirst = new State("-102147482582", "-102147483315.0", "Break 1st", "First Break", "65280.0", "0.0", theDate.AddHours(11), theDate.AddHours(11).AddMinutes(15), theDate);
				    State adminWorkPostFirst = new State("-102147482583", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", theDate.AddHours(11).AddMinutes(15), theDate.AddHours(13), theDate);
				    State lunch = new State("-102147482584", "-102147483315.0", "Lunch", "Lunch Break", "16777215.0", "0.0", theDate.AddHours(13), theDate.AddHours(14), theDate);
				    State adminWorkPostLunch = new State("-102147482585", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", theDate.AddHours(14), theDate.AddHours(15), theDate);
				    State breakLast = new State("-102147482586", "-102147483315.0", "Break Last", "Last Break", "65280.0", "0.0", theDate.AddHours(15), theDate.AddHours(15).AddMinutes(15), theDate);
				    State adminWorkPostLast = new State("-102147482587", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", theDate.AddHours(15).AddMinutes(15), theDate.AddHours(17), theDate);					
					lstState.Add(clockIn);	
					lstState.Add(breakFirst);					
					lstState.Add(adminWorkPostFirst);
				    lstState.Add(breakLast);
				    lstState.Add(adminWorkPostLunch);	
					lstState.Add(lunch);
				    lstState.Add(adminWorkPostLast);
								    		
				    }
					else if (dow.Equals(DayOfWeek.Tuesday) || dow.Equals(DayOfWeek.Thursday))
					{
                    // Tuesday and Thursday run from 08:30 to 17:30, with both breaks moved and
                    // lunch still at 13:00.
                    State  clockIn = new State("-102147482581", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", theDate.AddHours(8).AddMinutes(30), theDate.AddHours(10).AddMinutes(30), theDate);
					State breakFirst = new State("-102147482582", "-102147483315.0", "Break 1st", "First Break", "65280.0", "0.0", theDate.AddHours(10).AddMinutes(30), theDate.AddHours(10).AddMinutes(45), theDate);
				    State adminWorkPostFirst = new State("-102147482583", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", theDate.AddHours(10).AddMinutes(45), theDate.AddHours(13), theDate);
				    State lunch = new State("-102147482584", "-102147483315.0", "Lunch", "Lunch Break", "16777215.0", "0.0", theDate.AddHours(13), theDate.AddHours(14), theDate);
				    State adminWorkPostLunch = new State("-102147482585", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", theDate.AddHours(14), theDate.AddHours(15).AddMinutes(30), theDate);
				    State breakLast = new State("-102147482586", "-102147483315.0", "Break Last", "Last Break", "65280.0", "0.0", theDate.AddHours(15).AddMinutes(30), theDate.AddHours(15).AddMinutes(45), theDate);
				    State adminWorkPostLast = new State("-102147482587", "-102147483315.0", "Admin Work", "Administration Work", "65535.0", "0.0", theDate.AddHours(15).AddMinutes(45), theDate.AddHours(17).AddMinutes(30), theDate);

					lstState.Add(clockIn);	
					lstState.Add(breakFirst);					
					lstState.Add(adminWorkPostFirst);
				    lstState.Add(breakLast);
				    lstState.Add(adminWorkPostLunch);	
					lstState.Add(lunch);
				    lstState.Add(adminWorkPostLast);

					}	
					// Steps one day at a time. The last day is included because lastDayOfMonth is
					// also at midnight, the same time of day as theDate.
					theDate = theDate.AddDays(1);			
				 }

				 foreach(var _perspective in lPerspective)
				 {
								
			  foreach(var state in _perspective.states) {
			  
			    // The view's list keeps one state per code for the tap lookup; the shared list
			    // gets every state for drawing.
			    if (!customCalendarWeekTimelineView.Appointments.Exists(x => x.code == state.code))
			    customCalendarWeekTimelineView.Appointments.Add(state);
				Appointments.Add (state);
				}	
			   }
			}
				else {
					// .Result blocks until the server returns the month's perspectives; the call runs
					// off the UI thread's context so that it cannot deadlock.
					lPerspective = Task.Run(() => meClient.TimeResolution(Session.User.DatabaseID, Session.User.EmpId, theDate, lastDayOfMonth)).Result;

				
					// Same copy as in the training branch: every state goes into the shared list,
					// and only states whose code is not yet in the view's list are added to it.
					foreach(var _perspective in lPerspective)
					{

						foreach(var state in _perspective.states) {
							
							if (!customCalendarWeekTimelineView.Appointments.Exists(x => x.code == state.code))
								customCalendarWeekTimelineView.Appointments.Add(state);
							Appointments.Add (state);


						}


					}
				}
		}
	}




		/// <summary>
		/// Carries a year and month pair. The setters are internal, so only this assembly can fill
		/// them.
		/// </summary>
		public class MonthChangedEventArgs : EventArgs
		{
			/// <summary>
			/// Gets the new year.
			/// </summary>
			public int newYear { get; internal set; }

			/// <summary>
			/// Gets the new month.
			/// </summary>
			public int newMonth { get; internal set; }
		}
	}
}
