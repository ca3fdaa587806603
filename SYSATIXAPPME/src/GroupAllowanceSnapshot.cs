using System;

namespace SYSATIX.APP.ME
{
	/// <summary>
	/// Balance of a group allowance account and when it was last updated.
	/// </summary>
	public class GroupAllowanceSnapshot
	{
		public DateTime updatedTimeStamp { get; set; }
		public decimal balance { get; set; }
	}
}
