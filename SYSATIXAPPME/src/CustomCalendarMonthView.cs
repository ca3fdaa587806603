using System;
using Xamarin.Forms;

namespace SYSATIX.APP.ME {
    /** This custom calendar control class has public methods InvokeDateChangedEvent and InvokeMonthChangedEvent
     *  which can be called from a custom renderer.
     * */
    public class CustomCalendarMonthView : View {
        /// <summary>
        /// Raised only through the Invoke methods below, which a renderer calls.
        /// </summary>
        public event EventHandler<DateTime> SelectionChanged;
        public event EventHandler<DateTime> MonthChanged;

        /// <summary>
        /// Throws if no handler is attached, so subscribe before the renderer can call this.
        /// </summary>
        public void InvokeDateChangedEvent(object sender, DateTime date) {
            SelectionChanged(sender, date);
        }

        /// <summary>
        /// Same rule: MonthChanged needs a subscriber before this is called.
        /// </summary>
        public void InvokeMonthChangedEvent(object sender, DateTime date) {
            MonthChanged(sender, date);
        }

        private bool isCellTemplate;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="CustomCalendarMonthView"/> is using a custom template.
        /// </summary>
        /// <value><c>true</c> if is cell template; otherwise, <c>false</c>.</value>
        public bool IsCellTemplate {
            get {
                return this.isCellTemplate;
            }
            set {
                this.isCellTemplate = value;
            }
        }

        private bool isScheduleTradeCalendar;

        /// <summary>
        /// Determines if this calendar is part of the Schedule Trade Request page.
        /// </summary>
        /// <value><c>true</c> if part of the Schedule Trade Request page; otherwise, <c>false</c>.</value>
        public bool IsScheduleTradeCalendar {
            get {
                return this.isScheduleTradeCalendar;
            }
            set {
                this.isScheduleTradeCalendar = value;
            }
        }
    }
}
