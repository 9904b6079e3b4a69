/*
 * Contract for app settings: login and remember-me flags, the user profile, the MSISDN, the ONNET
 * flag, the server base URL, the stored username and password, and the linked-account, first-open,
 * tutorial, welcome and dashboard-notification flags. It also covers the debug session id, the
 * favorite product, cookies and the last username. Each value has a setter and a getter.
 * ClearProfile, DeleteProfile and ResetShowDashboardNotification are the extra members.
 */
using System.Net;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels;

namespace IxteRia.Mobile.Managers.Settings
{
    public interface ISettingsManager
    {
        void SetIsLoggedIn(bool isLoggedIn);

        bool IsLoggedIn();

        bool GetRememberMe();

        void SetRememberMe(bool rememberMe);

        void SetProfile(MyProfile myProfile);

        void ClearProfile();

        MyProfile GetProfile();

        /// <summary>
        /// This is the only asynchronous member, so callers await it, unlike the synchronous
        /// ClearProfile.
        /// </summary>
        Task DeleteProfile();

        void SetMSISDN(string msisdn);

        string GetMSISDN();

        void SetONNET(bool isONNET);

        bool GetONNET();

        void SetServerBaseURL(string url);

        string GetServerBaseURL();

        void SetUserName(string username);

        void SetPassword(string password);

        string GetUserName();

        string GetPassword();

        void SetHasLinkedAccounts(bool linkedAccounts);

        bool GetHasLinkedAccounts();

        bool GetIsFirstOpen();

        void SetIsFirstOpen(bool isFirstOpen);

        string GetDebugSessionId();

        void SetDebugSessionId(string sessionId);

        string GetFavoriteProduct();

        void SetFavoriteProduct(string phoneNumber);

        bool GetHasSeenTutorial();

        void SetHasSeenTutorial(bool tutorialSeen);

        bool GetShowDashboardNotification();

        void ResetShowDashboardNotification();

        void SetShowDashboardNotification(bool shouldShow);

        bool GetWelcomeScreenViewed();

        void SetWelcomeScreenViewed(bool welcomeScreenViewed);

        /// <summary>
        /// Takes a CookieContainer, the same type that IModernHttpClient uses to build handlers and
        /// clients.
        /// </summary>
        void SetCookies(CookieContainer cookieContainer);

        CookieContainer GetCookies();

        string GetLastUsername();

        void SetLastUsername(string username);
    }
}
