// Stand-in for the ME app's registration and WFM web services: the in-memory store, seeded from
// seed.json (days relative to today), and the endpoints MEClient calls, with the envelopes it reads.
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace SYSATIX.APP.ME.Server;

public class Store
{
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
	static readonly JsonSerializerOptions Opt = new() { IncludeFields = true, PropertyNameCaseInsensitive = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
	static readonly JsonNodeOptions NodeOpt = new() { PropertyNameCaseInsensitive = true };

	public readonly List<Emp> Emps;
	public readonly List<SegmentCode> Codes;
	public readonly List<Category> Categories;
	public readonly List<AccountType> Accounts;
	public readonly List<Balance> Balances;
	public readonly List<Group> Groups;
	public readonly List<Segment> Segments = new();
	public readonly List<SegmentRequest> Requests = new();
	public readonly List<Trade> Trades = new();
	public readonly List<Alert> Alerts = new();
	/// <summary>When set, the two pings fail, as an unreachable server would.</summary>
	public bool Offline { get; set; }
	/// <summary>RSAPublicCertificate: base64 of the DER X.509 certificate whose RSA key encrypts domain passwords (PKCS#1 v1.5, base64 ciphertext).</summary>
	public readonly string Certificate;
	readonly RSA rsa = RSA.Create(2048);
	readonly Dictionary<string, Func<JsonObject, HttpRequest, object>> handlers;
	decimal lastKey = 5000;

	static DateTime Today => DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Unspecified);
	static DateTime Now => DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
	decimal NextKey() => ++lastKey;

