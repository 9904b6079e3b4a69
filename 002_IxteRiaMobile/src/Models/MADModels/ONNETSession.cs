/*
 * Holds a session token, a number, and its security level in both raw and friendly text.
 */
using System;

namespace IxteRia.Mobile.Models.MADModels
{
    public class ONNETSession
    {
        public string SessionToken { get; set; }
		public string FriendlySecurityLevel { get; set; }
		public string SecurityLevel { get; set; }
        public String MSISDN { get; set; }
    }
}
