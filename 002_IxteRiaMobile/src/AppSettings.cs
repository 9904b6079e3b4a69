/*
 * Stores app settings as key-value pairs in the platform preference store through
 * Xamarin.Essentials Preferences, and exposes them as static properties. Every getter reads the
 * store on each access and every setter writes straight back to it, so nothing is cached in memory
 * and values persist across app restarts. Each property uses its own name as its storage key, and
 * a getter returns the given default when that key has never been written.
 */
using System;
using Xamarin.Essentials;

namespace IxteRia.Mobile
{
    /// <summary>
    /// All the Shared User Preferences , Values
    /// </summary>
    public static class AppSettings
    {
        static AppSettings()
        {
        }

        #region AppCenterCredentials

        /// <summary>
        /// These are the values the AppCenter getters return until something is stored under their
        /// keys.
        /// </summary>
        private const string defaultAppCenterAndroid = "";
        private const string defaultAppCenteriOS = "";

        public static string AppCenterAnalyticsAndroid
        {
            // Keep each key string unchanged, or values already saved under the old key will read
            // back as the default.
            get => Preferences.Get("AppCenterAnalyticsAndroid", defaultAppCenterAndroid);
            set => Preferences.Set("AppCenterAnalyticsAndroid", value);
        }
        public static string AppCenterAnalyticsIos
        {
             get => Preferences.Get("AppCenterAnalyticsIos", defaultAppCenteriOS);
             set => Preferences.Set("AppCenterAnalyticsIos", value);
        }
        
        #endregion

        #region Authentication

        public static string AccessToken
        {
            get => Preferences.Get("AccessToken", String.Empty);
            set => Preferences.Set("AccessToken", value);
        }

        public static string PartyId
        {
            get => Preferences.Get("PartyId", String.Empty);
            set => Preferences.Set("PartyId", value);
        }

        public static string UserId
        {
            get => Preferences.Get("UserId", String.Empty);
            set => Preferences.Set("UserId", value);
        }

        public static string BearerToken
        {
            get => Preferences.Get("BearerToken", String.Empty);
            set => Preferences.Set("BearerToken", value);
        }

        #endregion

        #region General
        /// <summary>
        /// Until UseFakes is written, reads of it return true.
        /// </summary>
        private const bool defaultUseFakes = true;
        /// <summary>
        /// Despite its name, this is only the default that ShowGetStarted returns before a value is
        /// stored.
        /// </summary>
        private const bool showGetStarted = false;
        public static bool UseFakes
        {
            get=> Preferences.Get("UseFakes",defaultUseFakes);
            set=> Preferences.Set("UseFakes", value);
        }

        public static bool ShowGetStarted
        {
            get => Preferences.Get("ShowGetStarted", showGetStarted);
            set => Preferences.Set("ShowGetStarted", value);
        }
        #endregion

        #region AZURE
        public static string ClientRegistrationHandle
        {
            get => Preferences.Get("ClientRegistrationHandle", String.Empty);
            set => Preferences.Set("ClientRegistrationHandle", value);
        }

        public static string UserToken
        {
            get => Preferences.Get("UserToken", String.Empty);
            set => Preferences.Set("UserToken", value);
        }
        #endregion
    }
}
