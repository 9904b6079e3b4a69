/*
 * Holds the mobile fault logging reply with its own result fields. The payload class is empty, so
 * only the result code and messages hold data.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
	public class LogMobileFaultResponse 
	{
        public int resultCode { get; set; }
        public string resultMessageCode { get; set; }
        public string resultMessage { get; set; }
        public string friendlyCustomerMessage { get; set; }
        public LogMobileFaultResponsePayload payload { get; set; }
    }

    public class LogMobileFaultResponsePayload
    {
    }
}
