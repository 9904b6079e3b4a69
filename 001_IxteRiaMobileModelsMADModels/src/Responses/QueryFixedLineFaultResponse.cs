/*
 * Maps a fixed-line fault query reply. It has result fields, then a payload with the directory
 * number, a fault reference and a status. The status is made of a value and an array of progress
 * lines.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class QueryFixedLineFaultResponse
    {
        public string friendlyCustomerMessage { get; set; }
        public string resultMessage { get; set; }
        /// <summary>
        /// resultCode is a string here, unlike the int in sibling replies, so comparisons use text
        /// rather than numbers.
        /// </summary>
        public string resultCode { get; set; }
        public string resultMessageCode { get; set; }
        public QueryFixedLineFaultResponsePayload payload { get; set; }
    }

    public class QueryFixedLineFaultResponsePayload
    {
        public string dirNumber { get; set; }
        public Faultstatus faultstatus { get; set; }
        public string faultRef { get; set; }
    }

    public class Faultstatus
    {
        public Progressline[] progressLines { get; set; }
        public string statusValue { get; set; }
    }

    public class Progressline
    {
        public string comment { get; set; }
        /// <summary>
        /// The progress line date stays a string and is not parsed.
        /// </summary>
        public string date { get; set; }
    }

}
