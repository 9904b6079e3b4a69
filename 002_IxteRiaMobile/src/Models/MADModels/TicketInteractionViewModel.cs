/*
 * An internal wrapper that holds one CreateTicket, which carries client, external and destination
 * reference strings.
 */
namespace IxteRia.Mobile.Models.MADModels
{
    class TicketInteractionViewModel
    {
        public CreateTicket createTicket{ get; set; }

        public class CreateTicket
        {
            public string ClientReference { get; set; }

            public string ExternalReference { get; set; }

            public string destinationReference { get; set; }
        }
    }
}
