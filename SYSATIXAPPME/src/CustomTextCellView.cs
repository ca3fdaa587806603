using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
	/// <summary>
	/// A TextCell whose main text is called Title; Detail is the TextCell's own.
	/// </summary>
	public class CustomTextCellView : TextCell
	{
		public string Title {
			get { return Text; }
			set { Text = value; }
		}
	}
}
