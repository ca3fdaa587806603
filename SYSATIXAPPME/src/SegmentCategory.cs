/*
 * Segment category data with audit fields and an initially empty list of SegmentCode entries.
 */
using System.Collections.Generic;

namespace SYSATIX.APP.ME
{
	public class SegmentCategory
	{
		public string segmentCategorySk { get; set; }
		public string code { get; set; }
		public string description { get; set; }
		public string updatedBySk { get; set; }
		public string updatedOn { get; set; }
		public List<SegmentCode> SegmentCodes = new List<SegmentCode> ();
	}
}
