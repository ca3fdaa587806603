/*
 * Keeps alerts in a local SQLite table, reached through the platform's ISQLite connection, and
 * most queries filter by DatabaseID. Each method holds one static lock while it uses the
 * connection, so calls from different threads run one at a time. Callers can read the newest
 * alerts, prune the oldest ones and count what remains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLite.Net.Interop;
using Xamarin.Forms;

namespace SYSATIX.APP.ME {
    public class AlertDatabase {
        /// <summary>
        /// Static, so every AlertDatabase instance shares this lock, even though each has its own
        /// connection.
        /// </summary>
        static object locker = new object();
        SQLite.Net.SQLiteConnection database;

        public AlertDatabase() {
            database = DependencyService.Get<ISQLite>().GetConnection();
            // create the tables
            database.CreateTable<Alert>(CreateFlags.None);
        }

        public List<Alert> GetAlerts(int DatabaseID, int showNumAlerts) {
            lock (locker) {
                // Returns the newest alerts first, with at most showNumAlerts rows.
                return database.Query<Alert>("SELECT * FROM [Alert] WHERE DatabaseID =? ORDER BY notificationDate DESC LIMIT ?", DatabaseID, showNumAlerts).ToList();
            }
        }

        public Alert GetAlert(string alertId) {
            lock (locker) {
                return database.Table<Alert>().FirstOrDefault(x => x.id == alertId);
            }
        }

        public int SaveAlert(Alert alert) {
            lock (locker) {
                return database.Insert(alert);
            }
        }
        public int UpdateAlert(Alert alert) {
            lock (locker) {
                return database.Update(alert);
            }
        }
        public int DeleteAllAlerts(int DatabaseID) {
            lock (locker) {
                return database.Execute("DELETE FROM Alert WHERE DatabaseID =?", DatabaseID);
            }
        }
        /// <summary>
        /// Deletes this DatabaseID's limit oldest alerts by notificationDate; for example, with 30
        /// stored and limit 10, the 10 earliest are deleted and 20 stay. Returns the number of rows
        /// deleted.
        /// </summary>
        public int DeleteLimitAlerts(int limit, int DatabaseID) {
            lock (locker) {
                return database.Execute("DELETE FROM Alert WHERE DatabaseID =? " +
                                                "AND ID IN " +
                                                          "(SELECT ID FROM Alert WHERE DatabaseID =? ORDER BY notificationDate ASC LIMIT ?)", DatabaseID, DatabaseID, limit);
            }
        }
        /// <summary>
        /// Returns at most one Alert, with only notificationDate filled and its other members left
        /// at their defaults; the list is empty when the DatabaseID has no alerts.
        /// </summary>
        public List<Alert> GetLastNotificationDate(int DatabaseID) {
            lock (locker) {
                return database.Query<Alert>("SELECT notificationDate FROM [Alert] WHERE DatabaseID = ? ORDER BY notificationDate DESC LIMIT 1", DatabaseID);
            }
        }

        public int GetTotalAlertsCount(int DatabaseID) {
            lock (locker) {
                return database.Table<Alert>().Where(x => x.DatabaseID == DatabaseID).Count();
            }
        }
    }
}
