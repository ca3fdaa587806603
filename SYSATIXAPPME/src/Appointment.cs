/*
 * Plain data object implementing IAppointment with settable start, end and title; nothing checks
 * that EndDate follows StartDate.
 */
using System;
using Xamarin.Forms;
using Telerik.XamarinForms.Input;


namespace SYSATIX.APP.ME
{
    public class Appointment : IAppointment
    {
        #region Public Properties

            //Apointment interface
            public DateTime StartDate {
				get;
				set;
			}
			public DateTime EndDate {
				get;
				set;
			}
			public string Title {
				get;
				set;
			}
		#endregion
    }
}
