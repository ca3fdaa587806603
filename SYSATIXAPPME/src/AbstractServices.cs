using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using SQLite.Net;
using SYSATIX.APP.ME.Model;

namespace SYSATIX.APP.ME
{
	#region ISQLite

	/// <summary>
	/// Contract for opening the app's local SQLite store. It is declared here in the portable
	/// business layer because a Profile259 library has no file system access of its own, so it
	/// cannot locate or open a database file. A platform-specific project is expected to supply the
	/// implementation, which keeps SQLite.Net usage in this layer independent of any one device
	/// platform. Code that depends on this interface should receive it from outside rather than
	/// constructing a connection directly.
	/// </summary>
	public interface ISQLite
	{
		/// <summary>
		/// Returns a SQLite.Net connection for callers to run their queries against. The contract
		/// says nothing about whether each call opens a new connection or hands back a shared one,
		/// so callers should not assume either. It also says nothing about who closes or disposes
		/// the connection, or whether it is safe to use from more than one thread at once. Any
		/// change to those rules has to be checked against every implementation and every caller.
		/// </summary>
		SQLiteConnection GetConnection ();
	}

	#endregion

	#region IDeviceInfo

	/// <summary>
	/// Interface for device information
	/// </summary>
	public interface IDeviceInfo
	{
		/// <summary>
		/// Gets the device token
		/// </summary>
		/// <value>The device token</value>
		string DeviceToken { get; }
		/// <summary>
		/// Gets the device identifier
		/// </summary>
		/// <value>The device identifier.</value>
		string DeviceIdentifier { get; }
		/// <summary>
		/// Gets the app runtime version
		/// </summary>
		/// <value>The app runtime version.</value>
		string AppRuntimeVersion { get; }
		/// <summary>
		/// Gets the operating system name
		/// </summary>
		/// <value>The name of the get os.</value>
		string GetOsName { get; }
		/// <summary>
		/// Gets the type of the current operating system
		/// </summary>
		/// <value>The get devie model.</value>
		string GetDeviceModel { get; }
		/// <summary>
		/// Gets the version of the current operating system
		/// </summary>
		/// <value>The get os version.</value>
		string GetOsVersion { get; }
	}

	#endregion

	#region IMEClient

	/// <summary>
	/// Mobile Employee client. <see cref="IMEClient"/>
	/// </summary>
	public interface IMEClient
	{
		/// <summary>
		/// Gets or sets the current registration web service security certificate path.
		/// if the primary registration service fail this will be set to the path of the 
		/// secondary registration service, as this means the secondary registration service
		/// is now the primary registration web service.
		/// </summary>
		/// <value>The current reg web svc cert path.</value>
		string CurrentRegWebSvcCertPath { get; set; }
		/// <summary>
		/// Gets or sets the primary registration web service security certificate path.
		/// </summary>
		/// <value>The reg web svc cert1 path.</value>
		string RegWebSvcCert1Path { get; set; }
		/// <summary>
		/// Gets or sets the secondary registration web service security certificate path.
		/// </summary>
		/// <value>The reg web svc cert2 path.</value>
		string RegWebSvcCert2Path { get; set; }
		/// <summary>
		/// Gets or sets the current WFM WFM web service security certificate path.
		/// if the primary WFM service fail this will be set to the path of the 
		/// secondary WFM service, as this means the secondary WFM service
		/// is now the primary WFM web service.
		/// </summary>
		/// <value>The current wfm web svc cert path.</value>
		string CurrentWfmWebSvcCertPath { get; set; }
		/// <summary>
		/// Saves the registration web service security certificate 
		/// </summary>
		/// <value>The reg web svc cert bytes.</value>
		byte[] RegWebSvcCertBytes { set; }
		/// <summary>
		/// Gets or sets the primary WFM web service security certificate path.
		/// </summary>
		/// <value>The wfm web svc cert1 path.</value>
		string WfmWebSvcCert1Path { get; set; }
		/// <summary>
		/// Gets or sets the secondary WFM web service security certificate path.
		/// </summary>
		/// <value>The wfm web svc cert2 path.</value>
		string WfmWebSvcCert2Path { get; set; }
		/// <summary>
		/// Gets or sets the primary registration web service URL.
		/// </summary>
		/// <value>The reg web svc URL1.</value>
		string RegWebSvcUrl1 { get; set; }
		/// <summary>
		/// Gets or sets the secondary reg web service URL.
		/// </summary>
		/// <value>The reg web svc URL2.</value>
		string RegWebSvcUrl2 { get; set; }
		/// <summary>
		/// Gets or sets the connected reg web service URL.
		/// </summary>
		/// <value>The connected reg web service URL.</value>
		string ConnectedRegWebSvcUrl { get; set; }
		/// <summary>
		/// Gets or sets the WFM web service URL.
		/// </summary>
		/// <value>The wfm web svc URL.</value>
		string WfmWebSvcUrl { get; set; }
		/// <summary>
		/// Gets or sets the timeout duration for web service calls.
		/// </summary>
		/// <value>The timeout duration.</value>
		int Timeout { get; set; }

