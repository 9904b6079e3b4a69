/*
 * Standalone reply model, not derived from BaseResponse, holding a numeric result code, a message
 * code, raw and customer-facing messages, and a nested payload with a security level and its
 * friendly wording. With no attribute mappings, JSON keys follow the property names as written.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class ResponseOnNet
    {
        #region Properties
        public int resultCode { get; set; }
        public string resultMessageCode { get; set; }
        public string resultMessage { get; set; }
        public string friendlyCustomerMessage { get; set; }
        /// <summary>
        /// Null until assigned, so check it before reading the security levels.
        /// </summary>
        public ResponseOnNetPayload payload { get; set; }
        #endregion
        #region Constructors
        public ResponseOnNet()
        {
        }
        #endregion
    }
    public class ResponseOnNetPayload
    {
        #region Properties
        public string friendlySecurityLevel { get; set; }
        public string securityLevel { get; set; }
        #endregion
        #region Constructors
        public ResponseOnNetPayload()
        {
        }
        #endregion
    }
}
