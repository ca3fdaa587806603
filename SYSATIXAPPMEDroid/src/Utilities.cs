using Xamarin.Forms.Platform.Android;

namespace SYSATIX.APP.ME.Droid
{
    public static class Utilities
    {
        /// <summary>
        /// Turns a state's decimal colour, stored blue-green-red with red in the lowest byte, into
        /// an Android colour through State.getColor: "255.0" is red, "65535.0" yellow.
        /// Unparsable text gives black; a value that cannot be read at all gives white.
        /// </summary>
        public static Android.Graphics.Color ConvertStateColor(string color)
        {
            return new State { color = color }.getColor().ToAndroid();
        }
    }
}
