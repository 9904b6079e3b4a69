/*
 * Holds the reply to starting a data transfer. The payload's "sendOTP" string is read into
 * Payload.Message.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class InitiateTransferDataResponse : BaseResponse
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
