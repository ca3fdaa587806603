/*
 * Supplies WeekView's labels: day headers as short weekday, month and day in the device locale,
 * and hour labels on a 12-hour clock with AM or PM.
 */
using Com.Taltetix.Weekview;
using Java.Util;
using Java.Text;

namespace SYSATIX.APP.ME.Droid
{
    public class CustomDateTimeInterpreter : Java.Lang.Object, IDateTimeInterpreter
    {
        public string InterpretDate(Calendar date)
        {
            DateFormat dateFormat = new SimpleDateFormat("E MMM dd", Locale.Default);

            return dateFormat.Format(date.Time);
        }

        public string InterpretTime(int hour)
        {
            string timeFormat;

            if (hour >= 0 && hour < 12) { timeFormat = "AM"; }
            else { timeFormat = "PM"; }

            // Examples: 0 gives "12 AM", 12 gives "12 PM", and 15 gives "3 PM".
            if (hour == 0) { hour = 12; }
            if (hour > 12) { hour -= 12; }

            return string.Format("{0} {1}", hour, timeFormat);
        }
    }
}
