/*
 * Implements ISettingsManager over Xamarin.Essentials. Most values are plain key–value pairs in
 * Preferences under the private key constants, the profile is stored as JSON text, and the
 * password lives in SecureStorage. Every getter supplies a default (false or empty string) for
 * keys never set, so a fresh install reads as logged out, not first-opened and with no profile.
 * Values persist across app restarts until they are overwritten or removed.
 */
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Managers.Settings;
using IxteRia.Mobile.Models.MADModels;
using Xamarin.Essentials;

namespace IxteRia.Mobile.MADManagers.Managers.Settings
{
    public class SettingsManager : ISettingsManager
    {
        /// <summary>
        /// These key names are the stored identities. Renaming one makes existing installs lose
        /// that value, because the old key is no longer read.
        /// </summary>
        const string PROFILE_KEY = "profile";
        const string ONNET_KEY = "onnet";
        const string MSISDN_KEY = "msisdn";
        const string CUSTOMER_ID_KEY = "crmcusomterId";
        const string REMEMBER_ME = "remember_me";
        const string HAS_LINKED_ACCOUNTS = "linked_account";
        const string USERNAME_KEY = "username";
        const string PASSWORD_KEY = "password";
        const string SECRET_KEY = "YOUR_SECRET_KEY";
        const string AVATAR_ID_KEY = "avatarId";
        const string SERVER_BASE_KEY = "server_base";
        const string CONTACT_ID_KEY = "crm_contact_id";
        const string SOURCE_KEY = "source";
        const string IS_FIRST_OPEN = "first_open";
        const string CURRENT_TAB = "current_tab";
        const string SESSIONID_DEBUG = "session:debug";
        const string FAVORITE_PRODUCT = "product:favorite";
        const string HAS_SEEN_TUTORIAL = "dashboard:has_seen_tutorial";
        const string DASHBOARD_NOTIFICATION = "dashboard:notify";
        const string WELCOME_SCREEN_VIEWED = "welcome_screen_viewed";
        const string COOKIE_CONTAINER = "cookie_container";
        const string IS_LOGGED_IN = "login:isloggedin";
        const string LAST_USERNAME = "login:lastusername";

        public SettingsManager()
        {
        }

        public bool GetWelcomeScreenViewed()
        {
            return Preferences.Get(WELCOME_SCREEN_VIEWED, false);
        }

        public void SetWelcomeScreenViewed(bool welcomeScreenViewed)
        {
            Preferences.Set(WELCOME_SCREEN_VIEWED, welcomeScreenViewed);
        }

        public void SetIsLoggedIn(bool isLoggedIn)
        {
            Preferences.Set(IS_LOGGED_IN, isLoggedIn);
        }

        public bool IsLoggedIn()
        {
            return Preferences.Get(IS_LOGGED_IN, false);
        }

        public bool GetRememberMe()
        {
            return Preferences.Get(REMEMBER_ME, false);
        }

        public void SetRememberMe(bool rememberMe)
        {
            Preferences.Set(REMEMBER_ME, rememberMe);
        }

        public void SetProfile(MyProfile myProfile)
        {
            // Serialized with Newtonsoft.Json. A null profile is stored as the text 'null', which
            // GetProfile deserializes back to null.
            var profileString = JsonConvert.SerializeObject(myProfile);
            Preferences.Set(PROFILE_KEY, profileString);
        }

        public void ClearProfile()
        {
            // ClearProfile and DeleteProfile both leave GetProfile returning null, one through a
            // null value and the other through an empty string.
            Preferences.Set(PROFILE_KEY, null);
        }

        public MyProfile GetProfile()
        {
            var profileString = Preferences.Get(PROFILE_KEY, string.Empty);

            // Missing or empty text means no profile. Text that is not valid JSON throws from
            // DeserializeObject.
            if (string.IsNullOrEmpty(profileString))
            {
                return null;
            }

            return JsonConvert.DeserializeObject<MyProfile>(profileString);
        }

        public async Task DeleteProfile()
        {
            Preferences.Set(PROFILE_KEY, string.Empty);
        }

        public void SetONNET(bool isONNET)
        {
            // Written by ONNetHelper.CheckOnnet after each on-net check.
            Preferences.Set(ONNET_KEY, isONNET);
        }

        public bool GetONNET()
        {
            return Preferences.Get(ONNET_KEY, false);
        }

        public void SetMSISDN(string msisdn)
        {
            Preferences.Set(MSISDN_KEY, msisdn);
        }

        public string GetMSISDN()
        {
            return Preferences.Get(MSISDN_KEY, string.Empty);
        }

        public void SetServerBaseURL(string url)
        {
            Preferences.Set(SERVER_BASE_KEY, url);
        }

        public string GetServerBaseURL()
        {
            return Preferences.Get(SERVER_BASE_KEY, string.Empty);
        }


