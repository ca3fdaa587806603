/*
 * Builds SegmentRequest and TradeSummary objects directly and checks the AppResources texts their
 * status codes map to, the created-on part of the title, and when the affected-date string is
 * empty.
 */
using System;
using System.Collections.Generic;
using SYSATIX.APP.ME.Resources;
using Xunit;

namespace SYSATIX.APP.ME.Tests
{
	/// <summary>The status texts of requests and trades, read from AppResources.</summary>
	public class StatusTextTests : AppTest
	{
		/// <summary>
		/// xUnit makes a new instance for every test, so the app is started before each one.
		/// </summary>
		public StatusTextTests() => StartApp();

		[Fact]
		public void RequestStatusCodesGiveTheirTextAndCancelledHidesTheDates()
		{
			var dates = new List<DateTime> { new DateTime(2026, 3, 2), new DateTime(2026, 3, 4) };
			var open = new SegmentRequest(1, 1001, "OPEN", new DateTime(2026, 3, 1), "", dates, new List<ManualUpdate>());
			Assert.Equal(AppResources.genericOpenText, open.getActualStatus());
			// The created-on date is written as "1 Mar 2026": day without a leading zero, short
			// month, four-digit year.
			Assert.StartsWith(AppResources.genericOpenText + ", " + AppResources.genericCreatedOn + "1 Mar 2026", open.TitleString);
			var cancelled = new SegmentRequest(1, 1001, "CANC", new DateTime(2026, 3, 1), "", dates, new List<ManualUpdate>());
			Assert.Equal(AppResources.genericCancelledText, cancelled.getActualStatus());
			Assert.Equal(string.Empty, cancelled.AffectedDateString);
			// An unknown status code gives an empty text rather than an exception.
			Assert.Equal(string.Empty, new SegmentRequest(1, 1001, "XXXX", DateTime.Today, "", dates, new List<ManualUpdate>()).getActualStatus());
		}

		[Fact]
		public void TradeStatusCodesGiveTheirText()
		{
			Assert.Equal(AppResources.genericForApprovalText, new TradeSummary { Status = "0.1" }.getActualStatus());
			Assert.Equal(AppResources.genericOfficialText, new TradeSummary { Status = "4" }.getActualStatus());
			Assert.Equal(string.Empty, new TradeSummary { Status = "1" }.AffectedDateString);
		}
	}
}
