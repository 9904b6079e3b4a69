namespace IxteRia.Mobile.Models.MADModels.Requests
{
    /// <summary>
    /// A fault ticket for a service, raised from the app. The names are the form keys the ticket
    /// service takes; what the constructor does not fill is sent empty.
    /// </summary>
    public class CreateTicketRequest
    {
        public CreateTicketRequest(string serviceId, string mobile, string email, string description)
        {
            affectedentityid = serviceId;
            this.mobile = mobile;
            emailaddress = email;
            this.description = description;
            sender = "PrepaidAPP";
        }

        public string tickettype { get; set; }
        public string ticketsubtype { get; set; }
        public string targetsystem { get; set; }
        public string priority { get; set; }
        public string urgency { get; set; }
        public string severity { get; set; }
        public string escalationindicator { get; set; }
        public string isdirectroutingrequired { get; set; }
        public string bulkfaultindicator { get; set; }
        public string ticketstatus { get; set; }
        public string affectedentityalias { get; set; }
        public string affectedentityid { get; set; }
        public string affectedentitytype { get; set; }
        public string description { get; set; }
        public string symptom { get; set; }
        public string probablerootcause { get; set; }
        public string mobile { get; set; }
        public string contacttype { get; set; }
        public string emailaddress { get; set; }

        /// <summary>
        /// The app's channel name, as in the sender header of the ONNET calls.
        /// </summary>
        public string sender { get; set; }
    }
}
