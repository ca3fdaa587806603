// Stand-in for Plugin.Settings (CrossSettings, ISettings): a key-value store kept in a JSON file,
// as Android keeps shared preferences, so values last between runs. The file is
// Plugin.Settings/Settings.json in the local application data folder (the app's own folder on
// Android). The file is read again on each access.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
	public interface ISettings
	{
		T GetValueOrDefault<T>(string key, T defaultValue = default(T));
		bool AddOrUpdateValue<T>(string key, T value);
	}
}

namespace Plugin.Settings
{
	public static class CrossSettings
	{
		public static ISettings Current { get; } = new FileSettings();
	}

	class FileSettings : ISettings
	{
		static readonly object locker = new object();

		static string FilePath
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Plugin.Settings", "Settings.json"); }
		}

		static Dictionary<string, string> Read()
		{
			var path = FilePath;
			if (!File.Exists(path))
				return new Dictionary<string, string>();
			return JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>();
		}

		public T GetValueOrDefault<T>(string key, T defaultValue = default(T))
		{
			lock (locker)
			{
				if (!Read().TryGetValue(key, out var value))
					return defaultValue;
				return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
			}
		}

		public bool AddOrUpdateValue<T>(string key, T value)
		{
			lock (locker)
			{
				var values = Read();
				var text = Convert.ToString(value, CultureInfo.InvariantCulture);
				if (values.TryGetValue(key, out var old) && old == text)
					return false;
				values[key] = text;
				var path = FilePath;
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
				File.WriteAllText(path, JsonConvert.SerializeObject(values, Formatting.Indented));
				return true;
			}
		}
	}
}
