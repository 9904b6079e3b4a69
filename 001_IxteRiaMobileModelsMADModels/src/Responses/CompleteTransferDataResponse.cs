/*
 * The payload class has no members, so only its presence and BaseResponse's result fields carry
 * information.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;

    public class CompleteTransferDataResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public TransferDataResult Payload { get; set; }

        public class TransferDataResult
        {
            
        }
    }
}
