/*
 * Exposes the app's configurable values as static properties backed by the key-value store from
 * CrossSettings.Current. The two web service URLs, the timeout and the alert count fall back to
 * the built-in defaults until something is saved under their keys. Each setter writes straight
 * through to the store. The server address and item id are fixed constants with no setter.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace SYSATIX.APP.ME.Helpers
{
  public static class Settings
  {
    static readonly string RegWebSvcUrl1Default = "https://me.service.example:7085/meregwebapi";
    static readonly string RegWebSvcUrl2Default = "https://me2.service.example:7086/meregwebapi";
    static readonly int TimeoutDefault = 45;
    static readonly int ShowNumAlertsDefault = 50;
    
    private const string RegWebSvcUrl1Key = "RegWebSvcUrl1Key";
    private const string RegWebSvcUrl2Key = "RegWebSvcUrl2Key";
    private const string TimeoutKey = "TimeoutKey";
    private const string ShowNumAlertsKey = "ShowNumAlertsKey";
    private const string meAppServer = "http://localhost:49198";
    private const string meAppItemId = "MeApp";

    /// <summary>
    /// This is resolved on every access rather than cached, so each read or write goes to whichever
    /// store is current at that moment.
    /// </summary>
    static ISettings AppSettings
    {
      get
      {
        return CrossSettings.Current;
      }
    }

    public static string RegWebSvcUrl1
    {
      get
      {
        return AppSettings.GetValueOrDefault(
          RegWebSvcUrl1Key, RegWebSvcUrl1Default);
      }
      set
      {
        AppSettings.AddOrUpdateValue(RegWebSvcUrl1Key, value);
      }
    }

    public static string RegWebSvcUrl2
    {
      get
      {
        return AppSettings.GetValueOrDefault(
          RegWebSvcUrl2Key, RegWebSvcUrl2Default);
      }
      set
      {
        AppSettings.AddOrUpdateValue(RegWebSvcUrl2Key, value);
      }
    }

    /// <summary>
    /// Not stored in settings, so saving values elsewhere never changes what this returns.
    /// </summary>
    public static string MeAppServer
    {
      get
      {
        return meAppServer;
      }
    }

    public static string MeAppItemId
    {
      get
      {
        return meAppItemId;
      }
    }

    public static int Timeout
    {
      get
      {
        return System.Convert.ToInt32(AppSettings.GetValueOrDefault(
          TimeoutKey, TimeoutDefault));
      }
      set
      {
        AppSettings.AddOrUpdateValue(TimeoutKey, value);
      }
    }

    public static int ShowNumAlerts
    {
      get
      {
        // Returns 50 until a value has been stored under ShowNumAlertsKey.
        return System.Convert.ToInt32(AppSettings.GetValueOrDefault(
          ShowNumAlertsKey, ShowNumAlertsDefault));
      }
      set
      {
        AppSettings.AddOrUpdateValue(ShowNumAlertsKey, value);
      }
    }
  }
}
