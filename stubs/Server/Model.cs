// Stand-in for the ME app's registration and WFM web services: what the store keeps. Public fields
// carry the JSON member names the app reads; [JsonIgnore] ones are the store's own.
using System.Text.Json.Serialization;

namespace SYSATIX.APP.ME.Server;

public class Emp
{
	public int DatabaseID = 1;
	public decimal EmpSK;
	public string EmpId, FirstName, LastName, Email, username, alias, password, start = "08:00", stop = "16:30", days = "12345";
	public int SessionTimeout = 30;
	public Dictionary<string, bool> modules;
	public string Name => LastName + ", " + FirstName;
	public double ShiftMinutes => (TimeSpan.Parse(stop) - TimeSpan.Parse(start)).TotalMinutes;
}

public class SegmentCode
{
	public decimal segmentCodeSk;
	public string code, rank, description, requestMemo = "", color, fontColor, defaultDuration = "", updatedBySk = "", updatedOn = "";
	public decimal? account; // the personal account its leave draws on (the app ignores it)
}

public class Category
{
	public string segmentCategorySk, code, description;
	public List<decimal> codes;
}

public class AccountType
{
	public decimal personalAccountSk;
	public string code, description, periodType = "", fiscalCalendarSk = "";
	public double minimumTransfer, maximumTransfer, minimumBalance;
	public List<object> SuperStateAssociations = new();
}

public class Balance { public decimal emp, account; public double startBalance, credits, debits; }

public class Group { public decimal key; public string code, description; public double balance; }

/// <summary>A segment of an employee's day: the shift (general, timed), its breaks (detail), or leave (all-day: no times; partial: detail, timed).</summary>
public class Segment
{
	public decimal Sk, Code, Emp, Request;
	public DateTime Date;
	public DateTime? Start, Stop;
	public bool Detail;
	public string Memo = "";
}

public class ManualUpdate
{
	public string segmentRequestSK, updateType, updatedBy = "Supervisor", memo, ScoreCardDate = "", ScoreCardRuleSK = "";
	public DateTime updatedOn;
}

public class SegmentRequest
{
	public decimal segmentRequestSK, employeeSK;
	public string userSK = "", status, sequence = "1", source = "Mobile", effectiveSequence = "1", processingStartedOn = "", summaryMemo;
	public DateTime createdOn, effectiveCreatedOn;
	public bool requiresChecking = true, readyToProcess, isValid = true;
	public int evaluationCount, priority = 1;
	public double rank;
	public List<DateTime> affectedDates = new();
	public List<ManualUpdate> ManualUpdates = new();
}

public record Ref(string Key);

public class TradeLine
{
	public DateTime SourceDate, TargetDate;
	public int LineNumber;
	public string PartialDay = "", SourceName, TargetName;
	public bool SourceAccepted, TargetAccepted;
	public Ref SourceEmployee, TargetEmployee;
}

public class Trade
{
	public string Key, ID, DiagnosticMemo = "", Status, FailureMessage = "", Memo;
	public DateTime CreatedOn, UpdatedOn;
	public List<TradeLine> Lines = new();
	public Ref CreatedBy, UpdatedBy;
	[JsonIgnore] public decimal Source, Target;
	[JsonIgnore] public string Type;
}

public class Alert
{
	public string id, title, message;
	public DateTimeOffset notificationDate;
	public bool hasRead;
	[JsonIgnore] public decimal Emp;
}
