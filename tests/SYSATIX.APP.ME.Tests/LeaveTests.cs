/*
 * Drives the leave screens through the page tree as a person would, then checks both what the
 * pages show and what the test server's Store holds afterwards. OpenLeave, Next, Pick and the
 * picker setters lead from the WFM page to a filled submit page. Each one waits for the page or
 * data it needs before returning, so the calls must run in that order. Balance reads a balance
 * figure in h:mm form, and Minutes and Hours convert between that form and minutes so two figures
 * can be compared. SetDate is also used by RequestTests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYSATIX.APP.ME.Resources;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xunit;

namespace SYSATIX.APP.ME.Tests
{
	/// <summary>The leave request page (balances, group allowances, calendar) and leave submit.</summary>
	public class LeaveTests : AppTest
	{
		// The first weekday on or after today + days.
		internal static DateTime Weekday(int days)
		{
			// Steps forward one day at a time, so it adds at most two days. If today plus 15 falls
			// on a Saturday, the loop passes Sunday and returns the Monday. The result is always
			// at midnight, which lets it match the segment dates and affected dates the tests
			// compare it with.
			var d = DateTime.Today.AddDays(days);
			while (d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday)
				d = d.AddDays(1);
			return d;
		}

		/// <summary>
		/// Returns the leave page only after the Annual Leave balance for today is listed. A test
		/// that then picks another date therefore waits for the figures on that date, not for the
		/// first load.
		/// </summary>
		static LeaveRequestPage OpenLeave(WFMPage wfm)
		{
			Tap(Find<StackLayout>(wfm, "btnLeaveRequest"));
			var page = WaitForPage<LeaveRequestPage>();
			// Today's balances first (on the device the loading dialog covers the page till then).
			WaitFor(() => Balance(page, "Annual Leave", DateTime.Today), "today's balances");
			return page;
		}

		// The balance shown for the account once the list holds the figures on that date.
		static string Balance(LeaveRequestPage page, string description, DateTime on) =>
			Find<ListView>(page, "lviewBalances").ItemsSource?.Cast<PersonalAccountBalance>()
				.FirstOrDefault(b => b.description == description && b.BalanceOnDate[0].date.Date == on)?.BalanceString;

		/// <summary>
		/// Activates the page's first toolbar item to move on to the submit page. When the leave
		/// page first asks a question, such as all day or part day, choice is the button to answer
		/// with; null means no question is expected. It then waits until the leave-type picker has
		/// items, because Pick on an empty list would select nothing.
		/// </summary>
		static LeaveRequestSubmitPage Next(LeaveRequestPage page, string choice = null)
		{
			((IMenuItemController)page.ToolbarItems[0]).Activate();
			if (choice != null)
				Answer(choice);
			var submit = WaitForPage<LeaveRequestSubmitPage>();
			WaitFor(() => All(submit).OfType<Picker>().First().Items.Count > 0, "the leave types");
			return submit;
		}

		static void Pick(LeaveRequestSubmitPage page, string leaveType)
		{
			var picker = All(page).OfType<Picker>().First();
			// IndexOf gives -1 for a type that is not offered, which leaves the picker with no
			// selection rather than throwing.
			picker.SelectedIndex = picker.Items.IndexOf(leaveType);
		}

		// The person taps the field, and the picker it opens takes the time or date.
		static void SetTime(CustomTimePickerView view, TimeSpan time)
		{
			// The field is the first descendant that carries a gesture recognizer; it is tapped
			// before the value is set, in the same order as a person's action.
			Tap(All(view).OfType<View>().First(v => v.GestureRecognizers.Count > 0));
			All(view).OfType<TimePicker>().Last().Time = time;
		}

		internal static void SetDate(CustomDatePickerView view, DateTime date)
		{
			// Same steps as SetTime, for a date field; RequestTests uses it to move the viewer's
			// range end.
			Tap(All(view).OfType<View>().First(v => v.GestureRecognizers.Count > 0));
			All(view).OfType<DatePicker>().Last().Date = date;
		}

		[Fact]
		public void FullDayLeaveIsHeldByTheServerAndLowersTheLaterBalance()
		{
			var day = Weekday(15);
			var page = OpenLeave(SignIn("jane@example.com", "secret1"));
			var calendar = All(page).OfType<RadCalendar>().Single();
			// The baseline is read on the day after the leave date, the same date the final check
			// reads, so the two figures differ only by the submitted day.
			calendar.SelectedDate = day.AddDays(1);
			var before = WaitFor(() => Balance(page, "Annual Leave", day.AddDays(1)), "the balances");

			calendar.SelectedDate = day;
			// No question is answered here, unlike the part-day test, which answers with the
			// part-day choice.
			var submit = Next(page);
			Pick(submit, "Annual Leave");
			All(submit).OfType<Editor>().Single().Text = "g3 full day";
			All(submit).OfType<Button>().Single().SendClicked();
			// Answer takes the dialog by its OK button and returns it, so its title can be
			// checked; after OK the app goes back to the WFM page.
			Assert.Equal(AppConstants.GenericSubmittedTitle, Answer(AppConstants.GenericOkButtonTitle).Title);
			var wfm = WaitForPage<WFMPage>();

			// The memo is matched by its end, so any text the app puts before the typed memo
			// doesn't matter; Single also requires exactly one such request.
			var request = Store.Requests.Single(r => r.employeeSK == 1001 && r.summaryMemo.EndsWith("g3 full day"));
			Assert.Equal("OPEN", request.status);
			Assert.Equal(new[] { day }, request.affectedDates);
			var segment = Store.Segments.Single(s => s.Request == request.segmentRequestSK);
			// The segment has no start time, unlike the part-day segment, and carries the code
			// 21m; all three fields are compared together as one tuple.
			Assert.Equal((day, (DateTime?)null, 21m), (segment.Date, segment.Start, segment.Code));

			// The leave page asks again: the balance after that day is one shift (8:30) lower.
			page = OpenLeave(wfm);
			All(page).OfType<RadCalendar>().Single().SelectedDate = day.AddDays(1);
			// Worked example: a baseline of 40:00 gives Minutes 2400, and 2400 - 510 is 1890,
			// which Hours formats as 31:30.
			Assert.Equal(Hours(Minutes(before) - 510), WaitFor(() => Balance(page, "Annual Leave", day.AddDays(1)), "the new balance"));
		}

		[Fact]
		public void PartDayLeaveIsHeldByTheServerAndListedAsOpen()
		{
			var day = Weekday(17);
			var page = OpenLeave(SignInBob());
			All(page).OfType<RadCalendar>().Single().SelectedDate = day;
			// Answering the leave page's question with the part-day text gives a submit page with
			// start and stop time fields.
			var submit = Next(page, AppResources.leaveRequestPageCreatePartialDayText);
			Pick(submit, "Sick Leave");
			var times = All(submit).OfType<CustomTimePickerView>().ToList();
			// times[0] is the start and times[1] the stop; 13:00 and 15:30 show up in the segment
			// as the day plus 13 h and plus 15.5 h.
			SetTime(times[0], new TimeSpan(13, 0, 0));
			SetTime(times[1], new TimeSpan(15, 30, 0));
			All(submit).OfType<Editor>().Single().Text = "g3 part day";
			All(submit).OfType<Button>().Single().SendClicked();
			Assert.Equal(AppConstants.GenericSubmittedTitle, Answer(AppConstants.GenericOkButtonTitle).Title);
			var wfm = WaitForPage<WFMPage>();

			var request = Store.Requests.Single(r => r.employeeSK == 1002 && r.summaryMemo.EndsWith("g3 part day"));
			var segment = Store.Segments.Single(s => s.Request == request.segmentRequestSK);
			Assert.Equal((day, day.AddHours(13), day.AddHours(15.5), 23m), (segment.Date, segment.Start, segment.Stop, segment.Code));

			// The request viewer lists it among the open requests.
			var list = RequestTests.ListRequests(wfm, AppResources.genericOpenRequestText);
			var shown = Assert.Single(list, r => r.segmentRequestSK == request.segmentRequestSK);
			// getActualStatus gives the displayed text, which is checked here instead of the
			// server's OPEN code.
			Assert.Equal(AppResources.genericOpenText, shown.getActualStatus());
			Assert.Equal(new[] { day }, shown.affectedDates);
		}

		[Fact]
		public void TappingAGroupAllowanceShowsItsBalanceEachTime()
		{
			var page = OpenLeave(SignInBob());
			// Tapping GroupStack switches the page to its group allowances list.
			Tap(Find<StackLayout>(page, "GroupStack"));
			var groups = Find<ListView>(page, "lviewGroupBalances");
			// Each item is a group; the first must hold exactly one allowance. The
			// null-conditional steps keep the result null until the list is set.
			var first = WaitFor(() => groups.ItemsSource?.Cast<GroupBalance>().FirstOrDefault()?.Single(), "the group allowances");
			var group = Store.Groups.Single(g => g.key == first.personalAccountSK);
			// Both figures go through Hours, so the store's balance is read as minutes: a balance
			// of 2250 shows as 37:30.
			Assert.Equal(Hours((int)group.balance), first.BalanceString);

			// Two rounds check that the allowance page opens again after going back, not only on
			// the first tap.
			for (var i = 0; i < 2; i++)
			{
				// The list may still be filling (a phone's loading dialog would hold the tap back).
				WaitFor(() => { groups.NotifyRowTapped(0, 0, null); return true; }, "a group allowance to tap");
				var shown = WaitForPage<LeaveRequestGroupAllowancePage>();
				// The page's content is a table whose first section holds the allowance cell and
				// the last-updated cell, each compared as title plus detail.
				var cells = ((TableView)shown.Content).Root[0].Cast<CustomTextCellView>().ToList();
				Assert.Equal(new[] { group.code + " " + first.BalanceString, AppResources.genericLastUpdatedText + " " + first.lastUpdateDate },
					cells.Select(c => c.Title + " " + c.Detail));
				// Going back returns to the leave page, which the next round needs for its tap.
				StandIn.DeviceHost.Do("back");
				WaitForPage<LeaveRequestPage>();
			}
		}

		[Fact]
		public void StartAfterStopIsRefusedAndOverlappingLeaveShowsTheServersReason()
		{
			var page = OpenLeave(SignInBob());
			// A date that already belongs to an OFFC request of employee 1002, so a request ending
			// on that day overlaps it.
			var taken = Store.Requests.First(r => r.employeeSK == 1002 && r.status == "OFFC").affectedDates[0];
			All(page).OfType<RadCalendar>().Single().SelectedDate = taken;
			// The all-day answer gives a submit page with two date fields; dates[1] is the end
			// date.
			var submit = Next(page, AppResources.WFMPageCreateAllDayText);
			// Counted before either submit, so the last assertion shows that neither refusal added
			// a request.
			var count = Store.Requests.Count;

			var dates = All(submit).OfType<CustomDatePickerView>().ToList();
			// An end date before the start date is refused with the invalid-dates title.
			SetDate(dates[1], taken.AddDays(-1));
			All(submit).OfType<Button>().Single().SendClicked();
			Assert.Equal(AppConstants.InvalidRequestDatesTitle, Answer(AppConstants.GenericOkButtonTitle).Title);

			// With start and end both on the taken date, the server's refusal reason appears in
			// the failure message.
			SetDate(dates[1], taken);
			All(submit).OfType<Button>().Single().SendClicked();
			var failed = Answer(AppConstants.GenericOkButtonTitle);
			Assert.Equal(AppConstants.GenericRequestFailedMsg, failed.Title);
			Assert.Contains("Overlaps existing leave", failed.Message);
			// The app stays on the same submit page instance after the failure.
			Assert.Same(submit, WaitForPage<LeaveRequestSubmitPage>());
			Assert.Equal(count, Store.Requests.Count);
		}

		[Fact]
		public void BalancesForADatePickedWhileOfflineAreFetchedOnTheNextTab()
		{
			var page = OpenLeave(SignInBob());
			var day = Weekday(15);
			// Store.Offline makes the test server unreachable, so picking a date brings the
			// host-not-reachable dialog instead of balances.
			Store.Offline = true;
			All(page).OfType<RadCalendar>().Single().SelectedDate = day;
			Assert.Equal(AppConstants.HostNotReachableMsg, Answer(AppConstants.GenericOkButtonTitle).Title);
			Store.Offline = false;
			// Leaving the personal tab and coming back makes the page fetch the balances again for
			// the date still selected.
			Tap(Find<StackLayout>(page, "GroupStack"));
			Tap(Find<StackLayout>(page, "PersonalStack"));
			WaitFor(() => Balance(page, "Annual Leave", day), "the balances on the picked date");
		}

		[Fact]
		public void SubmittingBeforeTheLeaveTypesLoadSendsNothing()
		{
			var page = OpenLeave(SignIn("jane@example.com", "secret1"));
			// Going offline before the toolbar step keeps the leave types from loading. Next isn't
			// used here because it would wait for them.
			Store.Offline = true;
			((IMenuItemController)page.ToolbarItems[0]).Activate();
			Assert.Equal(AppConstants.HostNotReachableMsg, Answer(AppConstants.GenericOkButtonTitle).Message);
			var submit = WaitForPage<LeaveRequestSubmitPage>();
			Store.Offline = false;
			var count = Store.Requests.Count;
			// The server is reachable again, yet with no leave type chosen the app answers with
			// the invalid-input title and adds no request.
			All(submit).OfType<Button>().Single().SendClicked();
			Assert.Equal(AppConstants.InvalidInputMsg, Answer(AppConstants.GenericOkButtonTitle).Title);
			Assert.Equal(count, Store.Requests.Count);
		}

		[Fact]
		public void ASubmissionThatNeverReachesTheServerIsReportedAsFailed()
		{
			// A leave type is chosen, so only the service URL stands between this submit and
			// success.
			var submit = Next(OpenLeave(SignIn("jane@example.com", "secret1")));
			Pick(submit, "Annual Leave");
			var meClient = DependencyService.Get<IMEClient>();
			var wfm = meClient.WfmWebSvcUrl;
			// Pointing the client's service URL elsewhere makes the submit's call fail before any
			// server handles it.
			meClient.WfmWebSvcUrl = "http://127.0.0.1:1";
			try
			{
				All(submit).OfType<Button>().Single().SendClicked();
				Assert.Equal(AppConstants.GenericRequestFailedMsg, Answer(AppConstants.GenericOkButtonTitle).Title);
			}
			finally
			{
				// Restored in finally, even when the assertion throws, so the client gets its own
				// URL back.
				meClient.WfmWebSvcUrl = wfm;
			}
		}

		/// <summary>
		/// Parses h:mm into minutes, so 8:30 gives 510. Hours reverses it and pads only the minutes
		/// to two digits: 510 gives 8:30 and 2400 gives 40:00.
		/// </summary>
		static int Minutes(string hhmm) => int.Parse(hhmm.Split(':')[0]) * 60 + int.Parse(hhmm.Split(':')[1]);
		static string Hours(int minutes) => minutes / 60 + ":" + (minutes % 60).ToString("00");
	}
}
