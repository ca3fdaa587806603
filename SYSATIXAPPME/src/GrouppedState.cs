/*
 * A list of State items that also carries a LongName label.
 */
using System.Collections.Generic;
namespace SYSATIX.APP.ME
{
	public class GrouppedState: List<State>
	{
		public string LongName { get; set; }
	}
}
