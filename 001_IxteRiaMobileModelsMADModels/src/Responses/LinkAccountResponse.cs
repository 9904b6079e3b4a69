/*
 * Holds the link-account reply. Its payload carries one "result" string, read into Payload.Result
 * without interpretation.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class LinkAccountResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public LinkAccountPayload Payload { get; set; }

        public class LinkAccountPayload
        {
            [JsonProperty("result")]
            public string Result { get; set; }
        }
    }
}
