/*
 * A tappable row showing a title and a date. A tap opens a hidden platform date picker seeded with
 * SelectedValue, and the chosen date is stored back and shown with a month-name pattern and " >".
 * InitializePicker sets the starting date and label in the same format, and both paths read the
 * pattern from IUtil.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SYSATIX.APP.ME
{
	public partial class CustomDatePickerView : ContentView
	{
		/// <summary>
		/// Set at the end of the constructor; the tap handler reads it only when a date is chosen,
		/// after construction.
		/// </summary>
		private IUtil util;

		public CustomDatePickerView ()
		{
			InitializeComponent ();

			stackLayout.BackgroundColor = Device.OnPlatform<Color> (Color.White, Color.White, Color.White);
			lblTitle.TextColor = Device.OnPlatform<Color> (Color.Black, Color.Black, Color.Black);

			TapGestureRecognizer tgr = new TapGestureRecognizer();
			// Each tap replaces the hidden DatePicker of an earlier tap with a new one and focuses
			// it to open the platform dialog.
			tgr.Tapped += (sender, e) => {
				foreach (DatePicker old in stackLayout.Children.OfType<DatePicker>().ToList())
					stackLayout.Children.Remove(old);
				DatePicker dp = new DatePicker();
				// Before InitializePicker this is default(DateTime), so the dialog opens at that
				// date.
				dp.Date = SelectedValue;
				dp.IsVisible = false;
				stackLayout.Children.Add(dp);
				dp.Focus();

				dp.DateSelected += (sender1, e1) => {
					DatePicker dp1 = (DatePicker)sender1;
					SelectedValue = dp1.Date;
					// Same pattern as InitializePicker, so the label looks the same after a pick
					// as before one.
					string dateFormat = util.getDatePattern(util.getCountryCultureInfo, "MMMM", true);
					lblSelectedValue.Text = dp1.Date.ToString(dateFormat) + " >";
				};
			};
			stackLayout.GestureRecognizers.Add(tgr);

			util = DependencyService.Get<IUtil>();
		}

		public string Title{
			set{
				lblTitle.Text = value;
			}
		}

		public void InitializePicker(DateTime defaltDate){
			SelectedValue = defaltDate;
			string dateFormat = util.getDatePattern(util.getCountryCultureInfo, "MMMM", true);
			lblSelectedValue.Text = defaltDate.ToString(dateFormat) + " >";
		}

		public DateTime SelectedValue{
			get;
			set;
		}

	}
}
