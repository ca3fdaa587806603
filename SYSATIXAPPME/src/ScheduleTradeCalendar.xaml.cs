using System;
using System.Collections.Generic;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;

namespace SYSATIX.APP.ME
{
	public partial class ScheduleTradeCalendar : ContentPage
	{
		public event EventHandler<SegmentSummary> selected;

		private IMEClient meClient;

		private IUtil util;

		/// <summary>
		/// Keyed by date at midnight, so BindSegmentsTable can match the selected day with an
		/// equality test.
		/// </summary>
		private Dictionary<DateTime, SegmentSummary> segmentRange = new Dictionary<DateTime, SegmentSummary>();

		/// <summary>
		/// The month fetch last started. BindSegmentsTable waits for it, as the fetch replaces
		/// segmentRange.
		/// </summary>
		private Task fetching = Task.CompletedTask;

		/// <summary>
		/// Counts the month fetches started, so that an earlier one finishing last is dropped.
		/// </summary>
		private int fetchesStarted;

		private CustomCalendarMonthView sfCalendar;

		private RadCalendar radCalendar;

		public ScheduleTradeCalendar ()
		{
			InitializeComponent ();

			Title = SYSATIX.APP.ME.Resources.AppResources.scheduleTradeCalendarPageTitle;

			if (Session.User.IsTrainingUser) {
				Title = SYSATIX.APP.ME.Resources.AppResources.genericTrainingText + " - " + Title;
			}

			if (Device.OS == TargetPlatform.Windows || Device.OS == TargetPlatform.Android)
			{
				BackgroundImage = AppConstants.BackgroundImage;
			} else
			{
				// iOS and other platforms
				BackgroundColor = Color.White;
			}

			meClient = DependencyService.Get<IMEClient>();
			util = DependencyService.Get<IUtil>();

			// Only display a custom Syncfusion calendar for the Windows platform
			if (Device.OS == TargetPlatform.Windows) {
				sfCalendar = new CustomCalendarMonthView();
				sfCalendar.IsCellTemplate = true;
				sfCalendar.IsScheduleTradeCalendar = true;
				// The Windows path hands the calendar to the Syncfusion view and returns, so
				// radCalendar stays null on Windows.
				sfCalendar.SelectionChanged += async (object sender, DateTime date) => {

					// Ignore the time of day on the selected date received from the Syncfusion calendar 
					DateTime calDate = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
					BindSegmentsTable(calDate);
				};

				fetching = BindCalendarSelectable(DateTime.Today);
				BindSegmentsTable(DateTime.Today);
				calendar.Content = sfCalendar;
				return;
			} 

			// Binding a standard UI Telerik radCalendar to the calendar UI component.
			radCalendar = new RadCalendar();
			// A null NewValue comes from clearing the selection, as DisplayDateChanged does, and
			// is ignored.
			radCalendar.SelectionChanged += (object sender, ValueChangedEventArgs<object> e) => {
				if (e.NewValue != null) {
					DateTime dt, dateSelected;
					if (Device.OS == TargetPlatform.iOS) {
						dt = (DateTime)e.NewValue;
						// On iOS the value is moved forward an hour before conversion to UTC so
						// that the day part lands on the tapped day.
						dt = dt.AddHours(1); // UTC date shift correction
						dt = dt.ToUniversalTime();
					} else {
						dt = (DateTime)e.NewValue;
						dt = dt.ToLocalTime();
					}

					// Ignore the time of day on the selected date received from the RadCalendar 
					dateSelected = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
					BindSegmentsTable (dateSelected);
				}
			};

			// Moving to another month reloads its dates and clears both the selection and the
			// shift list, so no shifts from the old month remain shown.
			radCalendar.DisplayDateChanged += (object sender, ValueChangedEventArgs<object> e) => {
				DateTime dt = (DateTime)e.NewValue;
				fetching = BindCalendarSelectable(dt);
				radCalendar.SelectedDate = null;
				lviewShiftsOffered.ItemsSource = null;
			};

			fetching = BindCalendarSelectable(DateTime.Today);
			BindSegmentsTable(DateTime.Today);
			calendar.Content = radCalendar;
		}

		protected override void OnAppearing ()
		{
      		base.OnAppearing ();
		}
			
