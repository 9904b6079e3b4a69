/*
 * Maps a session creation reply whose only payload field is the "msisdn" string. It is read into
 * MSISDN as text, with no format check.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class CreateONNETSessionResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public CreateONNETSessionPayload Payload { get; set; }

        public class CreateONNETSessionPayload
        {
            [JsonProperty("msisdn")]
            public virtual string MSISDN { get; set; }
        }
    }
}
