/*
 * Ticket-interaction reply nested as payload.createTicketInteraction, yielding client, external
 * and destination reference strings.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;

    public class CreateTicketInteractionResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public CreateTicketInteractionPayload Payload { get; set; }
    }

    /// <summary>
    /// This extra wrapper level mirrors the createTicketInteraction key inside payload; a missing
    /// key leaves CreateTicketInteraction null.
    /// </summary>
    public class CreateTicketInteractionPayload
    {
        [JsonProperty("createTicketInteraction")]
        public CreateTicketInteraction CreateTicketInteraction { get; set; }
    }

    public class CreateTicketInteraction
    {
        /// <summary>
        /// The JSON key is "clientReference".
        /// </summary>
        [JsonProperty("clientReference")]
        public string ClientReference { get; set; }

        /// <summary>
        /// Same three reference fields as CreateTicketResponse.CreateTicket, but a separate type,
        /// so the two do not convert into each other.
        /// </summary>
        [JsonProperty("externalReference")]
        public string ExternalReference { get; set; }

        [JsonProperty("destinationReference")]
        public string DestinationReference { get; set; }
    }
}
