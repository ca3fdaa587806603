/*
 * Response wrapper with a success flag, a message and a TradeSummary list that starts empty.
 */
using System.Collections.Generic;

namespace SYSATIX.APP.ME
{
	public class WFOTradeResponse
	{
		public bool Success { get; set; }
		public string Message { get; set; }
		public List<TradeSummary> Results = new List<TradeSummary> ();
	}
}
