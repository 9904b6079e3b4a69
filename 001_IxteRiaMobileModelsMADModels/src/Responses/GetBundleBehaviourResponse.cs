/*
 * Wraps a reply whose payload carries a single string option for bundle behaviour, read from the
 * oobOption key.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetBundleBehaviourResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public BundleBehaviour Payload { get; set; }

        public class BundleBehaviour
        {
            [JsonProperty("oobOption")]
            public string OobOption { get; set; }
        }
    }
}
