/*
 * Response wrapper with success flag, message and preallocated trade-employee results.
 */
namespace SYSATIX.APP.ME
{
	public class WFOTradeEmployeeLookupResponse
	{
		public bool Success { get; set; }
		public string Message { get; set; }
		public WFOTradeEmployees Results = new WFOTradeEmployees ();
	}
}
