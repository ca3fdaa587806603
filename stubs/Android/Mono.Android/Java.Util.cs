// Stand-in for Mono.Android's Java.Util (Calendar, CalendarField, Date, TimeZone, Locale) and
// Java.Text (DateFormat, SimpleDateFormat), doing the work with .NET's DateTime, TimeZoneInfo and
// CultureInfo, as no Java VM exists here.
using System;
using System.Globalization;
using System.Text;

namespace Java.Util
{
	public enum CalendarField
	{
		Year = 1,
		Month = 2,
		DayOfMonth = 5,
		HourOfDay = 11,
		Minute = 12,
	}

	public class Date : Java.Lang.Object
	{
		public Date (long date) { Time = date; }

		// Milliseconds since 1970-01-01 00:00 UTC.
		public long Time { get; }
	}

	public class TimeZone : Java.Lang.Object
	{
		internal readonly TimeZoneInfo Info;

		TimeZone (TimeZoneInfo info) { Info = info; }

		public static TimeZone Default => new TimeZone (TimeZoneInfo.Local);
	}

	public class Locale : Java.Lang.Object
	{
		internal readonly CultureInfo Culture;

		Locale (CultureInfo culture) { Culture = culture; }

		public static Locale Default => new Locale (CultureInfo.CurrentCulture);
	}

	public class Calendar : Java.Lang.Object
	{
		readonly TimeZone zone;
		// The fields as Java keeps them (Month counts from 0); like a lenient Java calendar they are
		// combined only when the time is read, so out-of-range values roll over.
		int year, month, day, hour, minute, second, millisecond;

		protected Calendar (TimeZone zone)
		{
			this.zone = zone;
			var now = TimeZoneInfo.ConvertTime (DateTime.UtcNow, zone.Info);
			year = now.Year; month = now.Month - 1; day = now.Day;
			hour = now.Hour; minute = now.Minute; second = now.Second; millisecond = now.Millisecond;
		}

		public static Calendar GetInstance (TimeZone zone) => new Calendar (zone);

		public void Set (CalendarField field, int value)
		{
			switch (field) {
			case CalendarField.Year: year = value; break;
			case CalendarField.Month: month = value; break;
			case CalendarField.DayOfMonth: day = value; break;
			case CalendarField.HourOfDay: hour = value; break;
			case CalendarField.Minute: minute = value; break;
			}
		}

		public Date Time {
			get {
				var local = new DateTime (year, 1, 1, 0, 0, 0, DateTimeKind.Unspecified).AddMonths (month).AddDays (day - 1)
					.AddHours (hour).AddMinutes (minute).AddSeconds (second).AddMilliseconds (millisecond);
				if (zone.Info.IsInvalidTime (local))
					local = local.AddHours (1);
				var utc = TimeZoneInfo.ConvertTimeToUtc (local, zone.Info);
				return new Date (new DateTimeOffset (utc).ToUnixTimeMilliseconds ());
			}
		}
	}
}

namespace Java.Text
{
	public abstract class DateFormat : Java.Lang.Object
	{
		public abstract string Format (Java.Util.Date date);
	}

	public class SimpleDateFormat : DateFormat
	{
		readonly string pattern;
		readonly Java.Util.Locale locale;

		public SimpleDateFormat (string pattern, Java.Util.Locale locale)
		{
			this.pattern = pattern;
			this.locale = locale;
		}

		// Formats in the default time zone, as Java's SimpleDateFormat does.
		public override string Format (Java.Util.Date date)
		{
			var local = TimeZoneInfo.ConvertTime (DateTimeOffset.FromUnixTimeMilliseconds (date.Time), TimeZoneInfo.Local);
			return local.DateTime.ToString (ToNetPattern (pattern), locale.Culture);
		}

		// Java pattern letters to .NET custom format letters; text in quotes stays literal.
		static string ToNetPattern (string java)
		{
			var net = new StringBuilder ();
			for (int i = 0; i < java.Length;) {
				char c = java [i];
				if (c == '\'') {
					int end = java.IndexOf ('\'', i + 1);
					if (end < 0) end = java.Length;
					if (end == i + 1) net.Append ("\\'");
					foreach (char q in java.Substring (i + 1, end - i - 1))
						net.Append ('\\').Append (q);
					i = end + 1;
					continue;
				}
				int n = 1;
				while (i + n < java.Length && java [i + n] == c) n++;
				i += n;
				switch (c) {
				case 'y': net.Append (n == 2 ? "yy" : "yyyy"); break;
				case 'M': net.Append ('M', Math.Min (n, 4)); break;
				case 'd': case 'H': case 'h': case 'm': case 's': net.Append (c, Math.Min (n, 2)); break;
				case 'E': net.Append (n >= 4 ? "dddd" : "ddd"); break;
				case 'a': net.Append ("tt"); break;
				case 'S': net.Append ('f', Math.Min (n, 7)); break;
				default:
					for (int k = 0; k < n; k++)
						net.Append (char.IsLetter (c) ? c.ToString () : "\\" + c);
					break;
				}
			}
			return net.Length == 1 ? "%" + net : net.ToString ();
		}
	}
}