	public Store(string seedPath)
	{
		var cert = new CertificateRequest("CN=ME stand-in server", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
			.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(5));
		Certificate = Convert.ToBase64String(cert.Export(X509ContentType.Cert));

		var seed = JsonNode.Parse(File.ReadAllText(seedPath), NodeOpt);
		T Get<T>(string name) => seed[name].Deserialize<T>(Opt);
		Emps = Get<List<Emp>>("employees");
		Codes = Get<List<SegmentCode>>("segmentCodes");
		Categories = Get<List<Category>>("categories");
		Accounts = Get<List<AccountType>>("accounts");
		Balances = Get<List<Balance>>("balances");
		Groups = Get<List<Group>>("groups");

		var sch = seed["schedule"];
		var details = sch["details"].AsArray();
		foreach (var e in Emps)
			foreach (var d in Days(Today.AddDays((int)sch["fromDay"]), Today.AddDays((int)sch["toDay"])))
			{
				if (!e.days.Contains(((int)d.DayOfWeek).ToString())) continue;
				var start = d + TimeSpan.Parse(e.start);
				Segments.Add(new Segment { Sk = NextKey(), Code = (decimal)sch["workCode"], Emp = e.EmpSK, Date = d, Start = start, Stop = d + TimeSpan.Parse(e.stop) });
				foreach (var x in details)
				{
					var s = start.AddMinutes((int)x["offset"]);
					Segments.Add(new Segment { Sk = NextKey(), Code = (decimal)x["code"], Emp = e.EmpSK, Date = d, Start = s, Stop = s.AddMinutes((int)x["minutes"]), Detail = true });
				}
			}
		foreach (var r in seed["requests"].AsArray())
		{
			var e = Emp((decimal)r["emp"]);
			var days = Days(Today.AddDays((int)r["from"]), Today.AddDays((int)r["to"]))
				.Select(d => (d, r["start"] == null ? (DateTime?)null : d + TimeSpan.Parse((string)r["start"]), r["stop"] == null ? (DateTime?)null : d + TimeSpan.Parse((string)r["stop"]))).ToList();
			AddLeave(e, (decimal)r["code"], days, (string)r["memo"], (string)r["status"], Today.AddDays((int)r["created"]).AddHours(9));
			if (r["update"] is JsonArray u)
				Requests[^1].ManualUpdates.Add(new ManualUpdate { segmentRequestSK = Requests[^1].segmentRequestSK.ToString(Inv), updateType = (string)u[0], memo = (string)u[1], updatedOn = Requests[^1].createdOn.AddHours(2) });
		}
		foreach (var t in seed["trades"].AsArray())
		{
			var day = Today.AddDays((int)t["day"]);
			var trade = NewTrade(Emp((decimal)t["source"]), Emp((decimal)t["target"]), new() { (day, day) }, (string)t["memo"], Today.AddDays((int)t["created"]).AddHours(10));
			trade.Status = (string)t["status"];
			if (trade.Status == "4") trade.Lines.ForEach(l => l.SourceAccepted = true);
		}
		foreach (var n in seed["notifications"].AsArray())
			Notify((decimal)n["emp"], (string)n["title"], (string)n["message"], DateTimeOffset.Now.AddMinutes((int)n["minutes"]));

		handlers = new(StringComparer.OrdinalIgnoreCase)
		{
			// Registration service
			["MUser/ping"] = (q, r) => Offline ? Results.StatusCode(503) : new { Success = true },
			["MUser/AuthenticateWithDeviceDetails"] = (q, r) =>
			{
				var u = Emps.FirstOrDefault(e => e.alias == null && Same(e.Email, S(q, "username")) && e.password == S(q, "password"));
				return u == null ? Fail("Invalid user name or password") : Ok(UserOut(u, r, false));
			},
			["MUser/AuthenticateRegByDomain"] = (q, r) =>
			{
				var u = DomainUser(q);
				return u == null ? Fail("Unknown user or company") : Ok(UserOut(u, r, true));
			},
			["MUser/RegisterUserDevice"] = (q, r) => Ok(Emps.Any(e => e.alias == null && Same(e.Email, S(q, "username")))),
			["MUser/RegisterWFOUserDevice"] = (q, r) => Ok(DomainUser(q) != null),
			["MUser/Logout"] = (q, r) => Ok(true),
			["MUser/LogoutWFOUser"] = (q, r) => Ok(true),
			["MUser/ChangePassword"] = (q, r) =>
			{
				var u = Emps.FirstOrDefault(e => e.alias == null && Same(e.Email, S(q, "username")) && e.password == S(q, "oldPassword"));
				if (u == null || string.IsNullOrEmpty(S(q, "newPassword"))) return Fail("Invalid password");
				u.password = S(q, "newPassword");
				return Ok(UserOut(u, r, false));
			},

			// WFM service: employee and notifications
			["MEmployee/ping"] = (q, r) => Offline ? Results.StatusCode(503) : new { Success = true },
			["MEmployee/GetWFOAuthenticateDomainCredentials"] = (q, r) => Ok(Wfo(q) != null),
			["MEmployee/GetWFOAllowedModule"] = (q, r) => Wfo(q) is Emp u ? Ok(u.modules ?? new()) : Fail("Invalid credentials"),
			["MEmployee/PostWFOEmployeeInfo"] = (q, r) => Wfo(q) is not Emp u ? Fail("Invalid credentials") : Ok(new
			{
				EmpIDRightJustify = false,
				Employees = Emps.Where(e => e.DatabaseID == u.DatabaseID).Select(EmployeeOut),
				TimeZones = new[] { new { Name = "Local", Memo = "", SystemTimeZone = TimeZoneInfo.Local.Id, DisplayName = TimeZoneInfo.Local.DisplayName, Key = "1" } }
			}),
			["MEmployee/APStatistic"] = (q, r) => Emp(D(q, "agntSK")) is Emp u ? Ok(Json(Productivity(u, q))) : Fail("Unknown employee"),
			["MEmployee/PostWFOAPStatistics"] = (q, r) => Wfo(q) is Emp u ? Ok(Productivity(u, q)) : Fail("Invalid credentials"),
			["MNotification/notificationlist"] = (q, r) => Ok(Notifications(q)),
			["MNotification/GetWFONotificationList"] = (q, r) => Ok(Notifications(q)),

			// Schedules
			["MSchedule/segmentsummary"] = (q, r) => Ok(Summaries(Emp(D(q, "empSK")), Dt(q, "fromNomDate"), Dt(q, "toNomDate"))),
			["MSchedule/GetWFOSegmentSummary"] = (q, r) => Wfo(q) is Emp u ? Ok(Summaries(Emp(D(q, "empSK")) ?? u, Dt(q, "fromNomDate"), Dt(q, "toNomDate"))) : Fail("Invalid credentials"),
			["MSchedule/segmentsummaryfiltered"] = (q, r) =>
			{
				var u = Emp(D(q, "empSK"));
				return Ok(Emps.Where(e => e != u && e.DatabaseID == (u?.DatabaseID ?? I(q, "dbid"))).SelectMany(e => Summaries(e, Dt(q, "fromNomDate"), Dt(q, "toNomDate"))));
			},
			["MSchedule/segmentlistfilter"] = (q, r) => Ok(SegmentsOut(ById(q, "empID"), Dt(q, "fromNomDate"), Dt(q, "toNomDate"), S(q, "segmentList"), true)),
			["MSchedule/SegmentFilter"] = (q, r) => Ok(SegmentsOut(ById(q, "empID"), Dt(q, "fromNomDate"), Dt(q, "toNomDate"), "", false)),
			["MSchedule/GetWFOScheduleSegment"] = (q, r) => Wfo(q) is Emp u ? Ok(SegmentsOut(u, Dt(q, "fromNomDate"), Dt(q, "toNomDate"), S(q, "segList"), false)) : Fail("Invalid credentials"),
			["MSchedule/timeresolution"] = (q, r) => ById(q, "empID") is not Emp u ? Ok(new object[0]) :
				Ok(new[] { new { employeeSk = u.EmpSK.ToString(Inv), perspectiveSk = "1", states = States(u, Dt(q, "startDate"), Dt(q, "stopDate")) } }),
			["MSchedule/GetWFOTimeResolution"] = (q, r) => Wfo(q) is Emp u ? Ok(States(u, Dt(q, "startDate"), Dt(q, "stopDate"))) : Fail("Invalid credentials"),
			["MSchedule/PostWFOScheduleViewerData"] = (q, r) =>
			{
				if (Wfo(q) is not Emp u) return Fail("Invalid credentials");
				var (from, to) = (Dt(q, "fromNomDate"), Dt(q, "toNomDate"));
				return Ok(new
				{
					appointments = Days(from, to).Where(d => Shift(u, d) != null).Select(d => new { NominalDate = d.ToString("s") }),
					leaveEvents = SegmentsOut(u, from, to, "", true)
				});
			},

			// Leave requests
			["MSchedule/GeneralSegmentAddRequest"] = (q, r) =>
			{
				var u = Emp(D(q, "empSK"));
				var error = u == null ? "Unknown employee" : AddLeave(u, D(q, "segSK"), AllDay(q), S(q, "memo"), "OPEN", Now);
				return Ok(error == null ? "Saved" : "<Result><Error/><Description>" + error + "</Description></Result>");
			},
			["MSchedule/GetWFOScheduleGeneralSegmentUpdate"] = (q, r) =>
				SegmentUpdate(Wfo(q) is Emp u ? AddLeave(u, D(q, "segSK"), AllDay(q), S(q, "memo"), "OPEN", Now) : "Invalid credentials"),
			["MSchedule/GetWFOScheduleDetailedSegmentListUpdate"] = (q, r) =>
			{
				if (Wfo(q) is not Emp u) return SegmentUpdate("Invalid credentials");
				var days = (q["dateTimeList"] as JsonArray ?? new()).Select(x => (JsonObject)x)
					.Select(x => (Dt(x, "nominalDate"), (DateTime?)Dt(x, "startTime"), (DateTime?)Dt(x, "endDTime"))).ToList();
				return SegmentUpdate(days.Any(d => d.Item3 <= d.Item2) ? "The end time must follow the start time" : AddLeave(u, D(q, "segSK"), days, S(q, "memo"), "OPEN", Now));
			},
			["MSegment/CheckerRequestLookup"] = (q, r) => Ok(RequestsOut(Emp(D(q, "empSK")), q)),
			["MSegment/GetWFORequestViewerInfo"] = (q, r) => Wfo(q) is Emp u ? Ok(RequestsOut(u, q)) : Fail("Invalid credentials"),
			["MSegment/PostWFOCancelRequest"] = (q, r) =>
			{
				var u = Wfo(q);
				var req = Requests.FirstOrDefault(x => x.segmentRequestSK == D(q, "requestKey") && x.employeeSK == u?.EmpSK && x.status == "OPEN");
				if (req == null) return Ok("false");
				var dates = (S(q, "dateList") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(x => DateTime.TryParse(x.Trim(), Inv, out var d) ? d : DateTime.MinValue).ToList();
				Segments.RemoveAll(s => s.Request == req.segmentRequestSK && (dates.Count == 0 || dates.Contains(s.Date)));
				req.status = "CANC";
				req.ManualUpdates.Add(new ManualUpdate { segmentRequestSK = req.segmentRequestSK.ToString(Inv), updateType = "Cancel", updatedBy = u.Name, memo = S(q, "memo") ?? "", updatedOn = Now });
				return Ok("true");
			},

			// Segment codes
			["MSegment/SegmentLeaveCategoryLookup"] = (q, r) => Ok(Categories.Select(c => new
			{
				c.segmentCategorySk, c.code, c.description, updatedBySk = "", updatedOn = "",
				SegmentCodes = c.codes.Select(Code).Where(x => x != null)
			})),
			["MSegment/segmentcodelookup"] = (q, r) => Ok(CodesOut(S(q, "segmentList"), Codes)),
			["MSegment/PostWFOSegmentCodeLookup"] = (q, r) => Wfo(q) != null ? Ok(CodesOut(S(q, "segmentList"), Codes.Where(IsLeave))) : Fail("Invalid credentials"),

			// Personal accounts and group allowances
			["MPersonalAccount/AccountLookup"] = (q, r) => Ok(Json(Accounts)),
			["MPersonalAccount/GetWFOPersonalAccounts"] = (q, r) => Wfo(q) != null ? Ok(Accounts) : Fail("Invalid credentials"),
			["MPersonalAccount/AllAccountBalanceLookup"] = (q, r) => Ok(Json(BalancesOut(ById(q, "empId"), Dt(q, "queryDate"), S(q, "personalAccounts")))),
			["MPersonalAccount/GetWFOPersonalAccountBalances"] = (q, r) => Wfo(q) is Emp u ? Ok(BalancesOut(u, Dt(q, "date"), S(q, "personalAccounts"))) : Fail("Invalid credentials"),
			["MPersonalAccount/GetWFOGroupAllowanceAccounts"] = (q, r) => Wfo(q) != null ? Ok(Groups.Select(g => new { g.key, g.code, g.description })) : Fail("Invalid credentials"),
			["MPersonalAccount/PostWFOGroupAllowanceSnapshots"] = (q, r) =>
			{
				if (Wfo(q) == null) return Fail("Invalid credentials");
				var keys = Keys(S(q, "grpAcctKeyList"));
				return Ok(Groups.Where(g => keys.Contains(g.key)).SelectMany(g => Days(Dt(q, "fromDate"), Dt(q, "toDate")).Select(d => new
				{
					key = g.key,
					updatedTimeStamp = d == Today ? Today.AddHours(Math.Min(DateTime.Now.Hour, 8)) : d.AddHours(8),
					balance = g.balance - Segments.Where(s => s.Date == d && IsLeave(Code(s.Code))).Sum(s => Minutes(s))
				})));
			},

			// Trades
			["MTrade/GetWFOGetTradesOpen"] = (q, r) => TradesOut(q, t => t.Status == "0" || t.Status == "0.1"),
			["MTrade/GetWFOGetFutureTrades"] = (q, r) => TradesOut(q, t => t.Lines.Max(l => Max(l.SourceDate, l.TargetDate)) >= Today),
			["MTrade/GetWFOGetPastTrades"] = (q, r) => TradesOut(q, t => t.Lines.Max(l => Max(l.SourceDate, l.TargetDate)) < Today),
			["MTrade/GetWFOGetRecentlyUpdatedTrades"] = (q, r) => TradesOut(q, t => t.UpdatedOn >= Now.AddDays(-7)),
			["MTrade/PostWFOCancelTrade"] = (q, r) =>
			{
				var (u, t) = (Wfo(q), Trade(q));
				if (u == null || t == null || (t.Status != "0" && t.Status != "0.1") || (t.Source != u.EmpSK && t.Target != u.EmpSK)) return Ok("false");
				SetStatus(t, u, "1");
				Notify(t.Source == u.EmpSK ? t.Target : t.Source, "Trade cancelled", u.FirstName + " " + u.LastName + " cancelled trade " + t.ID + ".", DateTimeOffset.Now);
				return Ok("true");
			},
			["MTrade/PostWFOAcceptTrade"] = (q, r) => TradeAnswer(q, true),
			["MTrade/PostWFODeclineTrade"] = (q, r) => TradeAnswer(q, false),
			["MTrade/PostWFOCreateTrade"] = (q, r) => Ok(CreateTrade(q)),
			["MTrade/createfulldaytraderequest"] = (q, r) =>
			{
				var (s, t, d) = (Emp(D(q, "sourceEmployeeSK")), Emp(D(q, "targetEmployeeSK")), Dt(q, "nominalDate"));
				if (s == null || t == null || s == t || Shift(s, d) == null) return Fail("No shift to trade on " + d.ToString("d MMM", Inv));
				var trade = NewTrade(s, t, new() { (d, d) }, S(q, "memo"), Now);
				trade.CreatedBy = trade.UpdatedBy = new Ref(Key(s));
				trade.Lines.ForEach(l => (l.SourceAccepted, l.TargetAccepted) = (true, false));
				Notify(t.EmpSK, "Trade offered", s.FirstName + " " + s.LastName + " offers you the shift of " + d.ToString("d MMM", Inv) + ".", DateTimeOffset.Now);
				return Ok("OK");
			},
		};
	}

	/// <summary>Answers one call: path is "Controller/Action" (any case), body the JSON the app posted (maybe empty).</summary>
	public IResult Handle(string path, string body, HttpRequest request)
	{
		if (!handlers.TryGetValue(path, out var handler)) return Results.NotFound();
		var q = string.IsNullOrWhiteSpace(body) ? new JsonObject() : JsonNode.Parse(body, NodeOpt) as JsonObject;
		object result;
		lock (this) result = handler(q, request);
		return result as IResult ?? Results.Text(JsonSerializer.Serialize(result, Opt), "application/json", Encoding.UTF8);
	}

	// Envelopes
	static object Ok(object results) => new { Success = true, Message = (string)null, Results = results };
	static object Fail(string message) => new { Success = false, Message = message, Results = (object)null };
	static string Json(object o) => JsonSerializer.Serialize(o, Opt);
	static object SegmentUpdate(string error) => Ok(new { Success = error == null, Failure = error });

	// Request values
	static string S(JsonObject q, string n) => q[n]?.ToString();
	static int I(JsonObject q, string n) => int.TryParse(S(q, n), NumberStyles.Number, Inv, out var i) ? i : 0;
	static decimal D(JsonObject q, string n) => decimal.TryParse(S(q, n), NumberStyles.Float, Inv, out var d) ? (d == decimal.Truncate(d) ? decimal.Truncate(d) : d) : 0;
	static DateTime Dt(JsonObject q, string n)
	{
		var d = DateTime.Parse(S(q, n), Inv, DateTimeStyles.RoundtripKind);
		return DateTime.SpecifyKind(d.Kind == DateTimeKind.Utc ? d.ToLocalTime() : d, DateTimeKind.Unspecified);
	}
	static List<decimal> Keys(string list) => (list ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries)
		.Select(x => decimal.TryParse(x.Trim(), NumberStyles.Float, Inv, out var d) ? d : -1).ToList();
	static bool Same(string a, string b) => a != null && b != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);
	static IEnumerable<DateTime> Days(DateTime from, DateTime to) { for (var d = from.Date; d <= to.Date; d = d.AddDays(1)) yield return d; }
	static DateTime Max(DateTime a, DateTime b) => a > b ? a : b;
	static string Key(Emp e) => e.EmpSK.ToString("0", Inv);

