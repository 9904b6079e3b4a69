/*
 * Maps the mobile fault symptom reply. The payload's symptoms object groups symptom strings into
 * three categories.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class LogMobileFaultSymptomsResponse
    {
        public int resultCode { get; set; }
        public string resultMessageCode { get; set; }
        public string resultMessage { get; set; }
        public string friendlyCustomerMessage { get; set; }
        public LogMobileFaultSymptomsResponsePayload payload { get; set; }
    }

    public class LogMobileFaultSymptomsResponsePayload
    {
        public LogMobileFaultSymptomsResponseSymptoms symptoms { get; set; }
    }

    public class LogMobileFaultSymptomsResponseSymptoms
    {
        /// <summary>
        /// Calls, Data and Internet are separate arrays, and a category absent from the JSON stays
        /// null rather than empty.
        /// </summary>
        public string[] Calls { get; set; }
        public string[] Data { get; set; }
        public string[] Internet { get; set; }
    }

}
