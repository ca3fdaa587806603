/*
 * Declares the envelope classes that server responses are read into, one per call. Most pair a
 * Success flag with a Results member whose type fits the call: a string where text is sent, a
 * typed list, an object or a nested object. List Results are public fields with an initializer
 * rather than properties, so a new envelope starts with an empty list instead of null. String and
 * object Results are auto-properties, so they start as null.
 */
using System.Collections.Generic;

namespace SYSATIX.APP.ME.Shared
{
    // The response envelopes MEClient deserializes: {"Success": ..., "Results": ...}. Where Results
    // is a string, the server sends text (a JSON array as a string, "Saved", or "true").
    public class SegmentAddResult { public bool Success { get; set; } public string Results { get; set; } }
    public class SegmentSummaryResult { public bool Success { get; set; } public List<SegmentSummary> Results = new List<SegmentSummary>(); }
    public class TradeRequestResult { public bool Success { get; set; } public string Results { get; set; } }
    /// <summary>
    /// Results is declared as object, so no particular shape is required of it.
    /// </summary>
    public class PingResult { public bool Success { get; set; } public object Results { get; set; } }
    public class AgentProductivityResult { public bool Success { get; set; } public string Results { get; set; } }
    public class NotificationsResult { public bool Success { get; set; } public List<Alert> Results = new List<Alert>(); }
    public class SegmentRequestResult { public bool Success { get; set; } public List<SegmentRequest> Results = new List<SegmentRequest>(); }
    public class PersonalAccountBalanceResult { public bool Success { get; set; } public string Results { get; set; } }
    public class SegmentCategoryResult { public bool Success { get; set; } public List<SegmentCategory> Results = new List<SegmentCategory>(); }
    public class PersonalAccountTypeResult { public bool Success { get; set; } public string Results { get; set; } }
    public class SegmentCodesResult { public bool Success { get; set; } public List<SegmentCode> Results = new List<SegmentCode>(); }
    public class WFMSegmentsResult { public bool Success { get; set; } public List<WFMSegment> Results = new List<WFMSegment>(); }
    public class TimePeriodResolutionResult { public bool Success { get; set; } public List<Perspective> Results = new List<Perspective>(); }
    public class WFOPersonalAccountBalanceResult { public bool Success { get; set; } public List<PersonalAccountBalance> Results = new List<PersonalAccountBalance>(); }
    public class WFOPersonalAccountTypeResult { public bool Success { get; set; } public List<PersonalAccountType> Results = new List<PersonalAccountType>(); }
    public class WFOAgentProductivityResult { public bool Success { get; set; } public List<AgentProductivity> Results = new List<AgentProductivity>(); }
    public class WFOGroupAllowanceAccountTypeResult { public bool Success { get; set; } public List<GroupAllowanceAccountType> Results = new List<GroupAllowanceAccountType>(); }
    public class WFOGroupAllowanceSnapshotResult { public bool Success { get; set; } public List<GroupAllowanceSnapshot> Results = new List<GroupAllowanceSnapshot>(); }
    /// <summary>
    /// Neither WFMSchedViewerData nor WFOCancelRequestResponse has a Success member; only Results
    /// is read from those responses.
    /// </summary>
    public class WFMSchedViewerData { public WFOScheduleViewerData Results { get; set; } }
    public class WFOTimePeriodResolutionResult { public bool Success { get; set; } public List<State> Results = new List<State>(); }
    public class WFOCancelRequestResponse { public string Results { get; set; } }

    // The segment update calls answer {"Success": true, "Results": {"Success": ..., "Failure": "..."}}.
    public class WFOSegmentUpdateResult { public bool Success { get; set; } public WFOSegmentUpdate Results { get; set; } }
    public class WFOSegmentUpdate { public bool Success { get; set; } public string Failure { get; set; } }
}
