/*
 * Holds one state entry: keys, code and description, colors stored as numeric strings, and start,
 * stop and nominal times. getColor and getFontColor turn the stored numbers into Xamarin.Forms
 * colors, and bgColor exposes getColor as a property. diffTime formats the span returned by
 * getTimeDiff.
 */
using System;

using System.Globalization;
using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
	public class State
	{
		public string stateSK { get; set; }

		public string perspectiveSK { get; set; }

		public string code { get; set; }

		public string description { get; set; }

		public string color { get; set; }

		public string fontColor { get; set; }

		public DateTime startTime { get; set; }

		public DateTime stopTime { get; set; }

		public DateTime nominalDate { get; set; }

		public State ()
		{
		}

		public State (string stateSK, string perspectiveSK, string code, string description, string color, string fontColor, DateTime startTime, DateTime stopTime, DateTime nominalDate)
		{

			this.stateSK = stateSK;
			this.perspectiveSK = perspectiveSK;
			this.code = code;
			this.description = description;
			this.color = color;
			this.fontColor = fontColor;
			this.startTime = startTime;
			this.stopTime = stopTime;
			this.nominalDate = nominalDate;
		}

		/// <summary>
		/// Parses the number, rounds it to an int and reverses its three low bytes, so the lowest
		/// byte becomes red. For example, "255" becomes "0000FF", which reorders to "FF0000", which
		/// is red. Unparseable text parses to 0 and gives black. Only an exception, such as a value
		/// beyond the int range, leaves the white default.
		/// </summary>
		public Xamarin.Forms.Color getColor ()
		{
			var resultcolor = Xamarin.Forms.Color.White;
			try {
				decimal decColor = 0;
				decimal.TryParse (color, NumberStyles.Any, CultureInfo.InvariantCulture, out decColor);
				int colorInt = Convert.ToInt32 (decColor);
				var hex = colorInt.ToString ("X").PadLeft (6, '0');
				resultcolor = Xamarin.Forms.Color.FromHex (hex.Substring (4, 2) + hex.Substring (2, 2) + hex.Substring (0, 2));
			} catch (Exception ex) {
			}
			return resultcolor;
		}

		public Xamarin.Forms.Color bgColor {
			get { return getColor (); }
		}

		/// <summary>
		/// Same conversion as getColor; the black default is returned only when an exception
		/// occurs.
		/// </summary>
		public Xamarin.Forms.Color getFontColor ()
		{
			var resultcolor = Xamarin.Forms.Color.Black;
			try {
				decimal decColor = 0;
				decimal.TryParse (fontColor, NumberStyles.Any, CultureInfo.InvariantCulture, out decColor);
				int colorInt = Convert.ToInt32 (decColor);
				var hex = colorInt.ToString ("X").PadLeft (6, '0');
				resultcolor = Xamarin.Forms.Color.FromHex (hex.Substring (4, 2) + hex.Substring (2, 2) + hex.Substring (0, 2));
			} catch (Exception ex) {
			}
			return resultcolor;
		}

		/// <summary>
		/// The "hh" format keeps only the hours part from 0 to 23 and drops days and sign, so a
		/// 26-hour span shows "(02:00)".
		/// </summary>
		public string diffTime {
			get { return "(" + getTimeDiff ().ToString ("hh\\:mm") + ")"; }
		}

		public TimeSpan getTimeDiff ()
		{
			return this.stopTime - this.startTime;
		}
	}
}