		// User Security WFO
		/// <summary>
		/// Method calls the registration web service to determine if the user has the 
		/// authorization to log onto the smart device application
		/// </summary>
		/// <param name="username">Username.</param>
		/// <param name="password">Password (hashed).</param>
		/// <param name="deviceToken">Device token.</param>
		/// <param name="deviceIdentifier">Device UUID.</param>
        /// <param name="deviceModel">Device brand.</param>
		/// <param name="mobilePlatform">Mobile platform.</param>
		/// <param name="osVersion">Os version.</param>
		Task<UserDetail> AuthenticateUser (
			string username, 
			string password, 
			string deviceToken, 
			string deviceIdentifier, 
            string deviceModel, 
			string mobilePlatform, 
			string osVersion);

        /// <summary>
        /// registers user device 
        /// Method calls the registration web service and register the device where this application 
        /// is running. This registration allow scheduling a live thrift push notification service 
        /// when the back office publish changes.<see cref="MobileEmployee.ME.Connection.BOClient.RegWS"/>
        /// </summary>
        /// <returns>registration web service call task.</returns>
        /// <param name="username">Username.</param>
        /// <param name="deviceId">Device token.</param>
        /// <param name="mobilePlatform">Mobile platform.</param>
		Task<bool> RegisterUserDevice (
			string username, 
			string deviceId, 
			string mobilePlatform);