        public void SetUserName(string username)
        {
            Preferences.Set(USERNAME_KEY, username);
        }

        public void SetPassword(string password)
        {
            // Any plain-text copy in Preferences is removed first. After this call the password
            // exists only in SecureStorage, or nowhere when it is null.
            Preferences.Remove(PASSWORD_KEY);

            if (password == null)
            {
                SecureStorage.Remove(PASSWORD_KEY);
                return;
            }

            // Blocks the calling thread until the secure write completes. A failure surfaces here
            // as an exception.
            SecureStorage.SetAsync(PASSWORD_KEY, password).GetAwaiter().GetResult();
        }

        public string GetPassword()
        {
            // Reads secure storage synchronously. Null means nothing has been stored there yet.
            var password = SecureStorage.GetAsync(PASSWORD_KEY).GetAwaiter().GetResult();

            if (password == null)
            {
                // Values saved by earlier versions are moved into secure storage.
                var stored = Preferences.Get(PASSWORD_KEY, string.Empty);
                if (!string.IsNullOrEmpty(stored))
                {
                    // SetPassword writes the value to SecureStorage and deletes the Preferences
                    // copy, so the next call takes the secure branch.
                    SetPassword(stored);
                }

                // Returns an empty string, not null, when neither store holds a password.
                return stored;
            }

            return password;
        }

        public string GetUserName()
        {
            return Preferences.Get(USERNAME_KEY, string.Empty);
        }

        public bool GetHasLinkedAccounts()
        {
            return Preferences.Get(HAS_LINKED_ACCOUNTS, false);
        }

        public void SetHasLinkedAccounts(bool linkedAccounts)
        {
            Preferences.Set(HAS_LINKED_ACCOUNTS, linkedAccounts);
        }

        public bool GetIsFirstOpen()
        {
            return Preferences.Get(IS_FIRST_OPEN, false);
        }

        public void SetIsFirstOpen(bool isFirstOpen)
        {
            Preferences.Set(IS_FIRST_OPEN, isFirstOpen);
        }

        public void SetTabState(CurrentTab currentTab)
        {
            // The tab is stored by its ToStringName, so GetTabState must compare against the same
            // names.
            Preferences.Set(CURRENT_TAB, currentTab.ToStringName());
        }

        public CurrentTab GetTabState()
        {
            var currenttab = Preferences.Get(CURRENT_TAB, string.Empty);

            // Each known name is checked in turn. A missing or unrecognised value falls back to
            // Dashboard, which is why Dashboard needs no check of its own.
            if (currenttab == CurrentTab.Home.ToStringName())
            {
                return CurrentTab.Home;
            }

            if (currenttab == CurrentTab.Profile.ToStringName())
            {
                return CurrentTab.Profile;
            }

            if (currenttab == CurrentTab.Support.ToStringName())
            {
                return CurrentTab.Support;
            }

            return CurrentTab.Dashboard;
        }

        public string GetDebugSessionId()
        {
            return Preferences.Get(SESSIONID_DEBUG, string.Empty);
        }

        public void SetDebugSessionId(string sessionId)
        {
            Preferences.Set(SESSIONID_DEBUG, sessionId);
        }

        /// <summary>
        /// Uses a different key string from Constants.FAVORITE_PRODUCT, so the two never share a
        /// stored value.
        /// </summary>
        public string GetFavoriteProduct()
        {
            return Preferences.Get(FAVORITE_PRODUCT, string.Empty);
        }

        public void SetFavoriteProduct(string phoneNumber)
        {
            Preferences.Set(FAVORITE_PRODUCT, phoneNumber);
        }

        public bool GetHasSeenTutorial()
        {
            return Preferences.Get(HAS_SEEN_TUTORIAL, false);
        }

        public void SetHasSeenTutorial(bool hasSeenTutorial)
        {
            Preferences.Set(HAS_SEEN_TUTORIAL, hasSeenTutorial);
        }

        public bool GetShowDashboardNotification()
        {
            return Preferences.Get(DASHBOARD_NOTIFICATION, false);
        }

        public void ResetShowDashboardNotification()
        {
            // Resetting means showing again: the flag is forced to true, while its unset default
            // is false.
            Preferences.Set(DASHBOARD_NOTIFICATION, true);
        }

        public void SetShowDashboardNotification(bool shouldShow)
        {
            Preferences.Set(DASHBOARD_NOTIFICATION, shouldShow);
        }

        public void SetCookies(CookieContainer cookieContainer)
        {
        }

        public CookieContainer GetCookies()
        {
            return null;
        }

        public string GetLastUsername()
        {
            return Preferences.Get(LAST_USERNAME, string.Empty);
        }

        public void SetLastUsername(string username)
        {
            // Stored under its own key, separate from USERNAME_KEY, so the two can hold different
            // values.
            Preferences.Set(LAST_USERNAME, username);
        }
    }
}
