using System;
using System.Globalization;

namespace SYSATIX.APP.ME.Droid
{
    public static class Utilities
    {
        /// <summary>
        /// Turns a state's decimal colour, stored blue-green-red with red in the lowest byte, into
        /// an Android colour, as State.getColor does for Forms: "255.0" is red, "65535.0" yellow.
        /// Unparsable text gives black; a value that cannot be read at all gives white.
        /// </summary>
        public static Android.Graphics.Color ConvertStateColor(string color)
        {
            try
            {
                decimal decColor = 0;
                decimal.TryParse(color, NumberStyles.Any, CultureInfo.InvariantCulture, out decColor);
                int colorInt = Convert.ToInt32(decColor);
                return new Android.Graphics.Color(colorInt & 0xFF, (colorInt >> 8) & 0xFF, (colorInt >> 16) & 0xFF, 255);
            }
            catch (Exception)
            {
                return Android.Graphics.Color.White;
            }
        }
    }
}
