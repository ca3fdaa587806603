using System;

namespace SYSATIX.APP.ME
{
	/// <summary>
	/// Segment summary.
	/// </summary>
	public class SegmentSummary
	{
		/// <summary>
		/// Gets or sets the nominal date.
		/// </summary>
		/// <value>The nominal date.</value>
		public DateTime nominalDate { get; set; }

		/// <summary>
		/// Gets or sets the employee sk.
		/// </summary>
		/// <value>The employee sk.</value>
		public decimal employeeSk { get; set; }

		/// <summary>
		/// Gets or sets the earliest start.
		/// </summary>
		/// <value>The earliest start.</value>
		public string earliestStart { get; set; }

		/// <summary>
		/// Gets or sets the latest stop.
		/// </summary>
		/// <value>The latest stop.</value>
		public string latestStop { get; set; }

		/// <summary>
		/// Gets or sets the general segment code sk.
		/// </summary>
		/// <value>The general segment code sk.</value>
		public string generalSegmentCodeSK { get; set; }

		/// <summary>
		/// Gets or sets the work segment code sk.
		/// </summary>
		/// <value>The work segment code sk.</value>
		public string workSegmentCodeSK { get; set; }

		/// <summary>
		/// Gets or sets the employee I.
		/// </summary>
		/// <value>The employee I.</value>
		public string employeeID { get; set; }

		/// <summary>
		/// Gets or sets the duration.
		/// </summary>
		/// <value>The duration.</value>
		public string duration { get; set; }

		/// <summary>
		/// Gets or sets the name of the employee.
		/// </summary>
		/// <value>The name of the employee.</value>
		public string employeeName { get; set; }

		/// <summary>
		/// Initializes a new instance of the 
		/// <see cref="SYSATIX.APP.ME.SegmentSummary"/> class.
		/// </summary>
		public SegmentSummary ()
		{
		}

		/// <summary>
		/// Initializes a new instance of the
		///  <see cref="SYSATIX.APP.ME.SegmentSummary"/> class.
		/// </summary>
		/// <param name="employeeSk">Employee sk.</param>
		/// <param name="employeeID">Employee I.</param>
		/// <param name="employeeName">Employee name.</param>
		/// <param name="nominalDate">Nominal date.</param>
		/// <param name="earlyStart">Early start.</param>
		/// <param name="lateStop">Late stop.</param>
		public SegmentSummary (decimal employeeSk, string employeeID, string employeeName, DateTime nominalDate, string earlyStart, string lateStop)
		{
			this.employeeSk = employeeSk;
			this.employeeID = employeeID;
			this.employeeName = employeeName;
			this.nominalDate = nominalDate;
			this.earliestStart = earlyStart;
			this.latestStop = lateStop;
		}

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="SYSATIX.APP.ME.SegmentSummary"/> class.
		/// </summary>
		/// <param name="employeeSk">Employee sk.</param>
		/// <param name="nominalDate">Nominal date.</param>
		/// <param name="earlyStart">Early start.</param>
		/// <param name="lateStop">Late stop.</param>
		public SegmentSummary (decimal employeeSk, DateTime nominalDate, string earlyStart, string lateStop)
		{
			this.employeeSk = employeeSk;
			this.nominalDate = nominalDate;
			this.earliestStart = earlyStart;
			this.latestStop = lateStop;
		}

		/// <summary>
		/// Short-time format of the current culture. An unparsed or empty time shows as midnight,
		/// because it falls back to DateTime.MinValue.
		/// </summary>
		public string EarlyStartToLateStopForDisplay {
			get {
				return getEarlyStartDateTime ().ToString ("t") + " - " + getLateStopDateTime ().ToString ("t");
			}
		}

		/// <summary>
		/// Gets the early start date time.
		/// </summary>
		/// <returns>The early start date time.</returns>
		public DateTime getEarlyStartDateTime ()
		{
			// An empty or unparsable earliestStart gives DateTime.MinValue.
			var resultDT = DateTime.MinValue;
			try {
				if (!string.IsNullOrEmpty (earliestStart)) {
					resultDT = DateTime.Parse (earliestStart);
				}
			} catch (Exception ex) {
			}
			return resultDT;
		}

		/// <summary>
		/// Gets the late stop date time.
		/// </summary>
		/// <returns>The late stop date time.</returns>
		public DateTime getLateStopDateTime ()
		{
			// An empty or unparsable latestStop gives DateTime.MinValue.
			var resultDT = DateTime.MinValue;
			try {
				if (!string.IsNullOrEmpty (latestStop)) {
					resultDT = DateTime.Parse (latestStop);
				}
			} catch (Exception ex) {
			}
			return resultDT;
		}
	}
}
