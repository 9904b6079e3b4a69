/*
 * Carries a security level in raw and friendly form, with a result message and a result code
 * stored as a double.
 */
namespace IxteRia.Mobile.Models.MADModels
{
    public class MSISDNSecurityLevel
    {
		public string FriendlySecurityLevel { get; set; }
        public string SecurityLevel { get; set; }
		public string ResultMessage { get; set; }
		public double ResultCode{ get; set; }
    }
}
