using System;

using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
	/// <summary>
	/// Builds a colour from an int laid out as 0xRRGGBB, scaling each byte to 0..1. For example,
	/// 0xFF8000 gives (1, 0.5, 0).
	/// </summary>
	public static class UIColorExtension
	{
		public static Xamarin.Forms.Color FromHex (this Xamarin.Forms.Color color, int hexValue)
		{
			return Color.FromRgb (((hexValue & 0xff0000) >> 16) / 255.0f, ((hexValue & 0x00ff00) >> 8) / 255.0f, (
                hexValue & 0x0000ff) / 255.0f);
		}
	}

	/// <summary>
	/// One segment code with its display colours kept as decimal integer strings.
	/// </summary>
	public class SegmentCode
	{
		/// <summary>
		/// The segment code sk.
		/// </summary>
		public decimal segmentCodeSk { get; set; }

		/// <summary>
		/// The code.
		/// </summary>
		public string code { get; set; }

		/// <summary>
		/// The rank.
		/// </summary>
		public string rank { get; set; }

		/// <summary>
		/// The description.
		/// </summary>
		public string description { get; set; }

		/// <summary>
		/// The memo.
		/// </summary>
		public string requestMemo { get; set; }

		/// <summary>
		/// The color.
		/// </summary>
		public string color { get; set; }

		/// <summary>
		/// The color of the font.
		/// </summary>
		public string fontColor { get; set; }

		/// <summary>
		/// Kept as text. No conversion is done in this class.
		/// </summary>
		public string defaultDuration { get; set; }

		/// <summary>
		/// The updated by sk.
		/// </summary>
		public string updatedBySk { get; set; }

		/// <summary>
		/// The updated on.
		/// </summary>
		public string updatedOn { get; set; }

		/// <summary>
		/// Initializes a new instance of the 
		/// <see cref="SYSATIX.APP.ME.SegmentCode"/> class.
		/// </summary>
		public SegmentCode ()
		{
		}

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="SYSATIX.APP.ME.SegmentCode"/> class.
		/// </summary>
		/// <param name="segmentCodeSk">Segment code sk.</param>
		/// <param name="code">Code.</param>
		/// <param name="description">Description.</param>
		/// <param name="rank">Rank.</param>
		/// <param name="color">Color.</param>
		/// <param name="fontColor">Font color.</param>
		public SegmentCode (decimal segmentCodeSk, string code, string description, string rank, string color, string fontColor)
		{
			try {
				this.segmentCodeSk = segmentCodeSk;
				this.code = code;
				this.description = description;
				this.rank = rank;
				this.color = color;
				this.fontColor = fontColor;
			} catch (Exception ex) {
			}
		}

		/// <summary>
		/// The colour integer stores red in its lowest byte, so the hex pairs are reversed before
		/// FromHex. For example, "255" becomes "0000FF", which becomes "FF0000" (red).
		/// </summary>
		public Xamarin.Forms.Color getColor ()
		{
			var resultcolor = Xamarin.Forms.Color.White;
			try {
				int colorInt;
				// If parsing fails, colorInt is 0, which yields black ("000000"), not the white
				// default.
				int.TryParse (color, out colorInt);
				var hex = colorInt.ToString ("X").PadLeft (6, '0');
				resultcolor = Xamarin.Forms.Color.FromHex (hex.Substring (4, 2) + hex.Substring (2, 2) + hex.Substring (0, 2));
			} catch (Exception ex) {
			}
			return resultcolor;
		}

		/// <summary>
		/// Uses the same byte reversal as getColor, applied to fontColor.
		/// </summary>
		public Xamarin.Forms.Color getFontColor ()
		{
			var resultcolor = Xamarin.Forms.Color.White;
			try {
				int colorInt;
				int.TryParse (fontColor, out colorInt);
				var hex = colorInt.ToString ("X").PadLeft (6, '0');
				resultcolor = Xamarin.Forms.Color.FromHex (hex.Substring (4, 2) + hex.Substring (2, 2) + hex.Substring (0, 2));
			} catch (Exception ex) {
			}
			return resultcolor;
		}

		/// <summary>
		/// Rank is stored as text. Anything that does not parse as an int gives 0.
		/// </summary>
		public int getRank ()
		{
			var resultInt = 0;
			try {
				int.TryParse (rank, out resultInt);
			} catch (Exception ex) {
			}
			return resultInt;
		}
	}
}
