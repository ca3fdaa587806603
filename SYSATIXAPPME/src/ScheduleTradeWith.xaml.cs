/*
 * A page listing the segments on the nominal date of a given SegmentSummary that can be traded
 * with. Choosing one raises selected with that entry and pops the page. The list reloads each time
 * the page appears. Training users get two fixed sample segments. Others get
 * ScheduleSegmentSummaryFiltered for that single day when the WFM host is reachable, or else an
 * alert and an empty list.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;

namespace SYSATIX.APP.ME
{
	public partial class ScheduleTradeWith : ContentPage
	{
		public event EventHandler<SegmentSummary> selected;

		private IMEClient meClient;

		private IUtil util;

		/// <summary>
		/// Only its nominalDate is used, to pick the day listed.
		/// </summary>
		private SegmentSummary segmentSummary;

		private Dictionary<DateTime, SegmentSummary> segmentRange = new Dictionary<DateTime, SegmentSummary>();

		public ScheduleTradeWith (SegmentSummary summary)
		{
			InitializeComponent ();
			meClient = DependencyService.Get<IMEClient>();
			util = DependencyService.Get<IUtil>();
			segmentSummary = summary;

			Title = SYSATIX.APP.ME.Resources.AppResources.schduleTradeWFOSubmitPageTradeWithText;

			if (Session.User.IsTrainingUser) {
				Title = SYSATIX.APP.ME.Resources.AppResources.settingsPageTrainingModeText +" "+Title;
			}
		}

		/// <summary>
		/// async void, so the list is bound after the awaits finish; the page shows without items
		/// until then.
		/// </summary>
		protected override async void OnAppearing()
		{
			base.OnAppearing();

			List<SegmentSummary> segmentSummaryList = new List<SegmentSummary>();

			if (Session.User.IsTrainingUser) {
				// Sample entries run 8:00–17:00 and 9:00–18:00 on the same date, with times as
				// round-trip "o" strings.
				SegmentSummary segment1 = new SegmentSummary (0, "1000", "Smith, John", segmentSummary.nominalDate, segmentSummary.nominalDate.AddHours(8).ToString("o") , segmentSummary.nominalDate.AddHours(17).ToString("o"));
				SegmentSummary segment2 = new SegmentSummary (0, "1001", "Bailey, Anna", segmentSummary.nominalDate, segmentSummary.nominalDate.AddHours(9).ToString("o"), segmentSummary.nominalDate.AddHours(18).ToString("o"));

				segmentSummaryList = new List<SegmentSummary>{segment1, segment2};
			} else {

				Boolean isHostRechable = await util.WFMHostReachable (Session.User);
				if (isHostRechable) {
					// The same date is given as start and end, so only that one day is queried.
					segmentSummaryList = await meClient.ScheduleSegmentSummaryFiltered(
						Session.User.DatabaseID,
						Session.User.EmpSK,
						segmentSummary.nominalDate,
						segmentSummary.nominalDate);
				} else {
					// WFM is not reachable!
					await UserDialogs.Instance.AlertAsync(
						AppConstants.HostNotReachableMsg,
						AppConstants.ServerOfflineMsg,
						AppConstants.GenericOkButtonTitle);
				}
				
			}

			//Bind the list of SegmentSummary.
			lviewTradeWith.ItemsSource = segmentSummaryList;
		}

		//Callback when one item is selected.
		private void OnItemTapped(object sender, ItemTappedEventArgs e)
		{
			// Raises selected before popping, so the subscriber receives the entry while this page
			// is still on the stack.
			selected(sender, (SegmentSummary)e.Item);
			//Return to the previous page.
			Navigation.PopAsync(true);
		}

	}
}