        /// <summary>
        /// tests reachability of the registration web service
        /// It is assumed that the web service to test is already registered to the MEClient. 
        /// if connectedRegWSUrl is set and is equal to url it is assumed that the registration 
        /// web svc is reachable.
        /// </summary>
        /// <returns>The web svc ping task.</returns>
        /// <param name="url">URL of the registration web service to test. this must be already
        /// set in the properties RegWebSvcUrl1 or RegWebSvcUrl2</param>
        /// <param name="certPath">registration web service security certificate path.</param>
        Task<bool> RegistrationWebSvcPing (string url, string certPath);
		/// <summary>
		/// tests reachability of the WFM web service
		/// The reachability of the WFM service to test is tested based on the WfmWebSvCert
		/// stored in the IMSettings file.
		/// </summary>
		/// <returns>The web svc ping task.</returns>
		/// <param name="url">URL of the registration web service to test.</param>
		Task<bool> WFMWebSvcPing (string url);
		/// <summary>
		/// calls the registration web service to logout a user from the smart device application
		/// </summary>
		/// <returns>The user task.</returns>
		/// <param name="username">Username.</param>
		/// <param name="deviceRegistrationId">Device token.</param>
		Task<string> LogoutUser (string username, string deviceRegistrationId);
		#region WFO
		/// <summary>
		/// AP statistic
		/// calls the IM AP statistics web service to retrieve a highlevel overview of the current employee 
		/// time state and history over a period of time
		/// </summary>
		/// <returns>The statistic.</returns>
		/// <param name="databaseID">Database ID</param>
		/// <param name="agentSK">Employee SK</param>
        /// <param name="fromNomDate">From nomination date.</param>
        /// <param name="toNomDate">To nomination date.</param>
		/// <param name="datePattern">Date pattern <see cref="IUtil.getDatePattern"/></param>
		/// <param name="languageCI">Language CI.</param>
		Task<Dictionary<string, AgentProductivity>> APStatistic (int databaseID, decimal agentSK, DateTime fromNomDate, DateTime toNomDate, string datePattern, CultureInfo languageCI);
		/// <summary>
		/// CheckerRequestLookup
		/// calls the IM service request lookup web service to get the requests of an employee, either
		/// who was creator or affected or both, that coincide to a time interval
		/// </summary>
		/// <returns>Segment Requests.</returns>
		/// <param name="databaseID">DB ID</param>
		/// <param name="empSK">Emp S.</param>
		/// <param name="startDate">Start date.</param>
		/// <param name="stopDate">Stop date.</param>
		/// <param name="requestStatusType">Request status type.</param>
		/// <param name="isCreationDate">Is creation date.</param>
		Task<List<SegmentRequest>> CheckerRequestLookup (int databaseID, decimal empSK, DateTime startDate, DateTime stopDate, string requestStatusType, bool isCreationDate);
		/// <summary>
		/// AllPersonalAccountBalanceLookup
		/// calls the IM PersonalAccountBalanceLookup web service to get the personal accounts of a user over a time period. 
		/// if History is true then get all historical personal account balances, otherwise
		/// just get the current personal account balances
		/// </summary>
		/// <returns>a list of personal account balances.</returns>
		/// <param name="databaseID">DB ID.</param>
		/// <param name="empID">Employee ID.</param>
		/// <param name="date">Date.</param>
		/// <param name="personalAccounts">Personal accounts list.</param>
		/// <param name="personalAccountType">Personal account type.</param>
		Task<List<PersonalAccountBalance>> AllPersonalAccountBalanceLookup (int databaseID, string empID, DateTime date, string personalAccounts, Dictionary<decimal,PersonalAccountType> personalAccountType);
		/// <summary>
		/// Segments the leave category lookup.
		/// </summary>
		/// <returns>The leave category lookup.</returns>
		/// <param name="databaseId">Database identifier.</param>
		Task<List<SegmentCategory>> SegmentLeaveCategoryLookup (int databaseId);
		/// <summary>
		/// PersonalAccountLookup
		/// calls the IM PersonalAccountlookup web service to get a list of account type name that the employee can view
		/// </summary>
		/// <returns>The account lookup.</returns>
		/// <param name="databaseID">DB ID.</param>
		Task<Dictionary<decimal,PersonalAccountType>> PersonalAccountLookup ( int databaseID);
		/// <summary>
		/// ScheduleGeneralSegmentAddRequest 
		/// calls the IM ScheduleGeneralSegmentAddRequest web service to create a request to update the schedule with a given segment 
		/// </summary>
		/// <returns>The segment add request.</returns>
		/// <param name="databaseID">DB ID.</param>
		/// <param name="empSk">Employee SK.</param>
		/// <param name="startNomDate">Start nom date.</param>
		/// <param name="stopNomDate">Stop nom date.</param>
		/// <param name="segSk">Segment SK.</param>
		/// <param name="memo">Memo.</param>
		Task<string> ScheduleGeneralSegmentAddRequest(int databaseID, decimal empSk, DateTime startNomDate, DateTime stopNomDate, decimal segSk, string memo);
		/// <summary>
		/// ScheduleSegmentSummary 
		/// calls the IM ScheduleSegmentSummary web service to retrieve all segments in the date range
		/// </summary>
		/// <returns>The segment summary.</returns>
		/// <param name="databaseID">DB ID.</param>
		/// <param name="empSk">Employee SK.</param>
		/// <param name="fromNomDate">From nom date.</param>
		/// <param name="toNomDate">To nom date.</param>
		Task<Dictionary<DateTime,SegmentSummary>> ScheduleSegmentSummary (int databaseID, decimal empSk, DateTime fromNomDate, DateTime toNomDate);
		/// <summary>
		/// ScheduleSegmentSummaryFiltered 
		/// calls the IM ScheduleSegmentSummary web service to retrieve all segments in the date range
		/// </summary>
		/// <returns>The segment summary filtered.</returns>
		/// <param name="databaseID">DB ID.</param>
		/// <param name="empSk">Employee SK.</param>
		/// <param name="fromNomDate">From nom date.</param>
		/// <param name="toNomDate">To nom date.</param>
		Task<List<SegmentSummary>> ScheduleSegmentSummaryFiltered (int databaseID, decimal empSk, DateTime fromNomDate, DateTime toNomDate);
		/// <summary>
		/// TradeCreateFullDayTradeRequest
		/// calls the IM ScheduleCreateDetailedSegmentRequest web service to request a change of a shift of one employee in a day.
		/// If required, other employee may be in charge of trading this shifts
		/// If both states are equal, the change is immediately applied.
		/// Otherwise, the request needs to be validated by another user.the smart device application
		/// </summary>
		/// <returns>The create full day trade request .</returns>
		/// <param name="databaseID">DB ID.</param>
		/// <param name="sourceEmployeeSK">Source employee S.</param>
		/// <param name="targetEmployeeSK">Target employee S.</param>
		/// <param name="nominalDate">Nominal date.</param>
		/// <param name="memo">Memo.</param>
		Task<string> TradeCreateFullDayTradeRequest (int databaseID, decimal sourceEmployeeSK, decimal targetEmployeeSK, DateTime nominalDate, string memo);
		/// <summary>
		/// SegmentCodeLookup
		/// calls the IM ScheduleSegmentCodeLookup web service to retrieve all possible segments
		/// </summary>
		/// <returns>The segment code lookup.</returns>
		/// <param name="databaseID">DB ID.</param>
		/// <param name="segmentList">Segment list.</param>
		Task<Dictionary<decimal,SegmentCode>> SegmentCodeLookup (int databaseID, string segmentList);
		/// <summary>
		/// ScheduleSegmentListFilter
		/// calls the IM ScheduleSegmentFilter web service to retrieve a set of segments
		/// </summary>
		/// <returns>The segment list filter.</returns>
		/// <param name="databaseID">DB ID.</param>
		/// <param name="empID">Employee ID.</param>
		/// <param name="fromNomDate">From nom date.</param>
		/// <param name="toNomDate">To nom date.</param>
		/// <param name="segmentList">Segment list.</param>
		Task<List<WFMSegment>> ScheduleSegmentListFilter (int databaseID, string empID, DateTime fromNomDate, DateTime toNomDate,string segmentList);
		/// <summary>
		/// ScheduleSegmentFilter 
		/// calls the IM ScheduleSegmentSummary web service to retrieve segments for a set of employees
		/// </summary>
		/// <returns>The segment filter.</returns>
		/// <param name="databaseId">Database identifier.</param>
		/// <param name="empID">Emp identifier.</param>
		/// <param name="fromNomDate">From nom date.</param>
		/// <param name="toNomDate">To nom date.</param>
		Task<List<WFMSegment>> ScheduleSegmentFilter (int databaseId,string empID, DateTime fromNomDate, DateTime toNomDate);
		/// <summary>
		/// RetrieveNotifications
		/// calls the IM SystemMessage lookup web service to retrieve the list of notifications from the system provider
		/// (usually the WFM team or through the Advisor Tools)
		/// </summary>
		/// <returns>The notifications.</returns>
		/// <param name="databaseID">DB ID.</param>
		/// <param name="empSk">Emp S.</param>
		/// <param name="email">Email.</param>
		/// <param name="lastNotificationDate">Last notification date.</param>
		Task<List<Alert>> RetrieveNotifications (int databaseID, decimal empSk, string email, DateTime lastNotificationDate);
		/// <summary>
		/// TimeResolution
		/// calls the IM time resolution web service to retrieve the time resolution of the active segments over 
		/// a period of time used to display current state adherence
		/// </summary>
		/// <returns>The resolution.</returns>
		/// <param name="databaseID">DB ID.</param>
		/// <param name="empID">Emp ID.</param>
		/// <param name="startDate">Start date.</param>
		/// <param name="stopDate">Stop date.</param>
		Task<List<Perspective>> TimeResolution (int databaseID, string empID, DateTime startDate, DateTime stopDate);
		/// <summary>
		/// Method calls the registration web service to change the logon password of a user. if 
		/// successfull the new password will be automatically hashed and saved to the settings
		/// </summary>
		/// <param name="username">Username.</param>
		/// <param name="oldPassword">Old password (hashed).</param>
		/// <param name="newPassword">New password (hashed).</param>
        /// <param name="deviceIdentifier">Device UUID.</param>
        /// <param name="deviceModel">Device brand.</param>
		Task<UserDetail> ChangePassword(string username, string oldPassword, string newPassword, string deviceIdentifier, string deviceModel);

