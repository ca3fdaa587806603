// Stand-in for Mono.Android's Android.App (Activity, ActionBar, ActivityAttribute),
// Android.Content.Res.AssetManager, Android.Content.PM (ScreenOrientation, ConfigChanges),
// Android.OS.Bundle and Android.Graphics (Color, RectF, Drawable, ColorDrawable).
// An activity's assets are the files in the "Assets" folder beside the running program.
using System;
using System.IO;

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Portrait = 1,
	}

	[Flags]
	public enum ConfigChanges
	{
		Orientation = 128,
		ScreenSize = 1024,
	}
}

namespace Android.Content.Res
{
	public class AssetManager : Java.Lang.Object
	{
		public Stream Open (string fileName) => File.OpenRead (Path.Combine (AppContext.BaseDirectory, "Assets", fileName));
	}
}

namespace Android.Graphics
{
	public struct Color
	{
		public Color (int r, int g, int b, int a) { R = (byte) r; G = (byte) g; B = (byte) b; A = (byte) a; }

		public byte A { get; }
		public byte R { get; }
		public byte G { get; }
		public byte B { get; }

		public int ToArgb () => (A << 24) | (R << 16) | (G << 8) | B;

		public static implicit operator int (Color color) => color.ToArgb ();

		public static Color White => new Color (255, 255, 255, 255);
		public static Color Gray => new Color (136, 136, 136, 255);
		public static Color Red => new Color (255, 0, 0, 255);
	}

	public class RectF : Java.Lang.Object
	{
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
	}

	public class ColorDrawable : Drawable
	{
		/// <summary>
		/// The color argument is ignored here, unlike Android, where the ColorDrawable is created
		/// filled with that color.
		/// </summary>
		public ColorDrawable (Android.Graphics.Color color) { }
	}
}

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	public class ActionBar : Java.Lang.Object
	{
		// Nothing is drawn here.
		public void SetBackgroundDrawable (Android.Graphics.Drawables.Drawable d) { }
	}

	public class Activity : Android.Content.Context
	{
		public ActionBar ActionBar { get; } = new ActionBar ();

		public Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager ();

		// Nothing here finishes an activity.
		public bool IsFinishing => false;

		protected virtual void OnCreate (Android.OS.Bundle savedInstanceState) { }
	}
}