		// This method fetches the appointment data from WFM.
		private async Task BindCalendarSelectable(DateTime date)
		{
			int fetch = ++fetchesStarted;
			// Get first day of the month
			DateTime startOfMonth = new DateTime(date.Year, date.Month, 1);

			// Get first day of current month
			DateTime currentDateFirstDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

			// Do not call server when date being viewed is in the past
			if (currentDateFirstDate > startOfMonth) {
				return;
			}
			// Offset request to fetch from today to date being viewed is current month
			if (currentDateFirstDate == startOfMonth) {
				startOfMonth = DateTime.Today.ToLocalTime();
			}

			segmentRange.Clear ();

			// Training mode ignores the month being viewed and always builds 50 days from today,
			// keeping only weekdays with 08:00 to 17:00 shifts.
			if (Session.User.IsTrainingUser) {
				// Display eligible dates for the training user: Workdays within the next 50 days.
				for(int i = 0; i<50; i++)
				{
					DateTime trainingUserDate = DateTime.Today.AddDays(i);
					if(!trainingUserDate.DayOfWeek.Equals(DayOfWeek.Saturday) &&
						!trainingUserDate.DayOfWeek.Equals(DayOfWeek.Sunday)
					)
					{
						SegmentSummary segment = new SegmentSummary(Session.User.EmpSK, Session.User.EmpId, Session.User.LastName +", "+Session.User.FirstName, trainingUserDate, 
							trainingUserDate.AddHours(8).ToString("s"), trainingUserDate.AddHours(17).ToString("s"));
						segmentRange.Add (trainingUserDate, segment);
					}
				}

				// Bind eligible dates
				if (Device.OS != TargetPlatform.Windows) {
					if (Device.OS == TargetPlatform.iOS) {
						radCalendar.AppointmentsSource = segmentRange.Select (x => new Appointment {
							Title = "",
							StartDate = x.Value.getEarlyStartDateTime (),
							EndDate = x.Value.getLateStopDateTime ()
						});
					} else {
						radCalendar.AppointmentsSource = segmentRange.Select (x => new Appointment {
							Title = "",
							StartDate = x.Value.getEarlyStartDateTime ().ToUniversalTime (),
							EndDate = x.Value.getLateStopDateTime ().ToUniversalTime ()
						});	
					}
				}

			} else {
				// Call WFM to retrieve the schedule dates
				Boolean isHostRechable = await util.WFMHostReachable (Session.User);
				if(isHostRechable){

					Dictionary<DateTime, SegmentSummary> range;
					using (UserDialogs.Instance.Loading (AppConstants.GenericLoadingMsg)) {
						if(Session.User.IsAuthenticatedByDomain){
						
							// The result replaces segmentRange below, so the earlier Clear matters
							// only to the training path.
							range = await meClient.GetWFOSegmentSummary(
								Session.User.DatabaseID,
								Session.User.userName,
						   		Session.User.password,
								Session.User.EmpSK,  
								startOfMonth,
								startOfMonth.AddMonths(1).AddDays(-1),
								Session.User.isEncrypted);
						} else {
							range = await meClient.ScheduleSegmentSummary(
						   		Session.User.DatabaseID, 
								Session.User.EmpSK, 
								startOfMonth, 
								startOfMonth.AddMonths(1).AddDays(-1));	
						}
					}
					// A later fetch has started, for the month now shown: this month is not bound.
					if (fetch != fetchesStarted) {
						return;
					}
					segmentRange = range;

					if (Device.OS != TargetPlatform.Windows) {
						List<Appointment> appointments = new List<Appointment>();
						foreach (KeyValuePair<DateTime, SegmentSummary> item in segmentRange) {

							// Default the segment code to an empty title, if missing
							if (String.IsNullOrEmpty (item.Value.generalSegmentCodeSK)) {
								item.Value.generalSegmentCodeSK = "";
							}

							if (Device.OS == TargetPlatform.iOS) {
								DateTime iosDate;
								// Positive UTC offsets move the marker one day later on iOS,
								// negative offsets do so on the other platforms, so the dot
								// appears on the right day after the calendar converts the time.
								if (TimeZoneInfo.Local.BaseUtcOffset.TotalHours > 0) {
									iosDate = item.Value.nominalDate.AddDays (1);
								} else {
									iosDate = item.Value.nominalDate;
								}
								var dt = new DateTime (iosDate.Year, iosDate.Month, iosDate.Day, 0, 0, 0, DateTimeKind.Local);
								appointments.Add (new Appointment {
									StartDate = dt,
									EndDate = dt,
									Title = item.Value.generalSegmentCodeSK
								});	
							} else {
								DateTime winDate;
								if (TimeZoneInfo.Local.BaseUtcOffset.TotalHours < 0) {
									winDate = item.Value.nominalDate.AddDays (1);
								} else {
									winDate = item.Value.nominalDate;
								}
								var dt = new DateTime (winDate.Year, winDate.Month, winDate.Day, 0, 0, 0, DateTimeKind.Local);
								// The end is one second after the start, while on iOS start and
								// end are equal.
								appointments.Add (new Appointment {
									StartDate = dt,
									EndDate = dt.AddSeconds (1),
									Title = item.Value.generalSegmentCodeSK
								});	
							}
					}
					// Bind the dates to the standard UI radCalendar
					radCalendar.AppointmentsSource = null;
					radCalendar.AppointmentsSource = appointments;
				}
				} else {
					// WFM is not reachable!
					await UserDialogs.Instance.AlertAsync(
						AppConstants.HostNotReachableMsg,
						AppConstants.ServerOfflineMsg,
						AppConstants.GenericOkButtonTitle);
				}
				
			}
		}

		// This method extracts the segment details for the selected date.
		private async void BindSegmentsTable(DateTime dateSelected)
		{
			await fetching;
			// Pick the dates where schedule exist for the selected date
			lviewShiftsOffered.ItemsSource =  segmentRange.Where(x =>
				x.Key == dateSelected 
			).Select(x => x.Value);
		}

		// Callback when one item is selected.
		private void OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			// Throws if no handler is attached to selected; the page then pops itself after
			// raising the event.
			selected(sender, (SegmentSummary)e.Item);
			Navigation.PopAsync(true);
		}
	}
}
