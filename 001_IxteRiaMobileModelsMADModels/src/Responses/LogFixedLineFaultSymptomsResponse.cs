/*
 * Maps the fixed-line symptom reply. It holds an array of symptom strings and one potential fault
 * with a directory number, a part number and a line test flag.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class LogFixedLineFaultSymptomsResponse : BaseResponse
    {
        public LogFixedLineFaultSymptomsResponsePayload payload { get; set; }
    }

    public class LogFixedLineFaultSymptomsResponsePayload
    {
        public string[] symptoms { get; set; }
        public Potentialfault potentialFault { get; set; }
    }

    public class Potentialfault
    {
        public string directoryNumber { get; set; }
        /// <summary>
        /// lineTestable is a string rather than a bool, so callers compare text.
        /// </summary>
        public string lineTestable { get; set; }
        public string partNumber { get; set; }
    }

}
