/*
 * Plain data pairing a failure message with a status string.
 */
namespace SYSATIX.APP.ME
{
	public class WFOFailureMessageResponse
	{
		public string FailureMessage { get; set; }
		public string Status { get; set; }
	}
}
