using System;

namespace SYSATIX.APP.ME
{
	/// <summary>
	/// An agent's productivity figures for one nominal date. Times are in seconds; SignedInPct and
	/// CompliancePct are percentages of Scheduled.
	/// </summary>
	public class AgentProductivity
	{
		public DateTime nominalDate { get; set; }
		public int NCH { get; set; }
		public int NCHPerHour { get; set; }
		public int ATT { get; set; }
		public int ACWT { get; set; }
		public int AHT { get; set; }
		public int NOC { get; set; }
		public int NOCPerHour { get; set; }
		public int AOT { get; set; }
		public int AOWT { get; set; }
		public int AOHT { get; set; }
		public int EarlyLateStart { get; set; }
		public int EarlyLateStop { get; set; }
		public int Scheduled { get; set; }
		public int SignedIn { get; set; }
		public double SignedInPct { get; set; }
		public double PluggedInPercent { get; set; }
		public int Compliance { get; set; }
		public double CompliancePct { get; set; }
		public int UnavailableTime { get; set; }
		public int availableTime { get; set; }
	}
}
