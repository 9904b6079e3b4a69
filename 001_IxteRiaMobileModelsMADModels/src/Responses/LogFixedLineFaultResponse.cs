/*
 * Holds the fixed-line fault logging reply with its own result fields. Its payload class has no
 * members, so only the result code and messages carry data.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
	public class LogFixedLineFaultResponse 
	{
        public int resultCode { get; set; }
        public string resultMessageCode { get; set; }
        public string resultMessage { get; set; }
        public string friendlyCustomerMessage { get; set; }
        public LogFixedLineFaultResponsePayload payload { get; set; }
    }

    public class LogFixedLineFaultResponsePayload
    {
    }
}
