/*
 * Nests two classes under a response that declares no payload property of its own. Example repeats
 * the result fields and points to an empty Payload.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class PurchaseAdvanceResponse : BaseResponse
    {
        public class Payload
        {
        }

        /// <summary>
        /// Example is a separate type. Deserializing into PurchaseAdvanceResponse does not fill it;
        /// only code that targets Example directly does.
        /// </summary>
        public class Example
        {
            [JsonProperty("resultCode")]
            public int resultCode { get; set; }
            [JsonProperty("resultMessageCode")]
            public string resultMessageCode { get; set; }
            [JsonProperty("resultMessage")]
            public string resultMessage { get; set; }
            [JsonProperty("friendlyCustomerMessage")]
            public string friendlyCustomerMessage { get; set; }
            [JsonProperty("payload")]
            public Payload payload { get; set; }
        }

    }
}
