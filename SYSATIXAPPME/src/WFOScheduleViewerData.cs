using System.Collections.Generic;

namespace SYSATIX.APP.ME
{
	/// <summary>
	/// A month of the schedule viewer: one appointment per scheduled day, and the leave segments.
	/// </summary>
	public class WFOScheduleViewerData
	{
		public List<WFOScheduleAppointment> appointments { get; set; }
		public List<WFMSegment> leaveEvents { get; set; }
	}

	/// <summary>
	/// A scheduled day; NominalDate is date text that DateTime.Parse reads.
	/// </summary>
	public class WFOScheduleAppointment
	{
		public string NominalDate { get; set; }
	}
}
