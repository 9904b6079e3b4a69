/*
 * Central string constants shared across the app: storage and message keys in 'area:name' form,
 * login and token key names, settings entry names, Google Maps and Places endpoints with
 * per-platform keys, and a fallback error text. Nearly all are const, so their values are compiled
 * into every caller, and a change needs each referencing assembly rebuilt. The one mutable member
 * is the excluded list.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.PlatformConfiguration;

namespace IxteRia.Mobile.Helpers
{
    public static class Constants
    {
        public const string PRIRODEX_NAVIGATION_KEY_BILLTYPE = "droidnav:billtype";
        public const string PRIRODEX_NAVIGATION_KEY = "nav:key";
        public const string PRIRODEX_NAVIGATION_KEY_REDEEM_VOUCHER = "nav:redVoc";

        public const string ASSOCIATED_ACCOUNTS = "associated:accounts";
        public const string ASSOCIATED_SERVICES = "associated:services";
        public const string MOVE_LINE = "products:moveline";
        public const string ALL_BUNDLES = "products:bundles";
        public const string REFRESH_ELIGIBLE_BUNDLES_REQUIRED = "products:refreshbundles";
        public const string FAVORITE_PRODUCT = "products:favorite";
        public const string BILLING_ITEM = "billing:billingitem";
        public const string BILLING_ADDRESS = "billing:address";
        public const string INBOX_MESSAGES = "inbox:messages";
        public const string PRODUCT_FEASIBILITY_MATRIX = "products:feasibilitymatrix";

        public const string CLIENT_REGISTRATION_HANDLE = "login:clientregistrationhandle";
        public const string USER_TOKEN = "login:usertoken";
        public const string ACCESS_TOKEN = "login:accesstoken";

        /// <summary>
        /// A get-only property rather than a const, so it is evaluated on each access and cannot be
        /// used where a compile-time constant is required.
        /// </summary>
        public static string TermsAndConditionsUrl { get => "https://www.carrier.example/about_us/regulatory/terms-and-conditions.shtml"; }

        /// <summary>
        /// The caller's text is appended straight after 'input=', so it must already be
        /// URL-encoded. The components filter limits results to country code za.
        /// </summary>
        public const string GOOGLE_AUTOCOMPLETE_API =
            "https://maps.googleapis.com/maps/api/place/autocomplete/json?components=country:za&input=";

        public const string GOOGLE_MAPS_API_KEY_ANDROID = "YOUR_GOOGLE_MAPS_API_KEY_ANDROID";
        public const string GOOGLE_MAPS_API_KEY_IOS = "YOUR_GOOGLE_MAPS_API_KEY_IOS";
        public const string GOOGLE_MAPS_API_KEY_WEB = "YOUR_GOOGLE_MAPS_API_KEY_WEB";
        public const string GOOGLE_GEOCODING_URL = "https://maps.googleapis.com/maps/api/geocode/json";

        public const string FRIENDLY_ERROR_MESSAGE =
            "We are currently encountering a problem retrieving your info. Please try again in a few minutes.";

        /// <summary>
        /// Public static and not readonly. Any code can replace the list or change its entries at
        /// runtime, and every reader sees the change.
        /// </summary>
        public static List<string> excluded = new List<string> { "5124", "5043", "5749", "5136", "5177" };

        public const string SETTINGS_READ_MESSAGES = "ReadMessageIDs";
        public const string SETTINGS_ARCHIVED_MESSAGES = "ArchivedMessageIDs";
        public const string GOOGLE_ANALYTICS_KEY = "YOUR_GOOGLE_ANALYTICS_KEY";
    }
}
