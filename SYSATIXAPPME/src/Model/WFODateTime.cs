namespace SYSATIX.APP.ME.Model
{
	/// <summary>
	/// One day of a leave request: the nominal date (yyyy-MM-dd) and the start and end times
	/// (yyyy-MM-ddTHH:mm:sszzz). The member names are the JSON keys sent to the server.
	/// </summary>
	public class WFODateTime
	{
		public string nominalDate { get; set; }
		public string startTime { get; set; }
		public string endDTime { get; set; }
	}
}