        /// <summary>
        /// Authenticate and get user details
        /// sets the user domain to WFO, retrieves user domain credential details from registration service and registers
        /// device with registration service
        /// </summary>
        /// <returns>The reg by domain.</returns>
        /// <param name="username">Username.</param>
        /// <param name="deviceToken">Device token.</param>
        /// <param name="deviceIdentifier">Device UUID.</param>
        /// <param name="deviceModel">Device model.</param>
        /// <param name="mobilePlatform">Mobile platform.</param>
        /// <param name="osVersion">Os version.</param>
        /// <param name="alias">Alias.</param>
        Task<UserDetail> AuthenticateRegByDomain(string username, string deviceToken, string deviceIdentifier, string deviceModel, string mobilePlatform, string osVersion, string alias);
        /// <summary>
        /// registers user device by domain 
        /// Method calls the registration web service and register the device where this application 
        /// and registers the device to receive push notifications from the back office provider
        /// </summary>
        /// <returns></returns>
        /// <param name="username">Username.</param>
        /// <param name="deviceId">Device token.</param>
        /// <param name="mobilePlatform">Mobile platform.</param>
        /// <param name="alias">Alias.</param>
        Task<bool> RegisterUserDeviceByDomain(string username, string deviceId, string mobilePlatform, string alias);
        /// <summary>
        /// logs out user by domain 
        /// calls the registration web service to logout a user from the smart device application
        /// deregisters device with registration service
        /// </summary>
        /// <returns>The user task.</returns>
        /// <param name="username">Username.</param>
        /// <param name="deviceRegistrationId">Device token.</param>
        /// <param name="alias">Alias.</param>
        Task<string> LogoutUserByDomain(string username, string deviceRegistrationId, string alias);
        /// <summary>
        /// calls the IM AP statistics web service to retrieve a highlevel overview of the current employee 
        /// time state and history over a period of time
        /// </summary>
        /// <returns>The WFO AP statistics task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="fromNomDate">From nom date.</param>
        /// <param name="toNomDate">To nom date.</param>
        /// <param name="datePattern">Date pattern.</param>
        /// <param name="languageCI">Language CI.</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<Dictionary<string, AgentProductivity>> PostWFOAPStatistics(int databaseID, string username, string password, DateTime fromNomDate, DateTime toNomDate, string datePattern, CultureInfo languageCI, bool isEncrypted);
        /// <summary>
        /// all personal account balance lookup
        /// calls the IM PersonalAccountBalanceLookup web service to get the personal accounts of a user over a time period. 
        /// if History is true then get all historical personal account balances, otherwise
        /// just get the current personal account balances
        /// </summary>
        /// <returns>The WFO all personal account balance lookup task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="date">Date.</param>
        /// <param name="personalAccounts">Personal accounts list.</param>
        /// <param name="personalAccountType">Personal account type.</param>
        /// <param name="isEncyrpted">If set to <c>true</c> is encyrpted.</param>
        Task<List<PersonalAccountBalance>> GetWFOPersonalAccountBalances (int databaseID, string username, string password, DateTime date, string personalAccounts, Dictionary<decimal, PersonalAccountType> personalAccountType, bool isEncyrpted);
        /// <summary>
        /// Gets the WFO personal accounts task.
        /// </summary>
        /// <returns>The WFO personal accounts task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed)</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<Dictionary<decimal,PersonalAccountType>> GetWFOPersonalAccounts (int databaseID, string username, string password, bool isEncrypted);
        /// <summary>
        /// Gets the WFO group allowance accounts task.
        /// </summary>
        /// <returns>The WFO group allowance accounts task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed)</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<Dictionary<decimal, GroupAllowanceAccountType>> GetWFOGroupAllowanceAccounts(int databaseID, string username, string password, bool isEncrypted);
        /// <summary>
        /// calls the IM web service to retrieve information about group allowance snapshot
        /// </summary>
        /// <returns>The WFO group allowance snapshot task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="grpAcctKeyList">Group account to filter (separate by ,)</param>
        /// <param name="fromDate">From Date.</param>
        /// <param name="toDate">To Date.</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<List<GroupAllowanceSnapshot>> PostWFOGroupAllowanceSnapshot (int databaseID, string username, string password, string grpAcctKeyList, DateTime fromDate, DateTime toDate, bool isEncrypted);
        /// <summary>
        /// calls the IM web service to retrieve all segments in the date range.
        /// </summary>
        /// <returns>The WFO segment summary task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="empSk">Employee sk.</param>
        /// <param name="fromNomDate">From nom date.</param>
        /// <param name="toNomDate">To nom date.</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<Dictionary<DateTime, SegmentSummary>> GetWFOSegmentSummary(int databaseID, string username, string password, decimal empSk, DateTime fromNomDate, DateTime toNomDate, bool isEncrypted);
        /// <summary>
        /// retrieves WFO information for the request viewer page
        /// calls the IM service request lookup web service to get the requests of an employee, either
        /// who was creator or affected or both, that coincide to a time interval
        /// </summary>
        /// <returns>The WF orequest viewer info task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="startDate">Start date.</param>
        /// <param name="stopDate">Stop date.</param>
        /// <param name="requestStatusType">Request status type.</param>
        /// <param name="isCreationDate">Is creation date.</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<List<SegmentRequest>> GetWFORequestViewerInfo(int databaseID, string username, string password, DateTime startDate, DateTime stopDate, string requestStatusType, bool isCreationDate, bool isEncrypted);
        /// <summary>
        /// calls the IM web service to retrieve the segment codes of the given segment list
        /// </summary>
        /// <returns>The WFO segment code lookup task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="segmentList">Segment list.</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<Dictionary<decimal, SegmentCode>> PostWFOSegmentCodeLookup(int databaseID, string username, string password, string segmentList, bool isEncrypted);
        /// <summary>
        /// calls the IM ScheduleGeneralSegmentLookup web service to create a request to update the schedule with a given segment 
        /// </summary>
        /// <returns>The WFO schedule general segment update task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="empSk">Employee sk.</param>
        /// <param name="startNomDate">Start nom date.</param>
        /// <param name="stopNomDate">Stop nom date.</param>
        /// <param name="segSk">Segment sk.</param>
        /// <param name="memo">Memo.</param>
        /// <param name="isCreationDate">If set to <c>true</c> is creation date.</param>
        Task<string> GetWFOScheduleGeneralSegmentUpdate(int databaseID, string username, string password, decimal empSk, DateTime startNomDate, DateTime stopNomDate, decimal segSk, string memo, bool isCreationDate);
        /// <summary>
        /// calls the IM ScheduleSegmentFilter web service to retrieve segments for a set of employees
        /// </summary>
        /// <returns>The WFO schedule segment filter task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="fromNomDate">From nom date.</param>
        /// <param name="toNomDate">To nom date.</param>
        /// <param name="segList">Segment list (separate with ,).</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<List<WFMSegment>> GetWFOScheduleSegment(int databaseID, string username, string password, DateTime fromNomDate, DateTime toNomDate, string segList, bool isEncrypted);
        /// <summary>
        /// retrieves WFO schedule viewer data
        /// calls the IM ScheduleSegmentFilter web service to retrieve segments for a set of employees
        /// </summary>
        /// <returns>The WFO schedule viewer data task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="fromNomDate">From nom date.</param>
        /// <param name="toNomDate">To nom date.</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<KeyValuePair<bool,WFOScheduleViewerData>> PostWFOScheduleViewerData(int databaseID, string username, string password, DateTime fromNomDate, DateTime toNomDate, bool isEncrypted);
        /// <summary>
        /// calls the IM time resolution web service to retrieve the time resolution of the active segments over 
        /// a period of time
        /// used to display current state adherence
        /// </summary>
        /// <returns>The WFO time resolution task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="startDate">Start date.</param>
        /// <param name="stopDate">Stop date.</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<List<State>> GetWFOTimeResolution(int databaseID, string username, string password, DateTime startDate, DateTime stopDate, bool isEncrypted);
        /// <summary>
        /// cancels the WFO request
        /// calls the MSegment/PostWFOCancelRequest web service to cancel a pending request
        /// </summary>
        /// <returns>The WFO cancel request task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (unhashed).</param>
        /// <param name="dateList">Date list.</param>
        /// <param name="requestKey">Request key.</param>
        /// <param name="memo">Memo.</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<bool> PostWFOCancelRequest(int databaseID, string username, string password, string dateList, decimal requestKey, string memo, bool isEncrypted);
        /// <summary>
        /// calls the web service to request a change of segment for a period of time of a scheduled segment
        /// </summary>
        /// <returns>The WFO schedule detailed segment update task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="empSk">Emp Sk.</param>
        /// <param name="startNomDate">Start nom date.</param>
        /// <param name="stopNomDate">Stop nom date.</param>
        /// <param name="startTime">Start time.</param>
        /// <param name="stopTime">Stop time.</param>
        /// <param name="segSk">Segment Sk.</param>
        /// <param name="memo">Memo.</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<string> GetWFOScheduleDetailedSegmentUpdate(int databaseID, string username, string password, decimal empSk, DateTime startNomDate, DateTime stopNomDate, TimeSpan startTime, TimeSpan stopTime, decimal segSk, string memo, bool isEncrypted);
        /// <summary>
        /// update employee segment with detail update web service
        /// calls the web service to request a change of segment for different dates in a scheduled segment
        /// </summary>
        /// <returns>The WFO schedule detailed segment list update task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="empSk">Emp Sk.</param>
        /// <param name="dateListing">Date listing.</param>
        /// <param name="segSk">Segment Sk.</param>
        /// <param name="memo">Memo.</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<string> GetWFOScheduleDetailedSegmentListUpdate(int databaseID, string username, string password, decimal empSk, List<WFODateTime> dateListing, decimal segSk, string memo, bool isEncrypted);
        /// <summary>
        /// calls the IM ListTradeOpen web service to retrieve the list of pending trades
        /// </summary>
        /// <returns>The WFO get open trades task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="empSK">Emp Sk.</param>
        /// <param name="isEncyrpted">If set to <c>true</c> is encyrpted.</param>
        Task<List<TradeSummary>> GetWFOGetOpenTrades(int databaseID, string username, string password, decimal empSK, bool isEncyrpted);
        /// <summary>
        /// calls the IM ScheduleCreateFullDaySegmentLookup web service to get a summary of all full day scheduled 
        /// segments that will occur in the time frame passed as parameters
        /// </summary>
        /// <returns>The WFO get future trades task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed)</param>
        /// <param name="isEncyrpted">If set to <c>true</c> is encyrpted.</param>
        Task<List<TradeSummary>> GetWFOGetFutureTrades(int databaseID, string username, string password, bool isEncyrpted);
        /// <summary>
        /// calls the IM ScheduleCreateFullDaySegmentLookup web service to get a summary of all full day scheduled 
        /// segments that have occurred in the past according to the time frame passed as parameters
        /// </summary>
        /// <returns>The WFO get past trades task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<List<TradeSummary>> GetWFOGetPastTrades(int databaseID, string username, string password, bool isEncrypted);
        /// <summary>
        /// calls the IM ScheduleTradeUpdate web service to get a summary of the trades that are new or awaiting decision for the logged in used 
        /// and some trades that are related to the recent level of activity of the logged in user.
        /// </summary>
        /// <returns>The WFO get recently updated trades task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<List<TradeSummary>> GetWFOGetRecentlyUpdatedTrades(int databaseID, string username, string password, bool isEncrypted);
        /// <summary>
        /// accepts a trade
        /// calls the IM ScheduleUpdateTradeCommit web service to update the schedule of a pending trade by accepting it
        /// </summary>
        /// <returns>whether or not the update was successful</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="tradeSK">Trade ID.</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<string> PostWFOAcceptTrade(int databaseID, string username, string password, decimal tradeSK, bool isEncrypted);

