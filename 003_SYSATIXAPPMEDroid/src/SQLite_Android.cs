using System;
using System.IO;
using SQLite.Net;
using SYSATIX.APP.ME.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(SQLite_Android))]
namespace SYSATIX.APP.ME.Droid
{
    /// <summary>
    /// Opens the app's database file, SYSATIX.APP.ME.db3, in the folder that also holds the app's
    /// settings: the folder of the file named by ME_SETTINGS_FILE when that is set, else the local
    /// application data folder.
    /// </summary>
    public class SQLite_Android : ISQLite
    {
        public SQLiteConnection GetConnection()
        {
            var settingsFile = Environment.GetEnvironmentVariable("ME_SETTINGS_FILE");
            var folder = string.IsNullOrEmpty(settingsFile)
                ? Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
                : Path.GetDirectoryName(Path.GetFullPath(settingsFile));
            Directory.CreateDirectory(folder);
            return new SQLiteConnection(Path.Combine(folder, "SYSATIX.APP.ME.db3"));
        }
    }
}
