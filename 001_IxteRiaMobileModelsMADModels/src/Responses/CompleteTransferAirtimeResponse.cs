/*
 * Reply whose payload is a single transferAirtime flag, false if the key is missing, alongside
 * BaseResponse's result fields.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;

    public class CompleteTransferAirtimeResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public TransferAirtimeResult Payload { get; set; }

        public class TransferAirtimeResult
        {
            [JsonProperty("transferAirtime")]
            public bool TransferAirtime { get; set; }
        }
    }
}