        #endregion
        /// <summary>
        /// declines the trade
        /// calls the IM ScheduleUpdateTradeCommit web service to update the status of a pending trade which is to be declined
        /// </summary>
        /// <returns>whether or not the update was successful</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="tradeSK">Trade ID.</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<bool> PostWFOCancelTrade(int databaseID, string username, string password, decimal tradeSK, bool isEncrypted);

        /// <summary>
        /// cancels the trade
        /// calls the IM ScheduleUpdateTradeCommit web service to update the status of a pending trade which is to be cancelled
        /// </summary>
        /// <returns>whether or not the update was successful</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="tradeSK">Trade ID.</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<string> PostWFODeclineTrade(int databaseID, string username, string password, decimal tradeSK, bool isEncrypted);
        /// <summary>
        /// calls the IM ScheduleTradeEmployeeLookup web service to get the list of employees that can participate in a trade
        /// </summary>
        /// <returns>The WFO trade employee lookup task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<Dictionary<decimal, WFOEmployee>> GetWFOTradeEmployeeLookup(int databaseID, string username, string password, bool isEncrypted);
        /// <summary>
        /// creates the WFO trade
        /// calls the IM ScheduleCreateFullDayTradeRequest web service to request a change of a shift of one employee in a day.
        /// If required, other employee may be in charge of trading this shifts
        /// If both states are equal, the change is immediately applied.
        /// Otherwise, the request needs to be validated by another user.
        /// </summary>
        /// <returns>The WFO create trade task.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="sourceUser">Source user WFO employee.</param>
        /// <param name="targetUser">Target user WFO employee.</param>
        /// <param name="_fromDate">From date.</param>
        /// <param name="_toDate">To date.</param>
        /// <param name="type">Type.</param>
        /// <param name="_memo">Memo.</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<WFOCreateTradeResoponse>PostWFOCreateTrade(int databaseID, string username, string password, WFOEmployee sourceUser, WFOEmployee targetUser, DateTime _fromDate, DateTime _toDate, string type, string _memo, bool isEncrypted);
        /// <summary>
        /// post WF orequest viewer.
        /// calls the IM SystemMessage lookup web service to retrieve the list of notifications from the system provider
        /// (usually the WFM team or through the Advisor Tools)
        /// </summary>
        /// <returns>The WF orequest viewer.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="empSk">Emp Sk.</param>
        /// <param name="email">Email.</param>
        /// <param name="lastNotificationDate">Last notification date.</param>
        Task<List<Alert>> PostWFORetrieveNotifications (int databaseID, decimal empSk, string email, DateTime lastNotificationDate);
        /// <summary>
        /// calls the IM web service to retrieve the list of valid modules for the given login in credentials
        /// </summary>
        /// <returns>The allowed modules.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (hashed).</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<WFOAllowedModule>GetWFOAllowedModule(int databaseID, string username, string password, bool isEncrypted);
        /// <summary>
        /// checks user credentials against WFO using the ICProxyLib
        /// </summary>
        /// <returns>The authenticate domain credentials.</returns>
        /// <param name="databaseID">DB ID.</param>
        /// <param name="username">Username.</param>
        /// <param name="password">Password (unencypted and not sha512 hashed).</param>
        /// <param name="isEncrypted">If set to <c>true</c> is encrypted.</param>
        Task<bool> GetWFOAuthenticateDomainCredentials (int databaseID, string username, string password, bool isEncrypted);
	}
	#endregion

