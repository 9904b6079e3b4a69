/*
 * Holds the mobile dispute logging reply with its own result fields. The payload class has no
 * members, so only the code and messages carry data.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
	public class LogMobileDisputeResponse 
	{
        public int resultCode { get; set; }
        public string resultMessageCode { get; set; }
        public string resultMessage { get; set; }
        public string friendlyCustomerMessage { get; set; }
        public LogMobileDisputeResponsePayload payload { get; set; }
    }

    public class LogMobileDisputeResponsePayload
    {
    }
}
