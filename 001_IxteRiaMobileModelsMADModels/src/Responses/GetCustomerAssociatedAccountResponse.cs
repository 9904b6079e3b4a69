/*
 * Newtonsoft.Json reads the reply to the associated-accounts call into this type: the common
 * result fields come from BaseResponse, and the "payload" array becomes a list of
 * AssociatedAccount items. Each property is matched by its JsonProperty name. Nearly all account
 * fields are kept as the back end's text, with no conversion or checking.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    /// <summary>
    /// The billing accounts linked to the signed-in user.
    /// </summary>
    public class GetCustomerAssociatedAccountResponse : BaseResponse
    {
        /// <summary>
        /// Stays null when the JSON has no "payload" key, so callers check it before enumerating;
        /// an empty array gives an empty list.
        /// </summary>
        [JsonProperty("payload")]
        public List<AssociatedAccount> Payload { get; set; }

        /// <summary>
        /// One billing account, identified by BanNumber; the service-level ServiceNumber is also
        /// carried here.
        /// </summary>
        public class AssociatedAccount
        {
            /// <summary>
            /// A non-nullable long: a missing key leaves 0, while a JSON null makes Newtonsoft
            /// throw while converting.
            /// </summary>
            [JsonProperty("userId")]
            public long UserId { get; set; }

            [JsonProperty("username")]
            public string Username { get; set; }

            [JsonProperty("documentNumber")]
            public string DocumentNumber { get; set; }

            [JsonProperty("customerName")]
            public string CustomerName { get; set; }

            [JsonProperty("customerType")]
            public string CustomerType { get; set; }

            [JsonProperty("customerSubType")]
            public string CustomerSubType { get; set; }

            [JsonProperty("crmFinancialAccountID")]
            public string CrmFinancialAccountID { get; set; }

            [JsonProperty("banNumber")]
            public string BanNumber { get; set; }

            [JsonProperty("banName")]
            public string BanName { get; set; }

            [JsonProperty("banDescription")]
            public string BanDescription { get; set; }

            [JsonProperty("domainIndicator")]
            public string DomainIndicator { get; set; }

            [JsonProperty("friendlyName")]
            public string FriendlyName { get; set; }

            /// <summary>
            /// A missing key leaves false, so an account counts as shown unless the back end says
            /// otherwise.
            /// </summary>
            [JsonProperty("hidden")]
            public bool Hidden { get; set; }

            [JsonProperty("banStatus")]
            public string BanStatus { get; set; }

            [JsonProperty("role")]
            public string Role { get; set; }

            /// <summary>
            /// Kept as text rather than bool, so callers compare the string themselves.
            /// </summary>
            [JsonProperty("customerApprovalRequired")]
            public string CustomerApprovalRequired { get; set; }

            [JsonProperty("crmCustomerId")]
            public string CrmCustomerId { get; set; }

            [JsonProperty("crmContactId")]
            public string CrmContactId { get; set; }

            /// <summary>
            /// Stays a raw string; no date is parsed from it here.
            /// </summary>
            [JsonProperty("fnCrmDateUpdated")]
            public string FnCrmDateUpdated { get; set; }

            [JsonProperty("preferenceId")]
            public string PreferenceId { get; set; }

            [JsonProperty("payType")]
            public string PayType { get; set; }

            [JsonProperty("billedOnCMSS")]
            public string BilledOnCMSS { get; set; }

            [JsonProperty("serviceNumber")]
            public string ServiceNumber { get; set; }
        }
    }
}
