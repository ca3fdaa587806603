using System;
using System.IO;
using SQLite.Net;
using SYSATIX.APP.ME.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(SQLite_Android))]
namespace SYSATIX.APP.ME.Droid
{
    /// <summary>
    /// Opens the app's database file, SYSATIX.APP.ME.db3, in the app's own data folder.
    /// </summary>
    public class SQLite_Android : ISQLite
    {
        public SQLiteConnection GetConnection()
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            Directory.CreateDirectory(folder);
            return new SQLiteConnection(Path.Combine(folder, "SYSATIX.APP.ME.db3"));
        }
    }
}
