/*
 * Holds the deserialized reply of a session check. Newtonsoft.Json fills Payload from the
 * "payload" key, and the nested object gives a session token, two security level strings and a
 * secure host.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class CheckONNETSessionResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public CheckONNETSessionPayload Payload { get; set; }

        /// <summary>
        /// The payload members are virtual, so a subclass can override them. FriendlySecurityLevel
        /// and SecurityLevel are separate strings, and nothing here ties one to the other.
        /// </summary>
        public class CheckONNETSessionPayload
        {
            [JsonProperty("sessionToken")]
            public virtual string SessionToken { get; set; }

            [JsonProperty("friendlySecurityLevel")]
            public virtual string FriendlySecurityLevel { get; set; }
            [JsonProperty("securityLevel")]
            public virtual string SecurityLevel { get; set; }
            [JsonProperty("secureHost")]
            public virtual string SecureHost { get; set; }

        }

    }
}
