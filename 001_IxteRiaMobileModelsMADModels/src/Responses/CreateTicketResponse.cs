/*
 * Ticket reply read as payload.createTicket, giving client, external and destination reference
 * strings.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;

    public class CreateTicketResponse : BaseResponse
    {
        /// <summary>
        /// Named PayloadResponse because C# forbids a member sharing a name with the nested Payload
        /// class, which also hides the namespace-level Payload inside this class.
        /// </summary>
        [JsonProperty("payload")]
        public Payload PayloadResponse { get; set; }

        public class Payload
        {
            [JsonProperty("createTicket")]
            public CreateTicket CreateTicket { get; set; }
        }

        public class CreateTicket
        {
            [JsonProperty("clientReference")]
            public string ClientReference { get; set; }

            [JsonProperty("externalReference")]
            public string ExternalReference { get; set; }

            [JsonProperty("destinationReference")]
            public string DestinationReference { get; set; }
        }
    }

}
