/*
 * Newtonsoft.Json fills this reply from the associated-services call: BaseResponse supplies the
 * result fields, and "payload" becomes a list of AssociatedServices. Each entry links a service
 * number to its account (AccountNumber, BanNumber) and product, all as plain strings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    /// <summary>
    /// The services (numbers and lines) linked to the signed-in user.
    /// </summary>
    public class GetCustomerAssociatedServicesResponse : BaseResponse
    {
        /// <summary>
        /// Null when "payload" is absent; callers must check before looping.
        /// </summary>
        [JsonProperty("payload")]
        public List<AssociatedServices> Payload { get; set; }

        /// <summary>
        /// One service line; BanNumber and the CRM ids tie it back to an AssociatedAccount entry
        /// with the same values.
        /// </summary>
        public class AssociatedServices
        {
            [JsonProperty("accountNumber")]
            public string AccountNumber { get; set; }

            [JsonProperty("banNumber")]
            public string BanNumber { get; set; }

            [JsonProperty("crmContactId")]
            public string CrmContactId { get; set; }

            [JsonProperty("crmCustomerId")]
            public string CrmCustomerId { get; set; }

            [JsonProperty("financialAccountId")]
            public string FinancialAccountId { get; set; }

            [JsonProperty("friendlyName")]
            public string FriendlyName { get; set; }

            [JsonProperty("friendlyProductEntityRef")]
            public string FriendlyProductEntityRef { get; set; }

            /// <summary>
            /// Indicator text kept unparsed; callers compare the string themselves.
            /// </summary>
            [JsonProperty("madChannelProductInd")]
            public string MadChannelProductInd { get; set; }

            [JsonProperty("planType")]
            public string PlanType { get; set; }

            [JsonProperty("productEntityRef")]
            public string ProductEntityRef { get; set; }

            [JsonProperty("productId")]
            public string ProductId { get; set; }

            [JsonProperty("productName")]
            public string ProductName { get; set; }

            /// <summary>
            /// Raw type indicator text; it is not mapped to AccountType here.
            /// </summary>
            [JsonProperty("productTypeIndicator")]
            public string ProductTypeIndicator { get; set; }

            [JsonProperty("serviceNumber")]
            public string ServiceNumber { get; set; }

            [JsonProperty("source")]
            public string Source { get; set; }
        }
    }
}
