/*
 * Reply whose payload holds one boolean, read from the transferAirtime key into TransferData; it
 * is false when the key is absent.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;

    public class CompleteQueryTransferableResourcesResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public TransferableResourcesResult Payload { get; set; }

        public class TransferableResourcesResult
        {
            [JsonProperty("transferAirtime")]
            public bool TransferData { get; set; }
        }
    }
}
