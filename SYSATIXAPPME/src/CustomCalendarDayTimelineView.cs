/*
 * A Xamarin.Forms view that holds a selected date and a list of appointments, and raises its
 * date-change and event-click events. A click with no subscriber falls back to an alert.
 */
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using Acr.UserDialogs;

namespace SYSATIX.APP.ME
{
	public class CustomCalendarDayTimelineView:View
	{
        public event EventHandler<DateTime> dateChanged;
        public event EventHandler<Tuple<string, string>> DayEventClicked;

		public List<State> Appointments { get; set; }

        public DateTime selectedDate;
        public bool isLoaded;

		public CustomCalendarDayTimelineView (DateTime date)
		{
            this.Appointments = new List<State>();
            this.selectedDate = date;


		}

        public void InvokeDateChangedEvent(object sender, DateTime date)
        {
            // This needs at least one dateChanged subscriber, because unlike the click path there
            // is no null check and no fallback.
            dateChanged.Invoke(sender, date);
        }

        public void InvokeDayEventClickedEvent(object sender, Tuple<string, string> dayEvent)
        {

            if (DayEventClicked != null)
            {
                DayEventClicked.Invoke(sender, dayEvent);
            }
            else
            { 
                UserDialogs.Instance.Alert(dayEvent.Item2, dayEvent.Item1, "OK");
            }
        }
	}
}
