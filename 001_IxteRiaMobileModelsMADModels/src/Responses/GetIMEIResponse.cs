/*
 * IMEI reply whose payload wraps one string, kept as text so leading zeros survive.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;

    public class GetIMEIResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public IMEIPayload Payload { get; set; }

        public class IMEIPayload
        {
            [JsonProperty("imei")]
            public string IMEI { get; set; }
        }
    }
}
