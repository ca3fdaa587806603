/*
 * Drives the schedule viewer through the app's UI for e-mail, domain and training users, and
 * compares what it shows with the data in Store: the month calendar, the leave list, the day and
 * week timelines, and the segment list. Each test signs in, taps the schedule tile, waits for
 * ScheduleViewerPage and reads the RadCalendar's appointments. Picking a day opens
 * ScheduleViewerTimeline, whose content switches between the day view and the week view as the
 * layout size changes. The helpers derive the expected days and leaves from Store for the current
 * month. Events builds the Android renderer of a timeline view and asks it for the events it would
 * draw. Tests that change Store or a user's modules put them back in finally, so later tests see
 * the original data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Com.Taltetix.Weekview;
using SYSATIX.APP.ME.Resources;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace SYSATIX.APP.ME.Tests
{
	public class ScheduleTests : AppTest
	{
		/// <summary>
		/// First day of the current month, computed once. ShiftDays and Leaves keep dates from here
		/// up to, but not including, one month later. For example, in mid-March this is 1 March and
		/// the range ends before 1 April.
		/// </summary>
		static readonly DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

		[Fact]
		public void EmailUserSeesMonthShiftsLeavesAndTimelines()
		{
			// The user record is then found in Store by e-mail, and its EmpSK is the key that ties
			// segments to this user.
			SignIn("jane@example.com", "secret1");
			var jane = Store.Emps.First(e => e.Email == "jane@example.com");
			Tap(Find<View>(WaitForPage<WFMPage>(), "btnScheduleViewer"));
			var page = WaitForPage<ScheduleViewerPage>();
			var calendar = (RadCalendar)Find<ContentView>(page, "calendar").Content;
			// The expected days come from Store, not from the app. Assert.Equal compares sequences
			// in order, so the calendar must hold one appointment per shift day, in date order.
			var days = ShiftDays(jane.EmpSK);
			// The appointments arrive after the page appears, so the count is polled before the
			// contents are compared.
			WaitFor(() => calendar.AppointmentsSource?.Count() == days.Count, "the month's shifts");
			Assert.Equal(days, calendar.AppointmentsSource.Select(a => a.StartDate.Date));
			var leaves = Leaves(jane.EmpSK);
			WaitFor(() => LeaveRows(page).Count == leaves.Count, "the leave list");
			// Each leave's code key is mapped to its code text through Store.Codes and matched
			// against the rows' type property. The property is read by reflection because rows are
			// only seen as object. Both sides are sorted, so the list's own order is not checked.
			Assert.Equal(leaves.Select(s => Store.Codes.First(c => c.segmentCodeSk == s.Code).code).OrderBy(x => x), LeaveRows(page).Select(r => (string)Prop(r, "type")).OrderBy(x => x));

			// A day without leave: the day timeline's renderer gets that day's states, 08:00 to 16:30.
			var day = days.First(d => !leaves.Any(l => l.Date == d));
			// Setting the selected date is what opens the timeline page for that day.
			calendar.SelectedDate = day;
			var timeline = WaitForPage<ScheduleViewerTimeline>();
			// In portrait the timeline page's content is the day view. WaitFor retries until
			// Content has that type.
			var dayView = WaitFor(() => timeline.Content as CustomCalendarDayTimelineView, "the day timeline");
			Assert.Equal(day, dayView.selectedDate);
			// Events returns the whole month, so the events are filtered to the selected day and
			// ordered by start before the first start and last end are checked.
			var events = Events(dayView, day).Where(e => Start(e).Date == day).OrderBy(Start).ToList();
			Assert.Equal(day.AddHours(8), Start(events.First()));
			// The end goes through Time, which cuts to whole minutes, so 16:30 matches even though
			// the calendar keeps seconds.
			Assert.Equal(day.AddHours(16.5), Time(events.Last().EndTime));
			Assert.Contains(events, e => e.Name == "Break");
			Assert.NotEmpty(dayView.Appointments);
			// The view asks once for the month: it gets every week's shifts, not only the selected day's week.
			Assert.Subset(Events(dayView, day).Select(e => Start(e).Date).ToHashSet(), days.ToHashSet());

			// Landscape: the week timeline's renderer gets the states of every shift of the month.
			foreach (var p in StandIn.DeviceHost.Chain())
				p.Layout(new Rectangle(0, 0, 640, 360));
			// Laying out every page in the chain at 640 by 360 (wider than tall) makes the
			// timeline swap its content for the week view. IsType fails if the swap did not
			// happen.
			var weekView = Assert.IsType<CustomCalendarWeekTimelineView>(timeline.Content);
			// The distinct event dates, sorted, must equal the shift days exactly: no shift day
			// missing and no extra day.
			Assert.Equal(days, Events(weekView, day).Select(e => Start(e).Date).Distinct().OrderBy(d => d));

			// Back on the month calendar, the shifts show again.
			StandIn.DeviceHost.Do("back");
			// The back action pops the timeline. The test waits both for the month page to be on
			// top again and for its appointments to be reloaded.
			WaitFor(() => Top == page && calendar.AppointmentsSource?.Count() == days.Count, "the month's shifts again");
		}

		[Fact]
		public void DomainUserSeesMonthShiftsLeavesAndDaySegments()
		{
			// The domain user signs in through SignInBob and is then looked up in Store by
			// username.
			SignInBob();
			var bob = Store.Emps.First(e => e.username == "bsmith");
			Tap(Find<View>(WaitForPage<WFMPage>(), "btnScheduleViewer"));
			var page = WaitForPage<ScheduleViewerPage>();
			var calendar = (RadCalendar)Find<ContentView>(page, "calendar").Content;
			var days = ShiftDays(bob.EmpSK);
			WaitFor(() => calendar.AppointmentsSource?.Count() == days.Count, "the month's shifts");
			Assert.Equal(days, calendar.AppointmentsSource.Select(a => a.StartDate.Date));
			var leaves = Leaves(bob.EmpSK);
			WaitFor(() => LeaveRows(page).Count == leaves.Count, "the leave list");

			var day = days.First(d => !leaves.Any(l => l.Date == d));
			calendar.SelectedDate = day;
			var timeline = WaitForPage<ScheduleViewerTimeline>();
			var dayView = WaitFor(() => timeline.Content as CustomCalendarDayTimelineView, "the day timeline");
			var events = Events(dayView, day).Where(e => Start(e).Date == day).OrderBy(Start).ToList();
			// This user's day runs from 09:00 to 17:30, one hour later than the e-mail user's day.
			Assert.Equal(day.AddHours(9), Start(events.First()));
			Assert.Equal(day.AddHours(17.5), Time(events.Last().EndTime));
			var toSegments = WaitFor(() => timeline.ToolbarItems.FirstOrDefault(), "the segment view button");
			// The first toolbar item offers the segment view. Activating it below switches the
			// timeline's content to the list.
			Assert.Equal(AppResources.scheduleViewerPageSegmentView + " >", toSegments.Text);
			((IMenuItemController)toSegments).Activate();
			// The segment view sets Content to a StackLayout whose first child is a StackLayout
			// holding the ListView. The chain of as casts yields null until that shape exists, so
			// WaitFor keeps retrying.
			var list = WaitFor(() => ((timeline.Content as StackLayout)?.Children[0] as StackLayout)?.Children.OfType<ListView>().FirstOrDefault(), "the segment list");
			// ItemsSource holds a single group for the selected day. The pattern returns its rows
			// only once there is at least one; otherwise it returns null, so WaitFor retries.
			var rows = WaitFor(() => ((IEnumerable<GrouppedSegment>)list.ItemsSource).Single().ToList() is var r && r.Count > 0 ? r : null, "the day's segments");
			// Detail segments are not filtered out here, so every stored segment of the day,
			// detail or not, needs its own row.
			var stored = Store.Segments.Where(s => s.Emp == bob.EmpSK && s.Date == day).ToList();
			Assert.Equal(stored.Count, rows.Count);
			// The group's name is the day in "ddd MMM dd" form, such as "Mon Mar 02".
			Assert.Equal(day.ToString("ddd MMM dd"), ((IEnumerable<GrouppedSegment>)list.ItemsSource).Single().LongName);
			Assert.Equal(AppResources.genericAllDayText, rows[0].timeDiff);
			// Once the list is shown, the single toolbar item offers the way back to the timeline
			// view.
			Assert.Equal(AppResources.scheduleViewerPageTimelineView + " >", timeline.ToolbarItems.Single().Text);

			// Landscape: the week timeline's renderer gets the states of every shift of the month.
			foreach (var p in StandIn.DeviceHost.Chain())
				p.Layout(new Rectangle(0, 0, 640, 360));
			var weekView = Assert.IsType<CustomCalendarWeekTimelineView>(timeline.Content);
			Assert.Equal(days, Events(weekView, day).Select(e => Start(e).Date).Distinct().OrderBy(d => d));
		}

		[Fact]
		public void DomainUserSegmentListLeavesOutASegmentOfAnUnknownCode()
		{
			// Takes the first shift day of employee key 1002. The segment below is added before
			// sign-in so that the app loads it.
			var day = ShiftDays(1002).First();
			// A detail segment whose code is 424242, a code the app is expected not to know. The
			// finally block removes it again.
			var unknown = new Server.Segment { Code = 424242, Emp = 1002, Date = day, Start = day.AddHours(10), Stop = day.AddHours(11), Detail = true };
			Store.Segments.Add(unknown);
			try
			{
				Tap(Find<View>(SignInBob(), "btnScheduleViewer"));
				((RadCalendar)Find<ContentView>(WaitForPage<ScheduleViewerPage>(), "calendar").Content).SelectedDate = day;
				var timeline = WaitForPage<ScheduleViewerTimeline>();
				((IMenuItemController)WaitFor(() => timeline.ToolbarItems.FirstOrDefault(), "the segment view button")).Activate();
				var list = WaitFor(() => ((timeline.Content as StackLayout)?.Children[0] as StackLayout)?.Children.OfType<ListView>().FirstOrDefault(), "the segment list");
				var rows = ((IEnumerable<GrouppedSegment>)list.ItemsSource).Single();
				// The Store count includes the added segment, so having one row fewer shows that
				// it was left out.
				Assert.Equal(Store.Segments.Count(s => s.Emp == 1002 && s.Date == day) - 1, rows.Count);
			}
			finally
			{
				Store.Segments.Remove(unknown);
			}
		}

		[Fact]
		public void DomainUserKeepsTheSegmentListButtonAfterTurningThePhone()
		{
			Tap(Find<View>(SignInBob(), "btnScheduleViewer"));
			((RadCalendar)Find<ContentView>(WaitForPage<ScheduleViewerPage>(), "calendar").Content).SelectedDate = DateTime.Today;
			var timeline = WaitForPage<ScheduleViewerTimeline>();
			WaitFor(() => timeline.ToolbarItems.FirstOrDefault(), "the segment view button");
			// Landscape then portrait rebuilds the timeline's content. The toolbar must still hold
			// exactly one item, and it must again offer the segment view.
			timeline.Layout(new Rectangle(0, 0, 640, 360));
			timeline.Layout(new Rectangle(0, 0, 360, 640));
			Assert.Equal(AppResources.scheduleViewerPageSegmentView + " >", timeline.ToolbarItems.Single().Text);
		}

		[Fact]
		public void TrainingUserSeesTheWeekdaySampleShifts()
		{
			StartApp();
			// Clicking login with no id entered starts training mode.
			Find<Button>(WaitForPage<LoginPage>(), "btnLogin").SendClicked();
			Tap(Find<View>(WaitForPage<WFMPage>(), "btnScheduleViewer"));
			var calendar = (RadCalendar)Find<ContentView>(WaitForPage<ScheduleViewerPage>(), "calendar").Content;
			// Expected sample shifts: the 50 days from today, without weekends. Starting on a
			// Monday, that is seven full weeks (35 weekdays) plus one more Monday, so 36.
			var days = Enumerable.Range(0, 50).Select(i => DateTime.Today.AddDays(i)).Where(d => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday).ToList();
			WaitFor(() => calendar.AppointmentsSource?.Count() == days.Count, "the sample shifts");
			// StartDate is compared as it stands, not its Date part, so the sample shifts must
			// start exactly at midnight.
			Assert.Equal(days, calendar.AppointmentsSource.Select(a => a.StartDate));
		}

		[Fact]
		public void TilesFollowTheDomainUsersAllowedModules()
		{
			var modules = Store.Emps.First(e => e.username == "bsmith").modules;
			// Copy of the user's module flags, used by finally to restore the shared Store entry.
			var saved = new Dictionary<string, bool>(modules);
			try
			{
				// Every module is turned off first, and then only the schedule editor and agent
				// productivity are turned back on.
				foreach (var k in saved.Keys)
					modules[k] = false;
				modules["ScheduleEditor"] = true;
				modules["AgentProductivity"] = true;
				var wfm = SignInBob();
				// With their module off, each of these tiles must raise a question whose message
				// is the authorization message. After it is answered, the WFM page must still be
				// on top.
				foreach (var tile in new[] { "btnScheduleViewer", "btnRequestViewer", "btnScheduleTrade" })
				{
					Tap(Find<View>(wfm, tile));
					var q = Answer("1");
					Assert.Equal(AppConstants.FeatureAuthorizationMessage, q.Message);
					Assert.Same(wfm, Top);
				}
				// Only the schedule editor: no balances, a choice between an all-day and a partial-day request.
				Tap(Find<View>(wfm, "btnLeaveRequest"));
				// With the schedule editor allowed, the leave tile offers an all-day request and a
				// partial-day request. Choosing all-day opens the submit page, which is then
				// popped.
				var sheet = Answer(AppResources.WFMPageCreateAllDayText);
				Assert.Contains(AppResources.WFMPageCreatePartialDayText, sheet.Buttons);
				WaitForPage<LeaveRequestSubmitPage>();
				Top.Navigation.PopAsync();
				WaitFor(() => Top == wfm, "the WFM page");
				Tap(Find<View>(wfm, "btnAgentProductivity"));
				WaitForPage<AgentProductivityPage>();
			}
			finally
			{
				// Restores every flag, including the two turned on above.
				foreach (var kv in saved)
					modules[kv.Key] = kv.Value;
			}
		}

		// ---- helpers ----

		// The days of this month with a shift (work or all-day leave), as the server keeps them.
		static List<DateTime> ShiftDays(decimal emp) =>
			Store.Segments.Where(s => s.Emp == emp && !s.Detail && s.Date >= month && s.Date < month.AddMonths(1))
				.Select(s => s.Date).Distinct().OrderBy(d => d).ToList();

		/// <summary>
		/// A segment counts as leave when its Code appears in any category's code list in Store.
		/// Unlike ShiftDays, detail segments are kept, so one day can give several entries.
		/// </summary>
		static List<Server.Segment> Leaves(decimal emp)
		{
			var leaveCodes = Store.Categories.SelectMany(c => c.codes).ToList();
			return Store.Segments.Where(s => s.Emp == emp && leaveCodes.Contains(s.Code) && s.Date >= month && s.Date < month.AddMonths(1)).ToList();
		}

		/// <summary>
		/// Gives an empty list while ItemsSource is null or not an enumerable of objects. This lets
		/// callers poll the count before the list has loaded.
		/// </summary>
		static List<object> LeaveRows(Page page) => (Find<ListView>(page, "lviewLeaves").ItemsSource as IEnumerable<object>)?.ToList() ?? new List<object>();

		/// <summary>
		/// GetProperty returns null for an unknown name, so a misspelt name throws
		/// NullReferenceException.
		/// </summary>
		static object Prop(object o, string name) => o.GetType().GetProperty(name).GetValue(o);

		// What the WeekView asks of the renderer Android creates for the view: the events of the day's month.
		static List<WeekViewEvent> Events(View view, DateTime day)
		{
			// Creates a new Android renderer for the view with Forms.Context. Its Control must be
			// the WeekView, or the test fails here.
			var renderer = Platform.CreateRendererWithContext(view, Forms.Context);
			Assert.IsType<WeekView>(renderer.GetType().GetProperty("Control").GetValue(renderer));
			// The renderer's non-public nested MonthChangeEventDispatcher is built by reflection,
			// with the renderer and the view as constructor arguments. Used as the WeekView's
			// month listener, it returns the events for the day's year and month.
			var dispatcher = renderer.GetType().GetNestedType("MonthChangeEventDispatcher", BindingFlags.NonPublic);
			var listener = (WeekView.IMonthChangeListener)Activator.CreateInstance(dispatcher, new object[] { renderer, view });
			return listener.OnMonthChange(day.Year, day.Month).ToList();
		}

		/// <summary>
		/// Epoch milliseconds are cut to whole minutes by integer division. For example,
		/// 1700000123456 becomes 1700000100000, which is then turned into local time.
		/// </summary>
		static DateTime Start(WeekViewEvent e) => Time(e.StartTime);

		// To the minute: the renderer's calendars keep the clock's seconds.
		static DateTime Time(Java.Util.Calendar c) => DateTimeOffset.FromUnixTimeMilliseconds(c.Time.Time / 60000 * 60000).LocalDateTime;
	}
}
