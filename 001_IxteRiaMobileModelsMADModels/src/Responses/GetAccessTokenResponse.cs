/*
 * Token reply binding the X-Idaas-Rest-Token-Value key; it is not a BaseResponse.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses {
    using Newtonsoft.Json;
    
    
    public class GetAccessTokenResponse {
        
        [JsonProperty("X-Idaas-Rest-Token-Value")]
        public string AccessToken { get; set; }
        
    }
}
