/*
 * Drives the request viewer: its pickers set the filters, Update Requests opens the list page, and
 * tapping a row shows that request's details dialog. The tests check the listed requests against
 * the test server's Store. They also check that an e-mail user's details offer no cancel button,
 * and that cancelling changes both the server and later lists. Every test goes through Retrieve,
 * and LeaveTests uses ListRequests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYSATIX.APP.ME.Resources;
using Xamarin.Forms;
using Xunit;
using static SYSATIX.APP.ME.Tests.LeaveTests;

namespace SYSATIX.APP.ME.Tests
{
	/// <summary>The request viewer's filters, the request list and cancelling a request.</summary>
	public class RequestTests : AppTest
	{
		static void Choose(CustomStringPickerView view, string text)
		{
			var picker = All(view).OfType<Picker>().Single();
			// IndexOf gives -1 when the text is not offered, which leaves the picker with no
			// selection.
			picker.SelectedIndex = picker.Items.IndexOf(text);
		}

		// Sets the viewer's filters (null keeps one as it is), taps Update Requests and gives the listed requests.
		static List<SegmentRequest> Retrieve(RequestViewerPage viewer, string status, string dateType = null, DateTime? stop = null)
		{
			// pickers[0] is the status filter and pickers[1] the date type; the last date field is
			// the end of the range.
			var pickers = All(viewer).OfType<CustomStringPickerView>().ToList();
			Choose(pickers[0], status);
			if (dateType != null)
				Choose(pickers[1], dateType);
			if (stop != null)
				SetDate(All(viewer).OfType<CustomDatePickerView>().Last(), stop.Value);
			All(viewer).OfType<Button>().Single().SendClicked();
			// Returns the items bound to the list page's only ListView in listed order, so a
			// FindIndex result is also the row to tap.
			var list = WaitForPage<RequestsListPage>();
			return All(list).OfType<ListView>().Single().ItemsSource.Cast<SegmentRequest>().ToList();
		}

		static RequestViewerPage OpenViewer(WFMPage wfm)
		{
			Tap(Find<StackLayout>(wfm, "btnRequestViewer"));
			return WaitForPage<RequestViewerPage>();
		}

		internal static List<SegmentRequest> ListRequests(WFMPage wfm, string status) => Retrieve(OpenViewer(wfm), status);

		/// <summary>
		/// Each back pops one page, so getting back to the viewer or the WFM page takes one call
		/// per page opened.
		/// </summary>
		static void Back() => StandIn.DeviceHost.Do("back");

		[Fact]
		public void ViewerFiltersByStatusAndDateTypeAndEmailUsersCannotCancel()
		{
			var viewer = OpenViewer(SignIn("jane@example.com", "secret1"));
			// Single also requires that employee 1001 has exactly one official request and exactly
			// one Family trip request in the store.
			var sick = Store.Requests.Single(r => r.employeeSK == 1001 && r.status == "OFFC").segmentRequestSK;
			var annual = Store.Requests.Single(r => r.employeeSK == 1001 && r.summaryMemo.EndsWith("Family trip")).segmentRequestSK;

			// Official requests affecting the last week: the sick day of six days ago.
			var list = Retrieve(viewer, AppResources.genericOfficialRequestText, AppResources.requestViewerPagelblAffectedDateText);
			Assert.All(list, r => Assert.Equal("OFFC", r.status));
			Assert.Contains(list, r => r.segmentRequestSK == sick);
			Back();

			// Open requests created in the last week: the trip, made yesterday for next week.
			list = Retrieve(WaitForPage<RequestViewerPage>(), AppResources.genericOpenRequestText, AppResources.requestViewerPagelblCreationDateText);
			Assert.All(list, r => Assert.Equal("OPEN", r.status));
			Assert.Contains(list, r => r.segmentRequestSK == annual);
			Back();

			// By affected date it shows only once the range reaches its days.
			list = Retrieve(WaitForPage<RequestViewerPage>(), AppResources.genericOpenRequestText, AppResources.requestViewerPagelblAffectedDateText);
			Assert.DoesNotContain(list, r => r.segmentRequestSK == annual);
			Back();
			// dateType stays null, so the affected-date choice is kept; only the range end moves,
			// to eight days ahead.
			list = Retrieve(WaitForPage<RequestViewerPage>(), AppResources.genericOpenRequestText, stop: DateTime.Today.AddDays(8));
			var index = list.FindIndex(r => r.segmentRequestSK == annual);
			Assert.True(index >= 0);

			// An e-mail user's open request shows its details with Close only.
			All(Top).OfType<ListView>().Single().NotifyRowTapped(index, null);
			var details = Answer(AppResources.genericCloseText);
			Assert.Equal(AppResources.genericOpenText, details.Title);
			Assert.DoesNotContain(AppResources.requestListPageCancelRequestText, details.Buttons);
			WaitForPage<RequestsListPage>();
			Assert.Equal("OPEN", Store.Requests.Single(r => r.segmentRequestSK == annual).status);
		}

		[Fact]
		public void CancellingAnOpenRequestCancelsItOnTheServerAndInTheList()
		{
			var wfm = SignInBob();
			var request = Store.Requests.Single(r => r.employeeSK == 1002 && r.summaryMemo.EndsWith("Holiday"));
			Assert.Contains(Store.Segments, s => s.Request == request.segmentRequestSK);

			var list = ListRequests(wfm, AppResources.genericOpenRequestText);
			All(Top).OfType<ListView>().Single().NotifyRowTapped(list.FindIndex(r => r.segmentRequestSK == request.segmentRequestSK), null);
			Assert.Equal(AppResources.genericOpenText, Answer(AppResources.requestListPageCancelRequestText).Title);
			// The details dialog is answered with its cancel button, and the next dialog confirms
			// that the cancel was submitted.
			Assert.Equal(AppConstants.CancelRequestSubmitted, Answer(AppConstants.GenericOkButtonTitle).Title);
			wfm = WaitForPage<WFMPage>();

			// request is the store's own object, read after the cancel, so its status shows the
			// server's change.
			Assert.Equal("CANC", request.status);
			Assert.DoesNotContain(Store.Segments, s => s.Request == request.segmentRequestSK);
			Assert.DoesNotContain(ListRequests(wfm, AppResources.genericOpenRequestText), r => r.segmentRequestSK == request.segmentRequestSK);
			// Two backs leave the list and the viewer to reach the WFM page again.
			Back();
			Back();
			var cancelled = Assert.Single(ListRequests(WaitForPage<WFMPage>(), AppResources.genericCancelledRequestsText), r => r.segmentRequestSK == request.segmentRequestSK);
			Assert.StartsWith(AppResources.genericCancelledText + ", ", cancelled.TitleString);
			// The cancelled request's segments are gone, and the list shows no affected dates for
			// it.
			Assert.Equal(string.Empty, cancelled.AffectedDateString);
		}
	}
}
