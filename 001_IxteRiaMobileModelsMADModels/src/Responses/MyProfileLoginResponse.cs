/*
 * Maps a profile login reply. The "payload" key binds to the property MyProfile, which gives first
 * and last names, a username and an array of subscriptions. Each subscription has a number,
 * product, rate plan and security level.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class MyProfileLoginResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public MyProfileLogin MyProfile { get; set; }
    }

    public class MyProfileLogin
    {
        [JsonProperty("firstname")]
        public string FirstName { get; set; }

        [JsonProperty("lastname")]
        public string LastName { get; set; }

        /// <summary>
        /// The array stays null when the key is absent.
        /// </summary>
        [JsonProperty("mySubscriptions")]
        public MySubscription[] MySubscriptions { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }
    }

    public class MySubscription
    {
        [JsonProperty("friendlyName")]
        public string FriendlyName { get; set; }

        [JsonProperty("msisdn")]
        public string MSISDN { get; set; }

        [JsonProperty("product")]
        public string Product { get; set; }

        [JsonProperty("ratePlan")]
        public string RatePlan { get; set; }

        /// <summary>
        /// Each subscription carries its own security level string under the same "securityLevel"
        /// key used by the security level replies.
        /// </summary>
        [JsonProperty("securityLevel")]
        public string SecurityLevel { get; set; }
    }
}
