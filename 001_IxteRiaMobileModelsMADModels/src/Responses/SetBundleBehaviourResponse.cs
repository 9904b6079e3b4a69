/*
 * Bundle behaviour reply that extends BaseResponse with a payload read from the JSON key "payload"
 * and held as a plain string, not a structured object.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class SetBundleBehaviourResponse: BaseResponse
    {
        #region Properties
        [JsonProperty("payload")]
        public string Payload { get; set; }
        #endregion

        #region Constructors
        public SetBundleBehaviourResponse()
        {
        }
        #endregion
    }
}
