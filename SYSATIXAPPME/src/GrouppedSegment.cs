/*
 * A list of WFMSegment items that also carries a LongName label.
 */
using System.Collections.Generic;
namespace SYSATIX.APP.ME
{
	public class GrouppedSegment : List<WFMSegment>
	{
		public string LongName { get; set; }
	}
}
