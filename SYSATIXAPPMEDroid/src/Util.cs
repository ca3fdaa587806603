using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using SYSATIX.APP.ME.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(Util))]
namespace SYSATIX.APP.ME.Droid
{
    /// <summary>
    /// The Android side of IUtil: date patterns and cultures from the device, reachability of the
    /// two web services through the IMEClient pings, and password encryption with the server's
    /// certificate.
    /// </summary>
    public class Util : IUtil
    {
        /// <summary>
        /// The culture's short date pattern with its month written as monthFmt ("MM", "MMM" or
        /// "MMMM") and two-digit days; a month in letters is set off by spaces. Without includeYear
        /// the year is left out. en-US with "MMM" gives "MMM dd yyyy", en-AU with "MM" "dd/MM/yyyy".
        /// </summary>
        public string getDatePattern(CultureInfo ci, string monthFmt, bool includeYear)
        {
            var separator = ci.DateTimeFormat.DateSeparator;
            var pattern = Regex.Replace(ci.DateTimeFormat.ShortDatePattern, "M+", monthFmt);
            pattern = Regex.Replace(pattern, "d+", "dd");
            if (!includeYear)
            {
                pattern = Regex.Replace(pattern, Regex.Escape(separator) + "?y+" + Regex.Escape(separator) + "?", "");
            }
            if (monthFmt.Length > 2)
            {
                pattern = pattern.Replace(separator, " ");
            }
            return pattern.Trim();
        }

        public CultureInfo getCountryCultureInfo
        {
            get { return CultureInfo.CurrentCulture; }
        }

        public CultureInfo getlanguageCultureInfo
        {
            get { return CultureInfo.CurrentUICulture; }
        }

        /// <summary>
        /// Pings the WFM web service the user signed in to (CustomerURL1). Training users have no
        /// server, so theirs is always reachable.
        /// </summary>
        public Task<bool> WFMHostReachable(UserDetail user)
        {
            if (user.IsTrainingUser)
            {
                return Task.FromResult(true);
            }
            return DependencyService.Get<IMEClient>().WFMWebSvcPing(user.CustomerURL1);
        }

        /// <summary>
        /// Pings the connected registration web service, then the others; the first that answers
        /// becomes the connected one.
        /// </summary>
        public async Task<bool> RegWebServiceReachable()
        {
            var meClient = DependencyService.Get<IMEClient>();
            foreach (var url in new[] { meClient.ConnectedRegWebSvcUrl, meClient.RegWebSvcUrl1, meClient.RegWebSvcUrl2 }.Distinct())
            {
                if (!string.IsNullOrEmpty(url) && await meClient.RegistrationWebSvcPing(url, meClient.CurrentRegWebSvcCertPath).ConfigureAwait(false))
                {
                    meClient.ConnectedRegWebSvcUrl = url;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Whether the app's activity is closing.
        /// </summary>
        public bool IsFinishing()
        {
            var activity = Forms.Context as Android.App.Activity;
            return activity == null || activity.IsFinishing;
        }

        /// <summary>
        /// Encrypts the password with the RSA public key of the certificate the server sent
        /// (base64 of its DER bytes), PKCS#1 v1.5 padding, and returns the result in base64. An
        /// unreadable certificate gives an empty string, which the caller treats as a failure.
        /// </summary>
        public string EncryptPassword(string _certString, string _password)
        {
            try
            {
                var certificate = new X509Certificate2(Convert.FromBase64String(_certString));
                using (var rsa = certificate.GetRSAPublicKey())
                {
                    return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(_password), RSAEncryptionPadding.Pkcs1));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Util EncryptPassword Error: " + ex.Message);
                return string.Empty;
            }
        }
    }
}
