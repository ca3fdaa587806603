using Newtonsoft.Json;
using Plugin.Settings;
using SYSATIX.APP.ME.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(Auth))]
namespace SYSATIX.APP.ME.Droid
{
    /// <summary>
    /// Keeps the signed-in account (the whole UserDetail, PIN included) as JSON in the app's
    /// settings store under one key, so it survives a restart.
    /// </summary>
    public class Auth : IAuth
    {
        const string AccountKey = "UserAccountKey";

        public void SaveAccount(UserDetail userDetail)
        {
            CrossSettings.Current.AddOrUpdateValue(AccountKey, JsonConvert.SerializeObject(userDetail));
        }

        /// <summary>
        /// The saved account, or null when none is saved.
        /// </summary>
        public UserDetail RetrieveAccount()
        {
            var json = CrossSettings.Current.GetValueOrDefault(AccountKey, string.Empty);
            return string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<UserDetail>(json);
        }

        /// <summary>
        /// Forgets the saved account; false when there was none.
        /// </summary>
        public bool RemoveAccount()
        {
            var hadAccount = RetrieveAccount() != null;
            CrossSettings.Current.AddOrUpdateValue(AccountKey, string.Empty);
            return hadAccount;
        }
    }
}
