/*
 * Response wrapper with success flag, message and a preallocated failure-message result.
 */
namespace SYSATIX.APP.ME
{
	public class WFOTradeActionResponse
	{
		public bool Success { get; set; }
		public string Message { get; set; }
		public WFOFailureMessageResponse Results = new WFOFailureMessageResponse ();
	}
}
