/*
 * Response wrapper with success flag, message and a preallocated WFOAllowedModule result.
 */
namespace SYSATIX.APP.ME
{
	public class WFOAllowedModuleResponse
	{
		public bool Success { get; set; }
		public string Message { get; set; }
		public WFOAllowedModule Results = new WFOAllowedModule ();
	}
}
