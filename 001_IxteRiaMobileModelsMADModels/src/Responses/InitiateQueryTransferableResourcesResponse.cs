/*
 * Holds the reply to starting a transferable resources query. The payload's "sendOTP" string lands
 * in Payload.Message.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class InitiateQueryTransferableResourcesResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public OTPMessage Payload { get; set; }

        public class OTPMessage
        {
            [JsonProperty("sendOTP")]
            public string Message { get; set; }
        }
    }
}
