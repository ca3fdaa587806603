/*
 * Supplies fixed sample records for training mode through static read-only properties: segment
 * requests, leave segments, leave categories, productivity figures, a user detail and alerts. Each
 * getter builds new objects on every read, so callers get separate instances each time and changes
 * to a returned object are not kept. Most timestamps are computed from the clock at read time, so
 * they move with the current day. No property reads another, so they can be used in any order.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using System.Globalization;

namespace SYSATIX.APP.ME
{
    static class TrainingModeData
    {
        public static List<SegmentRequest> SegmentRequests
        {
            get
            {
                // The same date list and the same two-entry update list are handed to all three
                // request constructors below, rather than one list per request.
                List<DateTime> RequestDates = new List<DateTime>();
                List<ManualUpdate> Updates = new List<ManualUpdate>();
                // Both updates are stamped with DateTime.Now at the moment of the read, so two
                // reads of this property give different update times.
                Updates.Add (
                    new ManualUpdate ("Fail", DateTime.Now, "Request failed")
                );
                Updates.Add (
                    new ManualUpdate ("Pass", DateTime.Now, "Request approved")
                );
                RequestDates.Add(DateTime.Today);
                // The details text is five lines joined with Environment.NewLine, so its line
                // breaks match the running platform. The three requests differ only in the status
                // code and the fourth and fifth lines of this text.
                SegmentRequest sr = new SegmentRequest(0, 0,  "OFFC", DateTime.Today, "8144" + Environment.NewLine + "Smith, John" + Environment.NewLine + "VACATION" + Environment.NewLine + "8/13/2013"
                + Environment.NewLine + "Testing", RequestDates ,  
                    Updates
                );
                SegmentRequest OpenRequest = new SegmentRequest(0, 0, "OPEN", DateTime.Today,
                                 "8144" + Environment.NewLine + "Smith, John" + Environment.NewLine + "VACATION" + Environment.NewLine + "12/23/2013"
                                 + Environment.NewLine + "Vacation requested for Christmas holiday",RequestDates
                                 , Updates);
                SegmentRequest FailRequest = new SegmentRequest(0, 0, "FAIL", DateTime.Today,
                                 "8144" + Environment.NewLine + "Smith, John" + Environment.NewLine + "VACATION" + Environment.NewLine + "12/24/2013"
                                 + Environment.NewLine + "Vacation requested for Christmas holiday", RequestDates
                                 , Updates);


                return new List<SegmentRequest>()
                {
                    sr, OpenRequest, FailRequest
                };
            }
        }

        public static List<WFMSegment> LeavesSegments 
        {
            get {
                // Both segments use this one captured instant, so the second is exactly four days
                // after the first even if the clock ticks during the getter. Each segment runs
                // from 13:00 to 14:00 on its formatted day.
                DateTime date = DateTime.Now;
                // The decimal is parsed with the invariant culture so that '.' is read as the
                // decimal point whatever the device culture is. The same text is passed again as a
                // string argument.
                WFMSegment cl = new WFMSegment (
                    Color.Yellow, 2, date, date.ToString("yyyy-MM-dd")+" 13:00:00", 
                    date.ToString("yyyy-MM-dd")+" 14:00:00", decimal.Parse("99999899979.0", NumberStyles.Any, 
                        CultureInfo.InvariantCulture),
                    "99999899979.0", "Annual Leave", true, string.Empty);
                WFMSegment cl2 = new WFMSegment (
                    Color.Blue, 11, date.AddDays(4), date.AddDays(4).ToString("yyyy-MM-dd")+" 13:00:00", 
                    date.AddDays(4).ToString("yyyy-MM-dd")+" 14:00:00", decimal.Parse("99999899979.0", NumberStyles.Any, 
                        CultureInfo.InvariantCulture),
                    "99999899979.0", "Carer's Leave", true, string.Empty);
                return new List<WFMSegment>{ 
                    cl, cl2};
            }
        }

        public static List<SegmentCategory> LeaveCategories
        {
            get
            {
                // The empty initializer leaves every property at the value the parameterless
                // constructor gives it.
                SegmentCategory Al = new SegmentCategory
                {
                };

                // The list holds Al twice, so both entries are the same instance.
                return new List<SegmentCategory>()
                {
                    Al, Al
                };
            }
        }
        public static AgentProductivity AgentProductivity
        {
            get
            {
                // Some figures agree with each other. AHT 251 is ATT 134 plus ACWT 117, and
                // SignedInPct 94.44 is SignedIn 25500 over Scheduled 27000 as a percentage,
                // rounded to two places.
                return new AgentProductivity
                {
                    NCH = 27,
                    NCHPerHour = 4,
                    ATT = 134,
                    ACWT = 117,
                    AHT = 251,
                    NOC = 5,
                    NOCPerHour = 1,
                    AOT = 2,
                    AOWT = 1,
                    AOHT = 1,
                    EarlyLateStart = -360,
                    EarlyLateStop = 1140,
                    Scheduled = 27000,
                    SignedIn = 25500,
                    SignedInPct = 94.44,
                    PluggedInPercent = 0,
                    Compliance = 26700,
                    CompliancePct = 96.5,
                    UnavailableTime = 300,
                    availableTime = 300
                };
            }
        }

        public static UserDetail UserDetail
        {
            get
            {
                return new UserDetail(
                    -9999, "", "", "", "", "", "", 0, "001", 0, "John", "Smith", "", ""
                );
            }
        }

        public static List<Alert> Alerts
        {
            get
            {
                // The alerts are dated yesterday at 11:24, 10:05 and 09:15, so the list is built
                // newest first. The second alert's text embeds a date five days ahead. In that
                // format string the '/' is replaced by the current culture's date separator.
                return new List<Alert>
                {
                    new Alert(
                        "-9899999999", 
                        "Overtime for this afternoon", 
                        "Hi, As you are finishing today at 16:00, there is overtime available if you are interested, please contact us." + 
                            Environment.NewLine + Environment.NewLine + "Workforce Planning.",
                        DateTime.Today.AddDays(-1).AddHours(11).AddMinutes(24), string.Empty, false
                    ),
                    new Alert(
                        "-9899999998", 
                        "Declined Shift Swap", 
                        "Hi John, Regarding your shift swap requested on " + DateTime.Today.AddDays(5).ToString("dd/MM/yyyy") + 
                            " Jane Doe has declined your shift swap request. Please see your team manager if you have any questions" + 
                            Environment.NewLine + Environment.NewLine + "Workforce Planning.",
                        DateTime.Today.AddDays(-1).AddHours(10).AddMinutes(5), string.Empty, false
                    ),
                    new Alert(
                        "-9899999997", 
                        "Shift Swap Request", 
                        "Hi John, Jane Doe has requested a shift swap" + 
                            Environment.NewLine + Environment.NewLine + "Workforce Planning.",
                        DateTime.Today.AddDays(-1).AddHours(9).AddMinutes(15), string.Empty, false
                    )
                };
            }
        }
    }
}
