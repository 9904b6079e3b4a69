/*
 * Entity-test reply whose payload carries a service-affecting indicator, an interaction status and
 * a test request id, all as strings, alongside BaseResponse's result fields.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;

    public class CreateEntityTestResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public TestResult Payload { get; set; }

        public class TestResult
        {
            [JsonProperty("serviceAffectingInd")]
            public string ServiceAffectingInd { get; set; }

            [JsonProperty("interactionStatus")]
            public string InteractionStatus { get; set; }

            [JsonProperty("testRequestID")]
            public string TestRequestID { get; set; }
        }

    }
}
