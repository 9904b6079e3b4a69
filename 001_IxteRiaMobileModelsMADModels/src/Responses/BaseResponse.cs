/*
 * Abstract base for most response types here, holding a numeric result code, message code, message
 * and customer-facing message as virtual properties; Id has no JsonProperty, so its key follows
 * the serializer's naming rules rather than a fixed name.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;

    public abstract class BaseResponse
    {
        public string Id { get; set; }

        [JsonProperty("resultCode")]
        public virtual int ResultCode { get; set; }

        [JsonProperty("resultMessageCode")]
        public virtual string ResultMessageCode { get; set; }

        [JsonProperty("resultMessage")]
        public virtual string ResultMessage { get; set; }

        [JsonProperty("friendlyCustomerMessage")]
        public virtual string FriendlyCustomerMessage { get; set; }

    }
}
