/*
 * Holds a bundle purchase reply whose payload has one flag, isImmediatelyAvailable, which reads
 * false when the key is absent.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class PurchaseBundleResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public BundleAvailablility Payload { get; set; }

        public class BundleAvailablility
        {
            [JsonProperty("isImmediatelyAvailable")]
            public bool IsImmediatelyAvailable { get; set; }
        }
    }
}
