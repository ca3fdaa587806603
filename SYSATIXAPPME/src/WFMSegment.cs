using System;
using System.Diagnostics;
using System.Globalization;

using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
	/// <summary>
	/// Wfm segment.
	/// </summary>
	public class WFMSegment
	{
		/// <summary>
		/// Gets the database identifier.
		/// </summary>
		/// <value>The database identifier.</value>
		public int databaseId { get; set; }

		public decimal segmentSk { get; set; }

		/// <summary>
		/// The segment code sk.
		/// </summary>
		public string segmentCodeSk { get; set; }

		/// <summary>
		/// The employee sk.
		/// </summary>
		public decimal employeeSk { get; set; }

		/// <summary>
		/// The nominal date.
		/// </summary>
		public DateTime nominalDate { get; set; }

		/// <summary>
		/// The start time.
		/// </summary>
		public string startTime { get; set; }

		/// <summary>
		/// The stop time.
		/// </summary>
		public string stopTime { get; set; }

		/// <summary>
		/// Path of Image.
		/// </summary>
		public string imagePath = string.Empty;

		/// <summary>
		/// The memo.
		/// </summary>
		public string memo { get; set; }

		/// <summary>
		/// The is detail segment.
		/// </summary>
		public bool isDetailSegment { get; set; }

		public Color color { get; set; }

		public Color fontColor { get; set; }

		public string segmentName { get; set; }

		public string strColor { get; set; }

		public string strFontColor { get; set; }

		public DateTime startDT { get; set; }

		public DateTime stopDT { get; set; }

		/// <summary>
		/// Gets or sets the total time required.
		/// </summary>
		/// <value>The time diff.</value>
		public string timeDiff { get; set; }

		/// <summary>
		/// Gets or sets the time range i.e. from when to when.
		/// </summary>
		/// <value>The time range.</value>
		public string timeRange { get; set; }

		/// <summary>
		/// Rank of Segment.
		/// </summary>
		public int rank { get; set; }

		/// <summary>
		/// Whether has memo or not.
		/// </summary>
		public bool hasMemo { get; set; }

		/// <summary>
		/// Initializes a new instance of the
		///  <see cref="SYSATIX.APP.ME.WFMSegment"/> class.
		/// </summary>
		public WFMSegment ()
		{			
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SYSATIX.APP.ME.WFMSegment"/> class.
		/// </summary>
		/// <param name="color">Color.</param>
		/// <param name="rank">Rank.</param>
		/// <param name="nominalDate">Nominal date.</param>
		/// <param name="startTime">Start time.</param>
		/// <param name="stopTime">Stop time.</param>
		/// <param name="segmentSK">Segment sk.</param>
		/// <param name="segmentCodeSK">Segment code sk.</param>
		/// <param name="segmentName">Segment name.</param>
		/// <param name="isDetailSegment">If set to <c>true</c> is detail segment.</param>
		/// <param name="memo">Memo.</param>
		public WFMSegment (Color color, int rank, DateTime nominalDate, string startTime, string stopTime, decimal segmentSK, string segmentCodeSK, string segmentName, bool isDetailSegment, string memo)
		{
			this.nominalDate = nominalDate;
			this.color = color;
			this.rank = rank;
			this.startTime = startTime;
			this.stopTime = stopTime;
			this.segmentSk = segmentSK;
			this.segmentCodeSk = segmentCodeSK;
			this.segmentName = segmentName;
			this.isDetailSegment = isDetailSegment;
			this.memo = memo;
		}

		/// <summary>
		/// Gets the start time.
		/// </summary>
		/// <returns>The start time.</returns>
		public DateTime getStartTime ()
		{
			DateTime resultDT;
			if (!DateTime.TryParse (this.startTime, out resultDT))
				resultDT = DateTime.MaxValue;
			return resultDT;
		}

		/// <summary>
		/// Gets the stop time.
		/// </summary>
		/// <returns>The stop time.</returns>
		public DateTime getStopTime ()
		{
			DateTime resultDT;
			if (!DateTime.TryParse (this.stopTime, out resultDT))
				resultDT = DateTime.MaxValue;
			return resultDT;
		}

		/// <summary>
		/// Gets the total time required.
		/// </summary>
		/// <returns>The total time required.</returns>
		public string getTimeDiff ()
		{
			var timeDifference = string.Empty;
			TimeSpan timeSpan = default(TimeSpan);
			DateTime dtStart = DateTime.MinValue;
			DateTime dtStop = DateTime.MinValue;
			if (!string.IsNullOrEmpty (this.startTime) && !string.IsNullOrEmpty (this.stopTime) && DateTime.TryParse (this.startTime, out dtStart) && DateTime.TryParse (this.stopTime, out dtStop)) {
				timeSpan = dtStop - dtStart;
			}
			timeDifference = timeSpan.ToString (@"hh\:mm");
			if (!this.isDetailSegment) {
				return Resources.AppResources.genericAllDayText;
			}
			return timeDifference;
		}

		/// <summary>
		/// Gets the time range.
		/// </summary>
		/// <returns>The time range.</returns>
		public string getTimeRange ()
		{
			var pickerUtil = DependencyService.Get<IUtil> (DependencyFetchTarget.GlobalInstance);
			string usDatePattern = pickerUtil.getDatePattern (pickerUtil.getCountryCultureInfo, "MM", true);
			startDT = this.getStartTime ();
			stopDT = this.getStopTime ();
			var timeRangeFrom = (this.nominalDate.Date != startDT.Date) ? startDT.ToString (usDatePattern, CultureInfo.InvariantCulture) + " " + startDT.ToString (@"hh\:mm tt", CultureInfo.InvariantCulture) : startDT.ToString (@"hh\:mm tt", CultureInfo.InvariantCulture);
			var timeRangeTo = (this.nominalDate.Date != stopDT.Date) ? stopDT.ToString (usDatePattern, CultureInfo.InvariantCulture) + " " + stopDT.ToString (@"hh\:mm tt", CultureInfo.InvariantCulture) : stopDT.ToString (@"hh\:mm tt", CultureInfo.InvariantCulture);
			if (!this.isDetailSegment) {
				return string.Empty;
			}
			return timeRangeFrom + " - " + timeRangeTo;
		}

		public bool inSegment (DateTime time)
		{
			try {
				if (!string.IsNullOrEmpty (this.startTime) && !string.IsNullOrEmpty (this.stopTime)) {
					var strt = DateTime.Parse (this.startTime);
					var stp = DateTime.Parse (this.stopTime);
					if (time >= strt && time <= stp) {
						return true;
					}
				}
			} catch (Exception ex) {
			}
			return false;
		}

		public Color getColor ()
		{
			var resultcolor = Color.White;
			if (!string.IsNullOrEmpty (this.strColor)) {
				try {
					decimal decColor = 0;
					decimal.TryParse (this.strColor, NumberStyles.Any, CultureInfo.InvariantCulture, out decColor);
					int colorInt = Convert.ToInt32(decColor);
					var hex = colorInt.ToString ("X").PadLeft (6, '0');
					if (hex.Length == 6) {
						resultcolor = Color.FromHex (hex.Substring (4, 2) + hex.Substring (2, 2) + hex.Substring (0, 2));
					}
				} catch (Exception ex) {
					#if DEBUG
					Debug.WriteLine (ex.ToString ());
					#endif
				}
			}
			return resultcolor;
		}

		public bool getHasMemo ()
		{
			if (!string.IsNullOrEmpty (this.memo)) {
				return true;
			}
			return false;
		}

		public Color getFontColor ()
		{
			var resultcolor = Color.Black;
			if (!string.IsNullOrEmpty (this.strFontColor)) {
				try {
					decimal decColor = 0;
					decimal.TryParse (this.strFontColor, NumberStyles.Any, CultureInfo.InvariantCulture, out decColor);
					int colorInt = Convert.ToInt32(decColor);
					var hex = colorInt.ToString ("X").PadLeft (6, '0');
					if ((hex.ToString ()).Length == 6) {
						resultcolor = Color.FromHex (hex.Substring (4, 2) + hex.Substring (2, 2) + hex.Substring (0, 2));
					}
				} catch (Exception ex) {
					#if DEBUG
					Debug.WriteLine (ex.ToString ());
					#endif
				}
			}
			return resultcolor;
		}

		public bool isAlreadyAdded (DateTime startTime, DateTime stopTime)
		{
			try {
				if (!string.IsNullOrEmpty (this.startTime) && !string.IsNullOrEmpty (this.stopTime)) {
					var strt = DateTime.Parse (this.startTime);
					var stp = DateTime.Parse (this.stopTime);
					if (startTime.Equals (strt) && stopTime.Equals (stp)) {
						return true;
					}
					if (startTime > strt && stopTime < stp) {
						return true;
					}
				}
			} catch (Exception ex) {
			}
			return false;
		}
	}
}
