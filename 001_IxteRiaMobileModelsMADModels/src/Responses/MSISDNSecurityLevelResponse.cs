/*
 * Holds a number's security level reply. The payload gives a friendly and a raw security level
 * string, with the same keys as the session check payload.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class MSISDNSecurityLevelResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public MSISDNSecurityLevelPayload Payload { get; set; }

        public class MSISDNSecurityLevelPayload
        {
            [JsonProperty("friendlySecurityLevel")]
            public virtual string FriendlySecurityLevel { get; set; }
            [JsonProperty("securityLevel")]
            public virtual string SecurityLevel { get; set; }

        }

    }
}
