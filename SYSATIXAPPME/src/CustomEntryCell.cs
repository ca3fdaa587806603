using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
	/// <summary>
	/// An EntryCell whose text can be hidden as a password; the platform renderer reads IsPassword.
	/// </summary>
	public class CustomEntryCell : EntryCell
	{
		public static readonly BindableProperty IsPasswordProperty =
			BindableProperty.Create (nameof (IsPassword), typeof (bool), typeof (CustomEntryCell), false);

		public bool IsPassword {
			get { return (bool)GetValue (IsPasswordProperty); }
			set { SetValue (IsPasswordProperty, value); }
		}
	}
}
