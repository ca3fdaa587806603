/*
 * Plain data pairing an error message with its error code.
 */
namespace SYSATIX.APP.ME
{
	public class WFOErrorMessage
	{
		public string Message { get; set; }
		public string ErrorCode { get; set; }
	}
}
