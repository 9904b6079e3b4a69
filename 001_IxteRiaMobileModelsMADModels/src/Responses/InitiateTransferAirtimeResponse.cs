/*
 * Holds the reply to starting an airtime transfer, with the payload's "sendOTP" string read into
 * Payload.Message.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class InitiateTransferAirtimeResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public OTPMessage Payload { get; set; }

        /// <summary>
        /// Each response declares its own nested OTPMessage. The same shape in the data transfer
        /// reply is a different type and cannot be assigned across.
        /// </summary>
        public class OTPMessage
        {
            [JsonProperty("sendOTP")]
            public string Message { get; set; }
        }
    }
}