	#region IAuthenticate

	/// <summary>
	/// Authenticate model.
	/// </summary>
	public interface IAuth
	{
		/// <summary>
		/// Saves the account.
		/// </summary>
		/// <param name="userDetail">User detail.</param>
		void SaveAccount (UserDetail userDetail);
		/// <summary>
		/// Retrieves the account.
		/// </summary>
		/// <returns>The account.</returns>
		UserDetail RetrieveAccount ();
		/// <summary>
		/// Removes the account.
		/// </summary>
		/// <returns><c>true</c>, if account was removed, <c>false</c> otherwise.</returns>
		bool RemoveAccount ();
	}
	#endregion

	#region IUtil

	/// <summary>
	/// IUtil 
	/// Interface for utility methods
	/// </summary>

	public interface IUtil
	{
		/// <summary>
		/// Returns a datepattern string associated with culture info
		/// </summary>
		/// <param name="ci">Ci.</param>
		/// <param name="monthFmt">Month format.</param>
		/// <param name="includeYear">If set to <c>true</c> include year.</param>
		string getDatePattern(CultureInfo ci, string monthFmt, bool includeYear);
		/// <summary>
		/// Gets the country culture info.
		/// </summary>
		/// <value>The get country culture info.</value>
		CultureInfo getCountryCultureInfo { get; }
		/// <summary>
		/// Gets the language culture info.
		/// </summary>
		/// <value>The getlanguage culture info.</value>
		CultureInfo getlanguageCultureInfo { get; }
		/// <summary>
		/// IM hosts reachable.
		/// pings the smart devices and checks if if the implied WFM host is reachable
		/// based on the host web service URL.
		/// </summary>
		/// <returns>The host reachable.</returns>
		/// <param name="user">User.</param>
		Task<bool> WFMHostReachable(UserDetail user);
		/// <summary>
		/// Regs the web service reachable.
		/// pings the smart device and checks if if the registration web service is reachable
		/// based on each of the four registration web service URL's stores in the Connection dictionary
		/// </summary>
		Task<bool> RegWebServiceReachable();
		/// <summary>
		/// Determines whether this instance finishing app base.
		/// depending on platform determines if the app is in the foreground or background
		/// does not work for IOS
		/// </summary>
		bool IsFinishing();
        /// <summary>
        /// encrypts password using certificate
        /// </summary>
        /// <returns>string</returns>
        /// <param name="_certString">cert string.</param>
        /// <param name="_password">user password in clear text.</param>
        string EncryptPassword(string _certString, string _password);
	}
	#endregion
}
