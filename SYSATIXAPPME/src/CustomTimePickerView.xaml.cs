using System;
using System.Linq;
using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
    public partial class CustomTimePickerView : ContentView
    {
        IUtil util;

        public CustomTimePickerView()
        {
            InitializeComponent();

            stackLayout.BackgroundColor = Device.OnPlatform(Color.White, Color.White, Color.White);
            lblTitle.TextColor = Device.OnPlatform(Color.Black, Color.Black, Color.Black);

            var tapEvent = new TapGestureRecognizer();
            // Each tap builds a fresh hidden TimePicker seeded with SelectedValue, drops any
            // picker left from an earlier tap, then focuses it so the platform's time dialog
            // opens.
            tapEvent.Tapped += (sender, e) =>
            {
                //Initialize the picker control on click  
                var timePick = new TimePicker
                {
                    Time = SelectedValue,
                    IsVisible = false
                };

                //Replace the picker control of an earlier tap on the page  
                foreach (TimePicker old in stackLayout.Children.OfType<TimePicker>().ToList())
                    stackLayout.Children.Remove(old);
                // The picker has to be in the layout before Focus can open its dialog.
                stackLayout.Children.Add(timePick);

                //Set the focus to picker  
                timePick.Focus();

                //Add an event listener for the selected time changing   
                timePick.PropertyChanged += (sender1, e1) =>
                {
                    if (e1.PropertyName == "Time")
                    {
                        var picker = (TimePicker)sender1;
                        SelectedValue = picker.Time;
                        // For example, 14:05:00 from TimeSpan.ToString parses to a DateTime at
                        // 14:05, which displays as "2:05 PM >".
                        var pickDate = DateTime.ParseExact(SelectedValue.ToString(), "HH:mm:ss", util.getCountryCultureInfo);
                        lblSelectedValue.Text = pickDate.ToString(@"h\:mm tt") + " >";

                    }
                };
            };
            stackLayout.GestureRecognizers.Add(tapEvent);

            // This is resolved after the handler is attached, but the handler reads util only when
            // a tap happens, after construction.
            util = DependencyService.Get<IUtil>();
        }

        public string Title
        {
            set { lblTitle.Text = value; }
        }

        /// <summary>
        /// Sets the starting time and label without opening the picker; only the time-of-day part
        /// of the date is kept.
        /// </summary>
        public void InitializePicker(DateTime defaltDate)
        {
            SelectedValue = defaltDate.TimeOfDay;
            lblSelectedValue.Text = defaltDate.ToString(@"h\:mm tt") + " >";
        }
        
        /// <summary>
        /// Setting this directly does not refresh lblSelectedValue.
        /// </summary>
        public TimeSpan SelectedValue { get; set; }
    }
}
