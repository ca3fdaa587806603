using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
	/// <summary>
	/// An ImageCell whose main text is called Title; Detail, DetailColor and ImageSource are the
	/// ImageCell's own.
	/// </summary>
	public class CustomImageCellView : ImageCell
	{
		public string Title {
			get { return Text; }
			set { Text = value; }
		}
	}
}
