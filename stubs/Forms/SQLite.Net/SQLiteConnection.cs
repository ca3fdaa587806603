// Stand-in for SQLite.Net-PCL (SQLite.Net.SQLiteConnection, SQLite.Net.Interop.CreateFlags): the
// connection hands every call on to the served package sqlite-net-pcl, which does the work
// (Query, Table, Insert, Update, Execute come from its SQLite.SQLiteConnection). Tables map with
// sqlite-net-pcl's own attributes (namespace SQLite).
namespace SQLite.Net.Interop
{
	public enum CreateFlags
	{
		None = 0
	}
}

namespace SQLite.Net
{
	public class SQLiteConnection : SQLite.SQLiteConnection
	{
		public SQLiteConnection(string databasePath)
			: base(databasePath)
		{
		}

		public int CreateTable<T>(Interop.CreateFlags createFlags)
		{
			return (int)CreateTable<T>((SQLite.CreateFlags)createFlags);
		}
	}
}
