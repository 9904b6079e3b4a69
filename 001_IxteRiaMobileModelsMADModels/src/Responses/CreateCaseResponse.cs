/*
 * Reply whose payload is read directly as a string case id.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;

    public class CreateCaseResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public string CaseId { get; set; }
    }
}
