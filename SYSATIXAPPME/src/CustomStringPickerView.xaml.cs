/*
 * A tappable row backed by a hidden Picker that a tap focuses. InitializePicker fills the Picker
 * with the keys of a dictionary, and SelectedValue maps the chosen key back to its value. The
 * label changes only through the index-changed handler.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SYSATIX.APP.ME
{
	public partial class CustomStringPickerView : ContentView
	{
		private Dictionary<string, string> _dic;

		public CustomStringPickerView ()
		{
			InitializeComponent ();

			stackLayout.BackgroundColor = Device.OnPlatform<Color> (Color.White, Color.White, Color.White);
			lblTitle.TextColor = Device.OnPlatform<Color> (Color.Black, Color.Black, Color.Black);

			TapGestureRecognizer tgr = new TapGestureRecognizer();
			tgr.Tapped += (sender, e) => {
				pickerHidden.Focus();
			};
			stackLayout.GestureRecognizers.Add(tgr);
		}

		public string Title{
			set{
				lblTitle.Text = value;
			}
		}

		public void InitializePicker(Dictionary<string, string> dic, int defaultIndex = 0){
			// Earlier items are cleared before a new dictionary loads; a null dictionary leaves
			// the list empty but keeps the earlier _dic.
			if (pickerHidden.Items.Count > 0) {
				pickerHidden.Items.Clear ();
				pickerHidden.SelectedIndex = 0;
			}
			if (dic != null) {
				_dic = dic;

				foreach (string item in dic.Keys) {
					pickerHidden.Items.Add (item);
				}
				// defaultIndex must lie within the key count; keys appear in the dictionary's
				// enumeration order.
				pickerHidden.SelectedIndex = defaultIndex;
			}
		}

		public void SetPickerIndex(int defaultIndex){
			pickerHidden.SelectedIndex = defaultIndex;
		}

		/// <summary>
		/// Maps the shown key back to its dictionary value, or null while nothing is selected (before
		/// InitializePicker with a non-null dictionary).
		/// </summary>
		public string SelectedValue{
			get{
				return pickerHidden.SelectedIndex < 0 ? null : _dic [pickerHidden.Items [pickerHidden.SelectedIndex]];
			}
		}

		public string SelectedTextValue{
			get{
				// Needs SelectedIndex within range, so it must not be called before a selection
				// exists.
				return pickerHidden.Items[pickerHidden.SelectedIndex];
			}
		}

		public void Focus(){
			pickerHidden.Focus();
		}

		private void pickerHidden_IndexChanged (object sender, EventArgs e)
		{
			Picker picker = ((Picker)sender);

			if(picker.SelectedIndex>=0){
				// A blank or whitespace-only key leaves the label on the earlier choice.
				if(picker.Items [picker.SelectedIndex].Trim().Length == 0){
					return;
				}
				// For example, the key "Day" shows as "Day >".
				lblSelectedValue.Text = picker.Items[picker.SelectedIndex] + " >";
			}
		}

	}
}
