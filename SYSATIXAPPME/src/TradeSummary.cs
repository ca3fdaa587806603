/*
 * Models trade requests and the related web service payloads, and turns a trade summary into
 * display text. TradeSummary maps its Status code to an image and a localized label. It derives
 * the earliest and latest affected dates from its first and last Lines, and formats them with a
 * locale date pattern obtained from IUtil through DependencyService. The other classes are plain
 * data holders for request lines, employees, keys, time zones, module flags and the create-trade
 * response.
 */
using System;
using System.Collections.Generic;
using SYSATIX.APP.ME.Resources;
using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
    /// <summary>
    /// Summary of a trade request.
    /// </summary>
    public class TradeSummary
    {
        public string Key { get; set; }
        public string ID { get; set; }
        public string DiagnosticMemo { get; set; }
        public string Status { get; set; }
        public string FailureMessage { get; set; }
        public string Memo { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime UpdatedOn { get; set; }
        /// <summary>
        /// Lines, CreatedBy and UpdatedBy are public fields set to empty instances, so a fresh
        /// summary has zero lines and non-null keys.
        /// </summary>
        public List<WFOTradeRequestResponseDetail> Lines = new List<WFOTradeRequestResponseDetail>();
        public WFOKey CreatedBy = new WFOKey();
        public WFOKey UpdatedBy = new WFOKey();

        private IUtil util;
        /// <summary>
        /// This is built once per instance from the "MM" pattern request, and within this class it
        /// is read only by AffectedDateString.
        /// </summary>
        private String datePattern;

        public TradeSummary()
        {
            util = DependencyService.Get<IUtil>();
            datePattern = util.getDatePattern(util.getCountryCultureInfo, "MM", true);
        }

        public string StatusImageSource
        {
            get
            {
                // Status must be non-null, since Equals is called on it. Any code other than the
                // six listed returns null.
                if (Status.Equals("4"))
                {
                    return AppConstants.StatusImage_Official;
                }
                else if (Status.Equals("0"))
                {
                    return AppConstants.StatusImage_Open;
                }
                else if (Status.Equals("0.1"))
                {
                    return AppConstants.StatusImage_ForApproval;
                }
                else if (Status.Equals("1"))
                {
                    return AppConstants.StatusImage_Cancelled;
                }
                else if (Status.Equals("2"))
                {
                    // Code "2" maps to the Deferred image, while getActualStatus labels the same
                    // code with the declined text.
                    return AppConstants.StatusImage_Deferred;
                }
                else if (Status.Equals("3"))
                {
                    return AppConstants.StatusImage_Fail;
                }

                return null;              
            }
        }

        public string TitleString
        {
            get
            {
                // Example: Status "0" yields the open text, a comma, then the created-on text
                // followed by CreatedOn as the day, short month name and four-digit year. An
                // unknown code leaves the status part empty, so the string starts with ", ".
                return getActualStatus() + ", " + AppResources.genericCreatedOn + CreatedOn.ToString("d MMM yyyy");
            }
        }

        public string getActualStatus()
        {
            // This stays empty for any code outside the six handled, and TitleString passes it
            // through unchanged.
            string status = string.Empty;

            if (Status.Equals("4"))
            {
                status = AppResources.genericOfficialText;
            }
            else if (Status.Equals("0"))
            {
                status = AppResources.genericOpenText;
            }
            else if (Status.Equals("0.1"))
            {
                status = AppResources.genericForApprovalText;
            }
            else if (Status.Equals("3"))
            {
                status = AppResources.genericFailMsg;
            }
            else if (Status.Equals("1"))
            {
                status = AppResources.genericCancelledText;
            }
            else if (Status.Equals("2"))
            {
                status = AppResources.genericDeclinedText;
            }

            return status;
        }

        /// <summary>
        /// Cancelled requests ("1"), and trades with no lines, show no affected dates.
        /// </summary>
        public string AffectedDateString
        {

            // Both dates use the pattern cached in the constructor and are separated by "; ".
            get
            {
                if (Status.Equals("1") || Lines.Count == 0)
                {
                    return string.Empty;
                }

                //Different locales, different date formats.
                return AppResources.genericEarliestAffectedDateText +
                       getEarliestAffectedDate().ToString(datePattern) + "; " +
                       AppResources.genericLatestAffectedDateText + getLatestAffectedDate().ToString(datePattern);   
            }
            
        }

        /// <summary>
        /// 1. Assumes all dates are in the correct order when coming from the server.
        /// </summary>
        /// <returns></returns>
        public DateTime getEarliestAffectedDate()
        {
            // Only the first and last lines are compared, with time of day ignored, and no middle
            // line is examined. Example: if the first line is on the 3rd and the last on the 1st,
            // the last line's value is returned. Equal days also return the last line, since the
            // test is strict.
            DateTime earliestAffectedDate = DateTime.MinValue;
            if (Lines.Count > 0)
            {
                DateTime earliest = Lines[0].SourceDate;
                DateTime latest = Lines[Lines.Count - 1].SourceDate;

                if (earliest.Date < latest.Date)
                {
                    earliestAffectedDate = earliest;
                }
                else
                {
                    earliestAffectedDate = latest;
                }
            }
            // With no lines, the result is DateTime.MinValue.
            return earliestAffectedDate;
        }

        /// <summary>
        /// 1. Assumes all dates are in the correct order when coming from the server.
        /// </summary>
        /// <returns></returns>
        public DateTime getLatestAffectedDate()
        {
            DateTime latestAffectedDate = DateTime.MinValue;
            if (Lines.Count > 0)
            {
                DateTime earliest = Lines[0].SourceDate;
                DateTime latest = Lines[Lines.Count - 1].SourceDate;

                // This mirrors getEarliestAffectedDate: the first line wins only when its day is
                // strictly later, so equal days or ascending order return the last line, including
                // its time of day.
                if (earliest.Date > latest.Date)
                {
                    latestAffectedDate = earliest;
                }
                else
                {
                    latestAffectedDate = latest;
                }
            }
            return latestAffectedDate;
        }

        /// <summary>
        /// 1. Handles the main message for the trade summary.
        /// </summary>
        /// <returns></returns>
        public string toMessage()
        {

            // These locals shadow the fields, so this text uses the "MMM" pattern while
            // AffectedDateString uses the "MM" one.
            IUtil util = DependencyService.Get<IUtil>();

            String datePattern = util.getDatePattern(util.getCountryCultureInfo, "MMM", true);

            string toReturn = string.Empty;
            
            // The date block, ending in a blank line, appears only when there are lines. The memo
            // heading and Memo are always appended, and a null Memo adds nothing.
            if (Lines.Count > 0)
            {
                //Different locales, different date formats.
                toReturn = AppResources.genericEarliestAffectedDateText + getEarliestAffectedDate().ToString(datePattern) + Environment.NewLine +
                            AppResources.genericLatestAffectedDateText + getLatestAffectedDate().ToString(datePattern) + Environment.NewLine +
                            AppResources.genericCreationDateText + CreatedOn.ToString(datePattern) + Environment.NewLine + Environment.NewLine;
            }

            toReturn += AppResources.genericSummaryMemoText + Environment.NewLine +
                        Memo;

            
            if (Lines.Count > 0)
            {
                // Each line adds "from", "on", "to" and "duration" rows, followed by a blank line.
                toReturn += Environment.NewLine + Environment.NewLine + AppResources.genericTradeDetailsText + ": " + Environment.NewLine;
                foreach (WFOTradeRequestResponseDetail tradeDetail in Lines)
                {
                    // Any non-empty PartialDay, whatever its value, selects the partial-day text,
                    // while null or empty selects the all-day text.
                    string duration = !string.IsNullOrEmpty(tradeDetail.PartialDay)? AppResources.leaveRequestSubmitPagePartialDayText:
                        AppResources.leaveRequestPageCreateAllDayText;

                    toReturn += AppResources.genericFromText + tradeDetail.SourceName + Environment.NewLine +
                                AppResources.genericOnText + tradeDetail.SourceDate.ToString(datePattern) + Environment.NewLine +
                                AppResources.genericToText + " :" + tradeDetail.TargetName + Environment.NewLine +
                                AppResources.genericDurationText + duration+ Environment.NewLine + Environment.NewLine;
                }
            }
            
            return toReturn;
        }
    }

    /// <summary>
    /// The request-side line keeps its dates as strings and both parties as full WFOEmployee
    /// objects, unlike the response line below.
    /// </summary>
    public class WFOTradeRequestDetail
    {
        public string SourceDate { get; set; }
        public string TargetDate { get; set; }
        public int LineNumber { get; set; }
        public string PartialDay { get; set; }
        public bool SourceAccepted { get; set; }
        public bool TargetAccepted { get; set; }

        public WFOEmployee SourceEmployee = new WFOEmployee();
        public WFOEmployee TargetEmployee = new WFOEmployee();
    }

    /// <summary>
    /// The response-side line, as used by TradeSummary.Lines, has DateTime dates, refers to each
    /// party by a key, and carries the display names separately.
    /// </summary>
    public class WFOTradeRequestResponseDetail
    {
        public DateTime SourceDate { get; set; }
        public DateTime TargetDate { get; set; }
        public int LineNumber { get; set; }
        public string PartialDay { get; set; }
        public bool SourceAccepted { get; set; }
        public bool TargetAccepted { get; set; }
        public String SourceName { get; set; }
        public String TargetName { get; set; }

        public WFOKey SourceEmployee = new WFOKey();
        public WFOKey TargetEmployee = new WFOKey();
    }

    /// <summary>
    /// Wraps a single string key, used here for employee, creator, updater and time zone
    /// references.
    /// </summary>
    public class WFOKey
    {
        public string Key { get; set; }
    }

    /// <summary>
    /// An employee list returned together with time zones and an ID justification flag.
    /// </summary>
    public class WFOTradeEmployees
    {
        public bool EmpIDRightJustify { get; set; }
        public List<WFOEmployee> Employees = new List<WFOEmployee>();
        public List<WFOTimeZone> TimeZones = new List<WFOTimeZone>();
    }

    public class WFOEmployee
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string ID { get; set; }
        public string Key { get; set; }
        public string DisplayText { get; set; }

        public WFOKey TimeZone = new WFOKey();
    }

    public class WFOTimeZone
    {
        public string Name { get; set; }
        public string Memo { get; set; }
        public string SystemTimeZone { get; set; }
        public string DisplayName { get; set; }
        public string Key { get; set; }
    }

    /// <summary>
    /// Holds one boolean flag per module, each a settable property.
    /// </summary>
    public class WFOAllowedModule
    {
        public bool ScheduleViewer { get; set; }
        public bool ScheduleEditor { get; set; }
        public bool RequestViewer { get; set; }
        public bool AgentProductivity { get; set; }
        public bool ScheduleTrade { get; set; }
        public bool PersonalAccountBalacnes { get; set; }
        public bool GroupAccountBalances { get; set; }
        public bool WebNotifications { get; set; }
    }

    /// <summary>
    /// The result of creating a trade carries a boolean Status, unlike TradeSummary's string code,
    /// plus a message and an error code.
    /// </summary>
    public class WFOCreateTradeResoponse
    {
        public bool Status { get; set; }
        public string Message { get; set; }
        public string ErrorCode { get; set; }
    }
}
