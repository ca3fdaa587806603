/*
 * Syncs a user's notification alerts from the web service into the local database. LoadAlertItems
 * finds the newest stored alert date. If the host is reachable, it fetches alerts after that date,
 * trims the stored alerts toward a limit of 150, saves new alerts whose id isn't stored yet, and
 * then messages listeners to refresh the badge. The util and meClient helpers come from
 * DependencyService in the constructor.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace SYSATIX.APP.ME
{
    public class Notification
    {
        private IUtil util;
        private IMEClient meClient;

        private int totalAlertsCount;

        public Notification()
        {
            util = DependencyService.Get<IUtil>();
            meClient = DependencyService.Get<IMEClient>();
        }
        /// <summary>
        /// Because the method is async void, callers cannot await it or catch its exceptions, and
        /// its work may finish after it returns.
        /// </summary>
        public async void LoadAlertItems(UserDetail userDetail)
        {
            DateTime lastNotificationDate = DateTime.MinValue;

            totalAlertsCount = App.Database.GetTotalAlertsCount(userDetail.DatabaseID);
            if (totalAlertsCount != 0)
            {
                // Only the last item yielded is kept, so the result depends on the order in which
                // the database returns items.
                foreach (var alert in App.Database.GetLastNotificationDate(userDetail.DatabaseID))
                {
                    lastNotificationDate = alert.notificationDate;
                }
            }

            // This is set on the user even when the host check below fails, so it reflects local
            // data only.
            userDetail.SetLastNotificationDate(lastNotificationDate);
            int toDeleteAlertItems = 0;
            List<Alert> alertCollection = new List<Alert>();
            if(await util.WFMHostReachable(userDetail))
            {

                // With no stored alerts, the fetch starts five minutes before now. Otherwise it
                // starts one second past the newest stored alert, so that alert is not fetched
                // again.
                if (lastNotificationDate.Equals(DateTime.MinValue))
                {

                    // Domain-authenticated users go through the PostWFO variant, and both calls
                    // take the same arguments.
                    if (userDetail.IsAuthenticatedByDomain)
                    {
                        alertCollection = await meClient.PostWFORetrieveNotifications(userDetail.DatabaseID, userDetail.EmpSK, userDetail.Email, DateTime.Now.AddMinutes(-5));
                    }
                    else
                    { 
                        alertCollection = await meClient.RetrieveNotifications(userDetail.DatabaseID, userDetail.EmpSK, userDetail.Email, DateTime.Now.AddMinutes(-5));
                    }
                }
                else
                {
                    if (userDetail.IsAuthenticatedByDomain)
                    {
                        alertCollection = await meClient.PostWFORetrieveNotifications(userDetail.DatabaseID, userDetail.EmpSK, userDetail.Email, lastNotificationDate.AddSeconds(1));
                    }
                    else
                    {
                        alertCollection = await meClient.RetrieveNotifications(userDetail.DatabaseID, userDetail.EmpSK, userDetail.Email, lastNotificationDate.AddSeconds(1));
                    }
                }

                // Example: 140 stored and 30 new gives 170, which is over 150. The room left for
                // old items is 150 - 30 = 120, so 140 - 120 = 20 are deleted, leaving 150. With
                // more than 150 new alerts, the delete count is the whole stored total.
                if (totalAlertsCount + alertCollection.Count > 150)
                {
                    if (alertCollection.Count > 150)
                    {
                        toDeleteAlertItems = totalAlertsCount;
                    }

                    else
                    {
                        int toDeleteItemCount = 150 - alertCollection.Count;
                        if (toDeleteItemCount > totalAlertsCount)
                        {
                            toDeleteAlertItems = toDeleteItemCount;
                        }

                        else
                        {
                            toDeleteAlertItems = totalAlertsCount - toDeleteItemCount;
                        }
                    }

                    App.Database.DeleteLimitAlerts(toDeleteAlertItems, userDetail.DatabaseID);
                }
                foreach (Alert alertitem in alertCollection)
                {
                    alertitem.DatabaseID = userDetail.DatabaseID;
                    //If the date time is not specified, shift it and treat it as UTC
                    if (alertitem.notificationDate.Kind == DateTimeKind.Unspecified)
                    {
                        // Example: an unspecified 12:00 becomes 02:00, is marked as UTC, and is
                        // then converted to device local time.
                        alertitem.notificationDate = DateTime.SpecifyKind(alertitem.notificationDate.AddHours(-10), DateTimeKind.Utc).ToLocalTime();
                    }

                    // Making sure the alert item does not exist
                    if (App.Database.GetAlert(alertitem.id) == null)
                    {
                        App.Database.SaveAlert(alertitem);
                    }
                }
                // This is sent after every successful host check, even when no alerts arrived.
                MessagingCenter.Send<Notification, string>(this, "RefreshNotificationBadge", "");
            }      
        }
    }
}
