/*
 * Reads one user token from the key "X-Idaas-Rest-Token-Value" into UserToken.
 */
using Newtonsoft.Json;
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetUserTokenResponse
    {
        [JsonProperty("X-Idaas-Rest-Token-Value")]
        public string UserToken { get; set; }
    }
}
