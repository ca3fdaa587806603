/*
 * Holds request data and formats it for display. ManualUpdate records one manual change, and
 * SegmentRequest holds a request's status code, creation time, summary memo, affected dates and
 * manual updates. Both SegmentRequest constructors fetch the global IUtil service from the
 * DependencyService and call it at once to build a date pattern, so the service must be available
 * before any SegmentRequest is created. The display members map the four-letter status code to an
 * image path and localized text. AffectedDateString and toMessage read affectedDates by position,
 * treating the first and last entries as the range.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
	public class ManualUpdate
	{
		public string segmentRequestSK { get; set; }

		public string updateType { get; set; }

		public string updatedBy { get; set; }

		public DateTime updatedOn { get; set; }

		public string memo { get; set; }

		public string ScoreCardDate { get; set; }

		public string ScoreCardRuleSK { get; set; }

		/// <summary>
		/// Only updateType, updatedOn and memo are set here; segmentRequestSK, updatedBy,
		/// ScoreCardDate and ScoreCardRuleSK stay null until assigned.
		/// </summary>
		public ManualUpdate (string updateType, DateTime updatedOn, string memo)
		{
			this.updateType = updateType;
			this.updatedOn = updatedOn;
			this.memo = memo;
		}
	}

	public class SegmentRequest
	{
		private IUtil util;

		/// <summary>
		/// Set once per instance in the constructor from the "MM" variant of the IUtil pattern. It
		/// is used only by AffectedDateString.
		/// </summary>
		private string datePattern;

		public decimal segmentRequestSK { get; set; }

		public decimal employeeSK { get; set; }

		public string userSK { get; set; }

		public string status { get; set; }

		public DateTime createdOn { get; set; }

		public string sequence { get; set; }

		public string source { get; set; }

		public bool requiresChecking { get; set; }

		public bool readyToProcess { get; set; }

		public int evaluationCount { get; set; }

		public bool isValid { get; set; }

		public int priority { get; set; }

		public double rank { get; set; }

		public DateTime effectiveCreatedOn { get; set; }

		public string effectiveSequence { get; set; }

		public string processingStartedOn { get; set; }

		public List<DateTime> affectedDates = new List<DateTime> ();

		public List<ManualUpdate> ManualUpdates = new List<ManualUpdate> ();

		public string summaryMemo { get; set; }

		public SegmentRequest ()
		{
			util = DependencyService.Get<IUtil> (DependencyFetchTarget.GlobalInstance);
			datePattern = util.getDatePattern (util.getCountryCultureInfo, "MM", true);
		}

		/// <summary>
		/// The two lists are stored by reference, not copied, so later changes by the caller show
		/// up here. A null list makes AffectedDateString, the date getters and toMessage throw.
		/// </summary>
		public SegmentRequest (decimal segmentRequestSK, decimal employeeSK, string status, DateTime createdOn, string summaryMemo, List<DateTime> affectedDates, List<ManualUpdate> manualUpdates)
		{
			util = DependencyService.Get<IUtil> (DependencyFetchTarget.GlobalInstance);
			datePattern = util.getDatePattern (util.getCountryCultureInfo, "MM", true);
			this.segmentRequestSK = segmentRequestSK;
			this.employeeSK = employeeSK;
			this.status = status;
			this.createdOn = createdOn;
			this.summaryMemo = summaryMemo;
			this.affectedDates = affectedDates;
			this.ManualUpdates = manualUpdates;
		}

		/// <summary>
		/// A null status throws on the Equals call; a code outside the five listed returns null.
		/// </summary>
		public string StatusImageSource {
			get {
				if (status.Equals ("OFFC")) {
					return AppConstants.StatusImage_Official;
				} else if (status.Equals ("OPEN")) {
					return AppConstants.StatusImage_Open;
				} else if (status.Equals ("FAIL")) {
					return AppConstants.StatusImage_Fail;
				} else if (status.Equals ("CANC")) {
					return AppConstants.StatusImage_Cancelled;
				} else if (status.Equals ("DEFR")) {
					return AppConstants.StatusImage_Deferred;
				}
				return null;
			}
		}

		/// <summary>
		/// Joins the localized status text, a comma, the created-on label and createdOn formatted
		/// "d MMM yyyy" in the current culture. An unknown status code leaves the status part
		/// empty, so the title starts with ", ".
		/// </summary>
		public string TitleString {
			get {
				return this.getActualStatus () + ", " + Resources.AppResources.genericCreatedOn + createdOn.ToString ("d MMM yyyy");
			}
		}

		/// <summary>
		/// Uses the same five codes as StatusImageSource; any other code yields an empty string.
		/// </summary>
		public string getActualStatus ()
		{
			var retVal = string.Empty;
			if (status.Equals ("OFFC")) {
				retVal = Resources.AppResources.genericOfficialText;
			} else if (status.Equals ("OPEN")) {
				retVal = Resources.AppResources.genericOpenText;
			} else if (status.Equals ("FAIL")) {
				retVal = Resources.AppResources.genericFailMsg;
			} else if (status.Equals ("CANC")) {
				retVal = Resources.AppResources.genericCancelledText;
			} else if (status.Equals ("DEFR")) {
				retVal = Resources.AppResources.genericDeferredText;
			}
			return retVal;
		}

		/// <summary>
		/// Cancelled requests, and requests with no affected dates, show no date range.
		/// </summary>
		public string AffectedDateString {
			get {
				// The Count check also keeps the DateTime.MinValue fallback of the two getters
				// from ever being formatted here.
				if (status.Equals ("CANC") || this.affectedDates.Count == 0) {
					return string.Empty;
				}
				return Resources.AppResources.schduleTradeWFOSubmitPageAffectedDateText + this.getEarliestAffectedDate ().ToString (datePattern) + " - " + this.getLatestAffectedDate ().ToString (datePattern);
			}
		}

		/// <summary>
		/// Returns the first element, not the minimum, so it is the earliest date only if the list
		/// is sorted ascending. An empty list gives DateTime.MinValue.
		/// </summary>
		public DateTime getEarliestAffectedDate ()
		{
			var retVal = DateTime.MinValue;
			if (affectedDates.Count > 0)
				retVal = this.affectedDates [0];
			return retVal;
		}

		/// <summary>
		/// Returns the last element, so it is the latest date only if the list is sorted ascending.
		/// An empty list gives DateTime.MinValue.
		/// </summary>
		public DateTime getLatestAffectedDate ()
		{
			var retVal = DateTime.MinValue;
			if (affectedDates.Count > 0)
				retVal = this.affectedDates [affectedDates.Count - 1];
			return retVal;
		}

		/// <summary>
		/// Builds a multi-line text block in three parts: an optional dates section, the summary
		/// memo, and an optional manual-updates section.
		/// </summary>
		public string toMessage ()
		{
			var pickerUtil = DependencyService.Get<IUtil> (DependencyFetchTarget.GlobalInstance);
			// Fetched fresh here, using the "MMM" variant rather than the stored "MM" datePattern.
			string usDatePattern = pickerUtil.getDatePattern (pickerUtil.getCountryCultureInfo, "MMM", true);
			var memoMessage = string.Empty;
			// The creation date is printed only inside this block, so a request with no affected
			// dates omits it.
			if (this.affectedDates.Count > 0) {
				var earliestDate = this.affectedDates [0];
				var latestDate = this.affectedDates [this.affectedDates.Count - 1];
				memoMessage = Resources.AppResources.genericEarliestAffectedDateText + earliestDate.ToString (usDatePattern) + Environment.NewLine + Resources.AppResources.genericLatestAffectedDateText + latestDate.ToString (usDatePattern) + Environment.NewLine + Resources.AppResources.genericCreationDateText + this.createdOn.ToString (usDatePattern) + Environment.NewLine + Environment.NewLine;
			}
			// Always appended; a null summaryMemo adds nothing, because string concatenation
			// treats null as empty.
			memoMessage += Resources.AppResources.genericSummaryMemoText + Environment.NewLine + this.summaryMemo;
			if (this.ManualUpdates.Count > 0) {
				memoMessage += Environment.NewLine + Environment.NewLine + Resources.AppResources.genericManualUpdatesText + Environment.NewLine;
				// Each update adds three lines (type, date and memo) followed by a blank line.
				foreach (var update in this.ManualUpdates) {
					memoMessage += Resources.AppResources.genericUpdateTypeText + update.updateType + Environment.NewLine + Resources.AppResources.genericUpdatedOnText + update.updatedOn.ToString (usDatePattern) + Environment.NewLine + Resources.AppResources.leaveRequestSubmitPageMemoText + ": " + update.memo + Environment.NewLine + Environment.NewLine;
				}
			}
			return memoMessage;
		}
	}
}
