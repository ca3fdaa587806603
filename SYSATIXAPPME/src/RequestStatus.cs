namespace SYSATIX.APP.ME
{
	/// <summary>
	/// Pairs a request state name with the request kind it belongs to. Both fields start as empty
	/// strings.
	/// </summary>
	public class RequestStatus
	{
		/*Request state as in cancelled/pending etc*/
		public string RequestName = string.Empty;

		/*Request status as in schedule/track/leave*/
		public string RequestStatusType = string.Empty;

		public RequestStatus (string RequestName, string RequestStatusType)
		{
			this.RequestName = RequestName;
			this.RequestStatusType = RequestStatusType;
		}
	}
}
