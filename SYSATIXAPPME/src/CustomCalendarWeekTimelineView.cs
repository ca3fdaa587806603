/*
 * The week counterpart of the day timeline view stores a selected date and a list of appointments,
 * and raises DayEventClicked, but has no date-change event.
 */
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using Acr.UserDialogs;

namespace SYSATIX.APP.ME
{
    public class CustomCalendarWeekTimelineView:View
	{
        public event EventHandler<Tuple<string, string>> DayEventClicked;

		public List<State> Appointments { get; set; }

        public DateTime selectedDate;

		public CustomCalendarWeekTimelineView (DateTime date)
		{
            this.Appointments = new List<State>();
            this.selectedDate = date;

		}



        public void InvokeDayEventClickedEvent(object sender, Tuple<string, string> dayEvent)
        {

            if (DayEventClicked != null)
            {
                DayEventClicked.Invoke(sender, dayEvent);
            }
            else
            {
                
                // With no subscriber, Item2 of the event becomes the alert message and Item1
                // becomes its title, with an OK button.
                UserDialogs.Instance.Alert(dayEvent.Item2, dayEvent.Item1, "OK");
                
                
            }
        }

	}
}
