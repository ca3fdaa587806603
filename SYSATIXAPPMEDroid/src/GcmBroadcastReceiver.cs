namespace SYSATIX.APP.ME.Droid
{
    /// <summary>
    /// Receives the app's GCM messages. SENDER_IDS are the Google project numbers the app
    /// registers with; this one is a placeholder.
    /// </summary>
    public class GcmBroadcastReceiver
    {
        public static string[] SENDER_IDS = new string[] { "000000000000" };
    }
}
