/*
 * Collects the two halves of a trade and sends one request. Tapping the offered-shift cell opens
 * the calendar page, whose selection sets offeredSegment and clears any co-worker already chosen.
 * Tapping the trade-with cell needs offeredSegment and opens the co-worker page for it, whose
 * selection sets takenSegment. Submit checks both choices, pretends to send for training users,
 * checks that WFM answers, and then sends the request, closing the page only when the server
 * answers "OK".
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Acr.UserDialogs;

using SYSATIX.APP.ME.Resources;

namespace SYSATIX.APP.ME
{
	/// <summary>
	/// Full-day trade for email users: the user picks one of their shifts on the calendar, then a
	/// co-worker rostered that day, and offers the shift in exchange for the co-worker's.
	/// </summary>
	public partial class ScheduleTradePage : ContentPage
	{
		private IMEClient meClient;

		private IUtil util;

		/// <summary>
		/// The signed-in user's shift, chosen on ScheduleTradeCalendar.
		/// </summary>
		SegmentSummary offeredSegment;

		/// <summary>
		/// The co-worker's shift on the same day, chosen on ScheduleTradeWith.
		/// </summary>
		SegmentSummary takenSegment;

		/// <summary>
		/// Every label is set here from resources. Training users get the training prefix on the
		/// title.
		/// </summary>
		public ScheduleTradePage ()
		{
			InitializeComponent ();

			Title = AppResources.WFMPageScheduleTradeText;

			if (Session.User.IsTrainingUser)
			{
				Title = AppResources.genericTrainingText + " - " + Title;
			}

			meClient = DependencyService.Get<IMEClient>();
			util = DependencyService.Get<IUtil>();

			tblSectionShiftOffered.Title = AppResources.scheduleTradePageShiftOfferedText;
			tblSectionTradeWith.Title = AppResources.scheduleTradePageTradeWithText;
			tblSectionShiftTaken.Title = AppResources.scheduleTradePageShiftTakenText;
			tblSectionMemo.Title = AppResources.scheduleTradePageMemoText;

			shiftOffered.Text = AppResources.scheduleTradeCalendarPageTitle + " >";
			// The offered-shift handler puts this same text back whenever a new shift is chosen,
			// so the two places must stay in step.
			tradeWith.Text = AppResources.scheduleTradePageTradeWithText + " >";
			txtMemo.Placeholder = AppConstants.TradeRequestMemo;
			btnSubmit.Text = AppResources.genericSubmitText;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			NavigationPage.SetBackButtonTitle(this, AppResources.genericBackText);
		}

		async void shiftOffered_OnTapped(object sender, EventArgs e)
		{
			// Each tap makes a new calendar page, so only one selected handler is ever attached to
			// it. The handler runs later, when the user picks a shift.
			var calendarPage = new ScheduleTradeCalendar();
			calendarPage.selected += (object s, SegmentSummary segment) =>
			{
				offeredSegment = segment;
				// "D" is the current culture's long date pattern.
				shiftOffered.Text = segment.nominalDate.ToString("D");
				shiftOffered.Detail = segment.EarlyStartToLateStopForDisplay;

				// A co-worker chosen for another day no longer fits.
				takenSegment = null;
				tradeWith.Text = AppResources.scheduleTradePageTradeWithText + " >";
				tradeWith.Detail = string.Empty;
				shiftTaken.Text = string.Empty;
				shiftTaken.Detail = string.Empty;
			};
			await Navigation.PushAsync(calendarPage);
		}

		async void tradeWith_OnTapped(object sender, EventArgs e)
		{
			// Without an offered shift there is no day to list co-workers for.
			if (offeredSegment == null)
			{
				await DisplayAlert(AppConstants.TradeRequestTitle, AppConstants.NoShiftOfferedMsg, AppConstants.GenericOkButtonTitle);
				return;
			}

			// The co-worker page is given the offered shift so that it can offer only shifts on
			// that same day.
			var tradeWithPage = new ScheduleTradeWith(offeredSegment);
			tradeWithPage.selected += (object s, SegmentSummary segment) =>
			{
				takenSegment = segment;
				tradeWith.Text = segment.employeeName;
				tradeWith.Detail = segment.employeeID;
				shiftTaken.Text = segment.nominalDate.ToString("D");
				shiftTaken.Detail = segment.EarlyStartToLateStopForDisplay;
			};
			await Navigation.PushAsync(tradeWithPage);
		}

		async void btnSubmit_OnClick(object sender, EventArgs e)
		{
			// Both choices are checked again here, because the user can tap Submit at any time.
			if (offeredSegment == null)
			{
				await DisplayAlert(AppConstants.TradeRequestTitle, AppConstants.NoShiftOfferedMsg, AppConstants.GenericOkButtonTitle);
				return;
			}
			if (takenSegment == null)
			{
				await DisplayAlert(AppConstants.TradeRequestTitle, AppConstants.NoTradeSelected, AppConstants.GenericOkButtonTitle);
				return;
			}

			if (Session.User.IsTrainingUser)
			{
				// Nothing is sent for training users.
				using (UserDialogs.Instance.Loading(AppConstants.GenericSubmittingMsg))
				{
					// The delay only keeps the loading dialog on screen. No request is made.
					await Task.Delay(1500);
				}
				await DisplayAlert(AppConstants.TradeRequestTitle, AppConstants.GenericSubmittedMsg, AppConstants.GenericOkButtonTitle);
				await Navigation.PopAsync();
				return;
			}

			Boolean isHostRechable = await util.WFMHostReachable(Session.User);
			if (!isHostRechable)
			{
				// WFM is not reachable!
				await UserDialogs.Instance.AlertAsync(
					AppConstants.HostNotReachableMsg,
					AppConstants.ServerOfflineMsg,
					AppConstants.GenericOkButtonTitle);
				return;
			}

			string result;
			// The loading dialog closes when this block ends, before any alert shows. Only the
			// offered shift's date is sent, since the co-worker's shift falls on that same day.
			using (UserDialogs.Instance.Loading(AppConstants.GenericSubmittingMsg))
			{
				// The signed-in user gives their shift (source) to the co-worker (target).
				result = await meClient.TradeCreateFullDayTradeRequest(
					Session.User.DatabaseID,
					Session.User.EmpSK,
					takenSegment.employeeSk,
					offeredSegment.nominalDate,
					txtMemo.Text);
			}

			// TradeCreateFullDayTradeRequest reports "OK" on success.
			if (result == "OK")
			{
				await DisplayAlert(AppConstants.TradeRequestTitle, AppConstants.GenericSubmittedMsg, AppConstants.GenericOkButtonTitle);
				await Navigation.PopAsync();
			}
			else
			{
				// On failure the page stays open with its choices kept, so the user can submit
				// again.
				await DisplayAlert(AppConstants.TradeRequestTitle, AppConstants.GenericRequestFailedMsg, AppConstants.GenericOkButtonTitle);
			}
		}
	}
}
