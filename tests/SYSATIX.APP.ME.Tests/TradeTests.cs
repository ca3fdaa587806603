/*
 * Drives shift trades through the UI for both kinds of user and checks the results in
 * Store.Trades. For the domain user, AddTrade seeds open trades, and OpenTrades opens
 * ScheduleTradeWFOPage from the WFM page and waits for its bound TradeSummary list. Act taps a row
 * and answers the action and confirmation questions. Every action ends on the WFM page, which is
 * why OpenTrades is called again before the next one. New trades are found as the items added
 * after a saved Store count. The e-mail user's tests go through ScheduleTradePage, its shift
 * calendar and its co-worker list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYSATIX.APP.ME.Resources;
using SYSATIX.APP.ME.Server;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xunit;

namespace SYSATIX.APP.ME.Tests
{
	/// <summary>Shift trades: the domain user's trade lists and actions, and the e-mail user's full-day trade.</summary>
	public class TradeTests : AppTest
	{
		/// <summary>
		/// Employee keys used as a trade's Source and Target.
		/// </summary>
		const decimal Bob = 1002, John = 1003, Anna = 1004;

		[Fact]
		public void DomainUserFiltersTheListsAndAcceptsDeclinesAndCancels()
		{
			// The target (the creator) has accepted: the source answers, the target may cancel.
			var toAccept = AddTrade(9901, Bob, John, 2);
			var toDecline = AddTrade(9902, Bob, Anna, 3);
			var toCancel = AddTrade(9903, John, Bob, 5);
			SignInBob();
			var trades = OpenTrades();
			// The open list holds exactly the trades with status "0" or "0.1" where the user is
			// source or target.
			Assert.Equal(Store.Trades.Count(t => (t.Source == Bob || t.Target == Bob) && (t.Status == "0" || t.Status == "0.1")), Rows(trades).Count);

			// Index 2 selects past trades. The wait ends when the label says past and the future
			// trade 9901 has left the list.
			Find<Picker>(trades, "filterTrades").SelectedIndex = 2;
			WaitFor(() => Find<Label>(trades, "labelFilterType").Text.StartsWith(AppResources.scheduleTradeWFOPagePastTradeText) && !Rows(trades).Any(r => r.Key == "9901"), "the past trades");
			Assert.All(Rows(trades), r => Assert.True(r.getLatestAffectedDate() < DateTime.Today));

			Find<Picker>(trades, "filterTrades").SelectedIndex = 0;
			Act(trades, toAccept, AppResources.scheduleTradeWFOPageAcceptTradeText, AppResources.genericYesText);
			Assert.Equal(AppConstants.TradeRequestAccepted, Answer(AppConstants.GenericOkButtonTitle).Title);
			Act(OpenTrades(), toDecline, AppResources.scheduleTradeWFOPageDeclineTradeText, AppResources.genericYesText);
			Assert.Equal(AppConstants.TradeRequestDeclined, Answer(AppConstants.GenericOkButtonTitle).Title);
			Act(OpenTrades(), toCancel, AppResources.scheduleTradeWFOPageCancelTradeText, AppResources.genericYesText);
			Assert.Equal(AppConstants.TradeRequestCancelled, Answer(AppConstants.GenericOkButtonTitle).Title);
			// After the actions the test expects accept to set "4", decline to set "2" and cancel
			// to set "1".
			Assert.Equal(new[] { "4", "2", "1" }, new[] { toAccept.Status, toDecline.Status, toCancel.Status });

			// The open list no longer shows them.
			trades = OpenTrades();
			Assert.DoesNotContain(Rows(trades), r => r.Key == "9901" || r.Key == "9902" || r.Key == "9903");
		}

		[Fact]
		public void DomainUserCreatesEachTradeTypeWithACoworker()
		{
			// Two weeks ahead, moved off a weekend, so that every date picked below falls after
			// today.
			var day = NextWeekday(DateTime.Today.AddDays(14));
			var created = new List<string>();
			var types = new[] { ("GiveOneDay", AppResources.scheduleTradeWFOPageGiveOneDayText), ("TakeOneDay", AppResources.scheduleTradeWFOPageTakeOneDayText),
				("TradeOneDay", AppResources.scheduleTradeWFOPageExchangeOneDayText), ("TradeTwoDays", AppResources.scheduleTradeWFOPageExchangeTwoDayText),
				("TradeRangeofDays", AppResources.scheduleTradeWFOPageExchangeRangeText) };
			SignInBob();
			foreach (var (type, text) in types)
			{
				var count = Store.Trades.Count;
				var trades = OpenTrades();
				((IMenuItemController)trades.ToolbarItems[0]).Activate();
				Answer(text);
				var submit = WaitForPage<ScheduleTradeWFOSubmitPage>();
				var pickers = All(submit).OfType<CustomStringPickerView>().ToList();
				// The second picker must already hold the chosen type.
				Assert.Equal(text, pickers[1].SelectedTextValue);
				// The co-worker picker is ready once it has more than one item.
				var employees = WaitFor(() => pickers[0].FindByName<Picker>("pickerHidden") is Picker p && p.Items.Count > 1 ? p : null, "the co-workers");
				employees.SelectedIndex = employees.Items.IndexOf("Smith, John");
				// Only the visible date pickers count: one for single-day types and two for the
				// two-day and range types. The second one gets the day two days later.
				var dates = All(submit).OfType<CustomDatePickerView>().Where(d => d.IsVisible).ToList();
				PickDate(dates[0], day);
				if (dates.Count > 1)
					PickDate(dates[1], day.AddDays(2));
				All(submit).OfType<Button>().Single().SendClicked();
				Answer(AppResources.genericYesText);
				Assert.Equal(AppConstants.GenericSubmittedMsg, Answer(AppConstants.GenericOkButtonTitle).Message);

				// Exactly one trade must have been added since the count was taken.
				var trade = Store.Trades.Skip(count).Single();
				// Giving a day makes the user the source. Every other type makes the co-worker the
				// source.
				Assert.Equal(type == "GiveOneDay" ? (Bob, John) : (John, Bob), (trade.Source, trade.Target));
				var lines = trade.Lines.Select(l => (l.SourceDate, l.TargetDate)).ToList();
				// A range from day to day+2 gives three lines with the same date on both sides.
				// Two days pairs the source's day+2 with the target's day. The rest give one line
				// for the day.
				Assert.Equal(type == "TradeRangeofDays" ? new[] { (day, day), (day.AddDays(1), day.AddDays(1)), (day.AddDays(2), day.AddDays(2)) }
					: type == "TradeTwoDays" ? new[] { (day.AddDays(2), day) } : new[] { (day, day) }, lines);
				created.Add(trade.Key);
			}
			Assert.Subset(Rows(OpenTrades()).Select(r => r.Key).ToHashSet(), created.ToHashSet());
		}

		[Fact]
		public void CreatingATradeWithoutACoworkerSendsNothing()
		{
			SignInBob();
			var trades = OpenTrades();
			var count = Store.Trades.Count;
			((IMenuItemController)trades.ToolbarItems[0]).Activate();
			Answer(AppResources.scheduleTradeWFOPageTakeOneDayText);
			var submit = WaitForPage<ScheduleTradeWFOSubmitPage>();
			// Waits for the co-workers so that submitting without choosing one is rejected as an
			// invalid agent, not because the list was still loading.
			WaitFor(() => All(submit).OfType<CustomStringPickerView>().First().FindByName<Picker>("pickerHidden").Items.Count > 1, "the co-workers");
			All(submit).OfType<Button>().Single().SendClicked();
			Assert.Equal(AppConstants.TradeRequestInvalidAgentMsg, Answer(AppConstants.GenericOkButtonTitle).Message);
			Assert.Same(submit, Top);
			Assert.Equal(count, Store.Trades.Count);
		}

		[Fact]
		public void CreatingATradeWhileTheHostIsUnreachableSendsNothing()
		{
			SignInBob();
			var trades = OpenTrades();
			// Offline is set before the submit page loads, so its co-worker fetch fails with
			// host-not-reachable. Submitting then finds no co-worker and sends nothing.
			Store.Offline = true;
			((IMenuItemController)trades.ToolbarItems[0]).Activate();
			Answer(AppResources.scheduleTradeWFOPageTakeOneDayText);
			var submit = WaitForPage<ScheduleTradeWFOSubmitPage>();
			Assert.Equal(AppConstants.HostNotReachableMsg, Answer(AppConstants.GenericOkButtonTitle).Message);
			All(submit).OfType<Button>().Single().SendClicked();
			Assert.Equal(AppConstants.TradeRequestInvalidAgentMsg, Answer(AppConstants.GenericOkButtonTitle).Message);
			Assert.Same(submit, Top);
		}

		[Fact]
		public void EmailUserOffersAShiftToACoworker()
		{
			var wfm = SignIn("jane@example.com", "secret1");
			Tap(Find<View>(wfm, "btnScheduleTrade"));
			var page = WaitForPage<ScheduleTradePage>();

			((ITableViewController)All(page).OfType<TableView>().Single()).Model.RowSelected(0, 0);
			var calendarPage = WaitForPage<ScheduleTradeCalendar>();
			var calendar = All(calendarPage).OfType<RadCalendar>().Single();
			var day = NextWeekday(DateTime.Today.AddDays(1));
			WaitFor(() => calendar.AppointmentsSource?.Any(a => a.StartDate.Date == day), "the shifts on the calendar");
			calendar.SelectedDate = day;
			var shifts = Find<ListView>(calendarPage, "lviewShiftsOffered");
			WaitFor(() => shifts.ItemsSource?.Cast<SegmentSummary>().Any(), "the day's shift");
			// Tapping the day's first shift returns to the trade page with that shift filled in,
			// in long date format.
			shifts.NotifyRowTapped(0, null);
			WaitForPage<ScheduleTradePage>();
			Assert.Equal(day.ToString("D"), Find<TextCell>(page, "shiftOffered").Text);

			((ITableViewController)All(page).OfType<TableView>().Single()).Model.RowSelected(1, 0);
			var with = Find<ListView>(WaitForPage<ScheduleTradeWith>(), "lviewTradeWith");
			var coworkers = WaitFor(() => with.ItemsSource?.Cast<SegmentSummary>().ToList() is List<SegmentSummary> l && l.Count > 0 ? l : null, "the co-workers");
			// The user's own key 1001 must not be offered as a co-worker.
			Assert.DoesNotContain(coworkers, c => c.employeeSk == 1001);
			var anna = coworkers.FindIndex(c => c.employeeSk == Anna);
			with.NotifyRowTapped(anna, null);
			WaitForPage<ScheduleTradePage>();
			Assert.Equal("Bailey, Anna", Find<TextCell>(page, "tradeWith").Text);

			var count = Store.Trades.Count;
			Find<EntryCell>(page, "txtMemo").Text = "Swap my shift";
			Find<Button>(page, "btnSubmit").SendClicked();
			Assert.Equal(AppConstants.GenericSubmittedMsg, Answer(AppConstants.GenericOkButtonTitle).Message);
			WaitForPage<WFMPage>();
			var trade = Store.Trades.Skip(count).Single();
			// A new trade is created with status "0.1", with the user as source and the memo as
			// typed.
			Assert.Equal((1001m, Anna, "0.1", "Swap my shift"), (trade.Source, trade.Target, trade.Status, trade.Memo));
			Assert.Equal(day, trade.Lines.Single().SourceDate);
		}

		[Fact]
		public void EmailUserSeesTodaysShiftWhenTheShiftCalendarOpens()
		{
			// A shift today, also on a weekend.
			var today = DateTime.Today;
			// A shift for employee 1001 today, added before sign-in and removed in finally. It is
			// added even on a weekend, when NextWeekday would skip today.
			var shift = new Segment { Code = 11, Emp = 1001, Date = today, Start = today.AddHours(8), Stop = today.AddHours(16.5) };
			Store.Segments.Add(shift);
			try
			{
				Tap(Find<View>(SignIn("jane@example.com", "secret1"), "btnScheduleTrade"));
				((ITableViewController)All(WaitForPage<ScheduleTradePage>()).OfType<TableView>().Single()).Model.RowSelected(0, 0);
				var shifts = Find<ListView>(WaitForPage<ScheduleTradeCalendar>(), "lviewShiftsOffered");
				// The list must hold today's shift as soon as the calendar opens, before any date
				// is selected.
				Assert.Equal(today, WaitFor(() => shifts.ItemsSource?.Cast<SegmentSummary>().SingleOrDefault(), "today's shift").nominalDate);
			}
			finally
			{
				Store.Segments.Remove(shift);
			}
		}

		// ---- helpers ----

		static Trade AddTrade(int key, decimal source, decimal target, int days)
		{
			// Single throws unless exactly one employee has the key.
			Emp Emp(decimal sk) => Store.Emps.Single(e => e.EmpSK == sk);
			var day = DateTime.Today.AddDays(days);
			// Seeded as created by the target, with TargetAccepted set and status "0.1", so the
			// source is the one who answers.
			var t = new Trade
			{
				Key = key.ToString(), ID = "T" + key, Status = "0.1", Memo = "test " + key, CreatedOn = DateTime.Now, UpdatedOn = DateTime.Now,
				CreatedBy = new Ref(target.ToString()), UpdatedBy = new Ref(target.ToString()), Source = source, Target = target,
				Lines = { new TradeLine { SourceDate = day, TargetDate = day, LineNumber = 1, SourceName = Emp(source).Name, TargetName = Emp(target).Name,
					SourceEmployee = new Ref(source.ToString()), TargetEmployee = new Ref(target.ToString()), TargetAccepted = true } }
			};
			Store.Trades.Add(t);
			return t;
		}

		/// <summary>From the WFM page (where every trade action returns), opens the trades page and waits for its list.</summary>
		static ScheduleTradeWFOPage OpenTrades()
		{
			Tap(Find<View>(WaitForPage<WFMPage>(), "btnScheduleTrade"));
			var page = WaitForPage<ScheduleTradeWFOPage>();
			// The list is ready once the page's BindingContext is a TradeSummary sequence.
			WaitFor(() => page.BindingContext is IEnumerable<TradeSummary>, "the trade list");
			return page;
		}

		static List<TradeSummary> Rows(Page page) => ((IEnumerable<TradeSummary>)page.BindingContext).ToList();

		/// <summary>Taps the trade's row, chooses the action, confirms it.</summary>
		static void Act(ScheduleTradeWFOPage page, Trade trade, string action, string confirm)
		{
			var lv = All(page).OfType<ListView>().Single();
			// Waits for the trade's row to appear, then taps it by its index in the bound list.
			WaitFor(() => Rows(page).Any(r => r.Key == trade.Key), "trade " + trade.Key);
			lv.NotifyRowTapped(Rows(page).FindIndex(r => r.Key == trade.Key), null);
			Answer(action);
			Answer(confirm);
		}

		static void PickDate(CustomDatePickerView view, DateTime date)
		{
			// Tapping the view's stackLayout brings up its DatePicker. The last DatePicker in the
			// view then gets the date.
			Tap(view.FindByName<StackLayout>("stackLayout"));
			All(view).OfType<DatePicker>().Last().Date = date;
		}

		/// <summary>
		/// Saturday moves on two days and Sunday one, so a Saturday the 7th becomes Monday the 9th.
		/// Weekdays are returned as they are.
		/// </summary>
		static DateTime NextWeekday(DateTime d) => d.DayOfWeek == DayOfWeek.Saturday ? d.AddDays(2) : d.DayOfWeek == DayOfWeek.Sunday ? d.AddDays(1) : d;
	}
}
