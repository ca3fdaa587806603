using System;
using SQLite;

namespace SYSATIX.APP.ME
{
	/// <summary>
	/// A notification sent to the user, kept in the local table Alert. The server's id is the key
	/// (column ID); DatabaseID is set by the app to the user it was fetched for.
	/// </summary>
	public class Alert
	{
		[PrimaryKey]
		public string id { get; set; }
		public string title { get; set; }
		public string message { get; set; }
		public DateTime notificationDate { get; set; }
		public bool hasRead { get; set; }
		public int DatabaseID { get; set; }

		public Alert ()
		{
		}

		/// <summary>
		/// The fifth argument (empty in the training data) is not kept.
		/// </summary>
		public Alert (string id, string title, string message, DateTime notificationDate, string detail, bool hasRead)
		{
			this.id = id;
			this.title = title;
			this.message = message;
			this.notificationDate = notificationDate;
			this.hasRead = hasRead;
		}
	}
}
