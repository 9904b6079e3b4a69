/*
 * Maps the dispute symptom reply. It has its own result fields plus a payload whose symptoms
 * object holds a single string array, Dispute.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class LogMobileDisputeSymptomsResponse 
    {
        public int resultCode { get; set; }
        public string resultMessageCode { get; set; }
        public string resultMessage { get; set; }
        public string friendlyCustomerMessage { get; set; }
        public LogMobileDisputeSymptomsResponsePayload payload { get; set; }
    }

    public class LogMobileDisputeSymptomsResponsePayload
    {
        public LogMobileDisputeSymptomsResponseSymptoms symptoms { get; set; }
    }

    public class LogMobileDisputeSymptomsResponseSymptoms
    {
        /// <summary>
        /// Dispute is capitalized but still binds a lowercase "dispute" key, since names match
        /// without regard to case.
        /// </summary>
        public string[] Dispute { get; set; }
    }

}
