using System;
using SYSATIX.APP.ME.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(DeviceInfo))]
namespace SYSATIX.APP.ME.Droid
{
    /// <summary>
    /// Describes the device to the registration web service. The push token stands on the
    /// device's name, as no GCM registration id exists here.
    /// </summary>
    public class DeviceInfo : IDeviceInfo
    {
        public string DeviceToken
        {
            get { return Environment.UserName + "@" + Environment.MachineName; }
        }

        public string DeviceIdentifier
        {
            get { return Environment.MachineName; }
        }

        /// <summary>
        /// The version of this app (the Android head's assembly).
        /// </summary>
        public string AppRuntimeVersion
        {
            get { return typeof(DeviceInfo).Assembly.GetName().Version.ToString(); }
        }

        public string GetOsName
        {
            get { return "Android"; }
        }

        public string GetDeviceModel
        {
            get { return Environment.MachineName; }
        }

        public string GetOsVersion
        {
            get { return Environment.OSVersion.Version.ToString(); }
        }
    }
}
