/*
 * Reads a single token from a header-named key and does not derive from BaseResponse.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetClientRegistrationHandleResponse
    {
        [JsonProperty("X-Idaas-Rest-Token-Value")]
        public string ClientRegistrationHandle { get; set; }
    }
}
