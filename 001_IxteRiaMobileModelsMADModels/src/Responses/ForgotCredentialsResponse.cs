/*
 * Forgot-credentials reply whose payload lists email address strings under the all-lowercase
 * emailaddresses key.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;

    public class ForgotCredentialsResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public EmailAddresses Payload { get; set; }
    }

    public class EmailAddresses
    {
        [JsonProperty("emailaddresses")]
        public string[] Addresses { get; set; }
    }

}