	// Users
	Emp Emp(decimal sk) => Emps.FirstOrDefault(e => e.EmpSK == sk);
	Emp ById(JsonObject q, string n) => Emps.FirstOrDefault(e => Same(e.EmpId, S(q, n)));
	Emp DomainUser(JsonObject q) => Emps.FirstOrDefault(e => Same(e.username, S(q, "username")) && Same(e.alias, S(q, "alias")));

	/// <summary>The domain user a WFO call's username and password name; the password is RSA-encrypted with the server's certificate when isEncrypted.</summary>
	Emp Wfo(JsonObject q)
	{
		var u = Emps.FirstOrDefault(e => e.alias != null && Same(e.username, S(q, "username")));
		var password = S(q, "password");
		if (u == null || password == null) return null;
		if (S(q, "isEncrypted") == "true")
			try { password = Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(password), RSAEncryptionPadding.Pkcs1)); }
			catch (Exception) { return null; }
		return password == u.password ? u : null;
	}

	object UserOut(Emp u, HttpRequest r, bool domain) => new
	{
		u.DatabaseID, u.EmpSK, u.EmpId, EmployeeIdKey = 0, u.FirstName, u.LastName, Email = u.Email ?? "",
		CustomerURL1 = r.Scheme + "://" + r.Host + r.PathBase + "/mewfmwebapi", CustomerURL2 = "",
		CustomerCertificate1 = "", CustomerCertificate2 = "", CustomerCertificatePassword1 = "", CustomerCertificatePassword2 = "",
		u.SessionTimeout, WFMVersion = 0, FileUpdateURL = "", RSAPublicCertificate = domain ? Certificate : ""
	};

	static object EmployeeOut(Emp e) => new { e.FirstName, e.LastName, ID = e.EmpId, Key = Key(e), DisplayText = e.Name, TimeZone = new Ref("1") };

	// Schedules
	SegmentCode Code(decimal sk) => Codes.FirstOrDefault(c => c.segmentCodeSk == sk);
	bool IsLeave(SegmentCode c) => c != null && Categories.Any(x => x.codes.Contains(c.segmentCodeSk));
	IEnumerable<Segment> Day(Emp e, DateTime d) => Segments.Where(s => s.Emp == e.EmpSK && s.Date == d);
	Segment Shift(Emp e, DateTime d) => Day(e, d).FirstOrDefault(s => !s.Detail && s.Start != null && !IsLeave(Code(s.Code)));
	double Minutes(Segment s) => s.Start == null ? Emp(s.Emp)?.ShiftMinutes ?? 480 : (s.Stop - s.Start).Value.TotalMinutes;

	List<object> Summaries(Emp e, DateTime from, DateTime to)
	{
		var list = new List<object>();
		if (e == null) return list;
		foreach (var d in Days(from, to))
		{
			var work = Shift(e, d);
			if (work == null) continue;
			var timed = Day(e, d).Where(s => s.Start != null).ToList();
			var general = Day(e, d).FirstOrDefault(s => s.Start == null) ?? work;
			list.Add(new
			{
				nominalDate = d, employeeSk = e.EmpSK,
				earliestStart = timed.Min(s => s.Start.Value).ToString("s"), latestStop = timed.Max(s => s.Stop.Value).ToString("s"),
				generalSegmentCodeSK = general.Code.ToString(Inv), workSegmentCodeSK = work.Code.ToString(Inv),
				employeeID = e.EmpId, duration = Minutes(work).ToString(Inv), employeeName = e.Name
			});
		}
		return list;
	}

	object SegmentOut(Segment s)
	{
		var c = Code(s.Code);
		return new
		{
			databaseId = Emp(s.Emp)?.DatabaseID ?? 1, segmentSk = s.Sk, segmentCodeSk = s.Code.ToString(Inv), employeeSk = s.Emp, nominalDate = s.Date,
			startTime = s.Start?.ToString("s"), stopTime = s.Stop?.ToString("s"), memo = s.Memo, isDetailSegment = s.Detail,
			segmentName = c?.code ?? "", strColor = c?.color ?? "0", strFontColor = c?.fontColor ?? "0", rank = int.TryParse(c?.rank, out var k) ? k : 0, imagePath = ""
		};
	}

	/// <summary>The employee's segments in the range, of the listed codes; an empty list gives the leave segments when leaveIfEmpty, else all.</summary>
	List<object> SegmentsOut(Emp e, DateTime from, DateTime to, string codeList, bool leaveIfEmpty)
	{
		var keys = Keys(codeList);
		return e == null ? new() : Segments.Where(s => s.Emp == e.EmpSK && s.Date >= from.Date && s.Date <= to.Date)
			.Where(s => keys.Count > 0 ? keys.Contains(s.Code) : !leaveIfEmpty || IsLeave(Code(s.Code)))
			.OrderBy(s => s.Date).ThenBy(s => s.Detail).ThenBy(s => s.Start).Select(SegmentOut).ToList();
	}

	static List<SegmentCode> CodesOut(string codeList, IEnumerable<SegmentCode> all)
	{
		var keys = Keys(codeList);
		return all.Where(c => keys.Count == 0 || keys.Contains(c.segmentCodeSk)).ToList();
	}

	/// <summary>The day's states for the timelines: the shift split by its breaks and partial leave (which hides the breaks it overlaps); an all-day leave covers the shift.</summary>
	List<object> States(Emp e, DateTime from, DateTime to)
	{
		var list = new List<object>();
		void Add(decimal code, DateTime start, DateTime stop, DateTime d)
		{
			var c = Code(code);
			list.Add(new { stateSK = (-100000 - list.Count).ToString(Inv), perspectiveSK = "1", code = c.code, c.description, c.color, c.fontColor, startTime = start, stopTime = stop, nominalDate = d });
		}
		foreach (var d in Days(from, to))
		{
			var work = Shift(e, d);
			if (work == null) continue;
			var allDay = Day(e, d).FirstOrDefault(s => s.Start == null);
			if (allDay != null) { Add(allDay.Code, work.Start.Value, work.Stop.Value, d); continue; }
			var t = work.Start.Value;
			var leave = Day(e, d).Where(s => s.Detail && IsLeave(Code(s.Code))).ToList();
			foreach (var s in Day(e, d).Where(s => s.Detail && (leave.Contains(s) || !leave.Any(l => l.Start < s.Stop && s.Start < l.Stop))).OrderBy(s => s.Start))
			{
				if (s.Start > t) Add(work.Code, t, s.Start.Value, d);
				Add(s.Code, s.Start.Value, s.Stop.Value, d);
				t = Max(t, s.Stop.Value);
			}
			if (t < work.Stop) Add(work.Code, t, work.Stop.Value, d);
		}
		return list;
	}

	List<object> Productivity(Emp e, JsonObject q)
	{
		var list = new List<object>();
		foreach (var d in Days(Dt(q, "fromNomDate"), Dt(q, "toNomDate")).Where(d => d <= Today && Shift(e, d) != null))
		{
			int h = (int)(d.DayOfYear + e.EmpSK) % 17, scheduled = (int)Minutes(Shift(e, d)) * 60, signedIn = scheduled - 300 * (h % 5), compliance = signedIn - 120 * (h % 3);
			int nch = 20 + h, att = 120 + 3 * h, acwt = 90 + 2 * h, hours = Math.Max(1, scheduled / 3600);
			list.Add(new
			{
				nominalDate = d, NCH = nch, NCHPerHour = nch / hours, ATT = att, ACWT = acwt, AHT = att + acwt, NOC = 3 + h % 4, NOCPerHour = 1, AOT = 2, AOWT = 1, AOHT = 1,
				EarlyLateStart = (h % 7 - 3) * 60, EarlyLateStop = (h % 5 - 2) * 60, Scheduled = scheduled, SignedIn = signedIn, SignedInPct = Math.Round(100.0 * signedIn / scheduled, 2),
				PluggedInPercent = 0, Compliance = compliance, CompliancePct = Math.Round(100.0 * compliance / scheduled, 2), UnavailableTime = 300, availableTime = 300
			});
		}
		return list;
	}

	// Leave requests
	static List<(DateTime, DateTime?, DateTime?)> AllDay(JsonObject q) =>
		Days(Dt(q, "startNomDate"), Dt(q, "stopNomDate")).Select(d => (d, (DateTime?)null, (DateTime?)null)).ToList();

	/// <summary>Adds a leave request and (unless it failed or was cancelled) its leave segments; gives the error, or null.</summary>
	string AddLeave(Emp e, decimal codeSk, List<(DateTime day, DateTime? start, DateTime? stop)> days, string memo, string status, DateTime created)
	{
		var code = Code(codeSk);
		if (!IsLeave(code)) return "Unknown leave type";
		if (days.Count == 0) return "No dates given";
		foreach (var (day, start, stop) in days)
			if (Day(e, day).Any(s => IsLeave(Code(s.Code)) && (s.Start == null || start == null || (s.Start < stop && start < s.Stop))))
				return "Overlaps existing leave on " + day.ToString("d MMM yyyy", Inv);
		var req = new SegmentRequest
		{
			segmentRequestSK = NextKey(), employeeSK = e.EmpSK, userSK = Key(e), status = status, createdOn = created, effectiveCreatedOn = created,
			affectedDates = days.Select(x => x.day).Distinct().OrderBy(x => x).ToList(),
			summaryMemo = e.EmpId + "\n" + e.Name + "\n" + code.code + "\n" + days[0].day.ToString("d MMM yyyy", Inv) + "\n" + memo
		};
		Requests.Add(req);
		if (status is "OPEN" or "OFFC" or "DEFR")
			foreach (var (day, start, stop) in days)
				Segments.Add(new Segment { Sk = NextKey(), Code = codeSk, Emp = e.EmpSK, Date = day, Start = start, Stop = stop, Detail = start != null, Memo = memo ?? "", Request = req.segmentRequestSK });
		return null;
	}

	List<SegmentRequest> RequestsOut(Emp e, JsonObject q)
	{
		var (from, to, type, byCreation) = (Dt(q, "startDate"), Dt(q, "stopDate"), S(q, "requestStatusType") ?? "ALL", S(q, "isCreationDate") == "true");
		bool InRange(DateTime d) => d.Date >= from.Date && d.Date <= to.Date;
		return Requests.Where(x => x.employeeSK == e?.EmpSK && (type == "ALL" || x.status == type))
			.Where(x => byCreation ? InRange(x.createdOn) : x.affectedDates.Any(InRange)).OrderByDescending(x => x.createdOn).ToList();
	}

	// Personal accounts
	List<object> BalancesOut(Emp e, DateTime date, string accountList)
	{
		var keys = Keys(accountList);
		var year = new DateTime(date.Year, 1, 1);
		return e == null ? new() : Balances.Where(b => b.emp == e.EmpSK && (keys.Count == 0 || keys.Contains(b.account))).Select(b =>
		{
			var a = Accounts.First(x => x.personalAccountSk == b.account);
			var leave = Segments.Where(s => s.Emp == e.EmpSK && Code(s.Code)?.account == b.account).ToList();
			double debits = b.debits + leave.Sum(Minutes), stop = b.startBalance + b.credits - debits;
			return (object)new
			{
				personalAccountSK = b.account, employeeSK = Key(e), startPeriod = year, stopPeriod = year.AddYears(1).AddDays(-1),
				b.startBalance, b.credits, debits, stopBalance = stop, a.code, a.description, lastUpdateDate = Today.ToString("yyyy-MM-dd"),
				BalanceOnDate = new[] { new { date, balance = stop + leave.Where(s => s.Date > date).Sum(Minutes) } }
			};
		}).ToList();
	}

	// Trades
	Trade Trade(JsonObject q) => Trades.FirstOrDefault(t => decimal.Parse(t.Key, Inv) == D(q, "tradeSK"));

	Trade NewTrade(Emp source, Emp target, List<(DateTime source, DateTime target)> dates, string memo, DateTime created)
	{
		var key = NextKey();
		var t = new Trade
		{
			Key = key.ToString(Inv), ID = "T" + key.ToString(Inv), Status = "0.1", Memo = memo ?? "", CreatedOn = created, UpdatedOn = created,
			CreatedBy = new Ref(Key(target)), UpdatedBy = new Ref(Key(target)), Source = source.EmpSK, Target = target.EmpSK,
			Lines = dates.Select((d, i) => new TradeLine
			{
				SourceDate = d.source, TargetDate = d.target, LineNumber = i + 1, SourceName = source.Name, TargetName = target.Name,
				SourceEmployee = new Ref(Key(source)), TargetEmployee = new Ref(Key(target)), TargetAccepted = true
			}).ToList()
		};
		Trades.Add(t);
		return t;
	}

	object TradesOut(JsonObject q, Func<Trade, bool> filter)
	{
		if (Wfo(q) is not Emp u) return Fail("Invalid credentials");
		return Ok(Trades.Where(t => (t.Source == u.EmpSK || t.Target == u.EmpSK) && filter(t)).ToList());
	}

	void SetStatus(Trade t, Emp u, string status)
	{
		t.Status = status;
		t.UpdatedOn = Now;
		t.UpdatedBy = new Ref(Key(u));
	}

	/// <summary>PostWFOCreateTrade: sourceUser is the co-worker, targetUser the signed-in user; Results is "true" or an error object as a string.</summary>
	string CreateTrade(JsonObject q)
	{
		string Error(string message, string code) => Json(new { Message = message, ErrorCode = code });
		var u = Wfo(q);
		if (u == null) return Error("Invalid credentials", "E00");
		var (source, target) = (Emp(D((JsonObject)q["sourceUser"], "Key")), Emp(D((JsonObject)q["targetUser"], "Key")));
		if (source == null || target != u || source == u) return Error("Choose a co-worker to trade with", "E02");
		var (from, to, type) = (Dt(q, "fromDate").Date, Dt(q, "toDate").Date, S(q, "type"));
		if (to < from && type != "TradeTwoDays") return Error("The end date must not precede the start date", "E03");
		// TradeTwoDays: fromDate is the user's shift to give (the target's), toDate the co-worker's shift to take (the source's).
		var dates = type == "TradeTwoDays" ? new List<(DateTime, DateTime)> { (to, from) }
			: type == "TradeRangeofDays" ? Days(from, to).Select(d => (d, d)).ToList() : new() { (from, from) };
		foreach (var (s, t) in dates)
			if (Shift(source, s) == null && Shift(target, t) == null) return Error("Nobody is rostered on " + s.ToString("d MMM", Inv), "E01");
		// GiveOneDay: the signed-in user's shift goes to the co-worker, so the user is the trade's source.
		var give = type == "GiveOneDay";
		var trade = give ? NewTrade(target, source, dates, S(q, "memo"), Now) : NewTrade(source, target, dates, S(q, "memo"), Now);
		trade.Type = type;
		if (give) (trade.CreatedBy, trade.UpdatedBy, trade.Lines[0].SourceAccepted, trade.Lines[0].TargetAccepted) = (new Ref(Key(u)), new Ref(Key(u)), true, false);
		Notify(source.EmpSK, "Trade offered", u.FirstName + " " + u.LastName + " offers you a shift trade (" + trade.ID + ").", DateTimeOffset.Now);
		return "true";
	}

	/// <summary>Accept or decline: flat {FailureMessage, Status}. When both sides have accepted, the trade becomes official and the shifts change hands.</summary>
	object TradeAnswer(JsonObject q, bool accept)
	{
		var (u, t) = (Wfo(q), Trade(q));
		if (u == null) return new { FailureMessage = "Invalid credentials", Status = "" };
		if (t == null || t.Status != "0.1") return new { FailureMessage = "The trade is not open", Status = t?.Status ?? "" };
		bool isSource = t.Source == u.EmpSK, isTarget = t.Target == u.EmpSK;
		if (!(isSource && !t.Lines[0].SourceAccepted) && !(isTarget && !t.Lines[0].TargetAccepted))
			return new { FailureMessage = "The trade awaits no answer from you", Status = t.Status };
		if (!accept) SetStatus(t, u, "2");
		else
		{
			t.Lines.ForEach(l => { if (isSource) l.SourceAccepted = true; else l.TargetAccepted = true; });
			if (t.Lines.All(l => l.SourceAccepted && l.TargetAccepted))
			{
				foreach (var l in t.Lines)
				{
					var (fromSource, fromTarget) = (Segments.Where(s => s.Emp == t.Source && s.Date == l.SourceDate).ToList(), Segments.Where(s => s.Emp == t.Target && s.Date == l.TargetDate).ToList());
					fromSource.ForEach(s => s.Emp = t.Target);
					if (t.Type != "GiveOneDay" && t.Type != "TakeOneDay") fromTarget.ForEach(s => s.Emp = t.Source);
				}
				SetStatus(t, u, "4");
			}
			else SetStatus(t, u, "0.1");
		}
		Notify(isSource ? t.Target : t.Source, accept ? "Trade accepted" : "Trade declined", u.FirstName + " " + u.LastName + (accept ? " accepted" : " declined") + " trade " + t.ID + ".", DateTimeOffset.Now);
		return new { FailureMessage = "", t.Status };
	}

	// Notifications
	void Notify(decimal emp, string title, string message, DateTimeOffset when) =>
		Alerts.Add(new Alert { id = NextKey().ToString(Inv), Emp = emp, title = title, message = message, notificationDate = when });

	List<Alert> Notifications(JsonObject q)
	{
		var stamp = DateTime.Parse(S(q, "dateStamp") ?? DateTime.MinValue.ToString("o"), Inv, DateTimeStyles.RoundtripKind);
		var since = stamp.Kind == DateTimeKind.Unspecified ? new DateTimeOffset(DateTime.SpecifyKind(stamp, DateTimeKind.Local)) : new DateTimeOffset(stamp);
		return Alerts.Where(a => a.Emp == D(q, "empSK") && a.notificationDate > since).ToList();
	}
}
