/*
 * Shapes a history reply whose "payload" binds to Payload. It also defines Balance and Loan
 * records. Some of their properties carry explicit JSON keys, and the others rely on name
 * matching.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class HistoryResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public Payload Payload { get; set; }
    }

    public class Balance
    {
        /// <summary>
        /// AccountTypeId has no JsonProperty, so it binds to a key of the same name without regard
        /// to case.
        /// </summary>
        public long AccountTypeId { get; set; }

        [JsonProperty("accountTypeName")]
        public string AccountTypeName { get; set; }

        [JsonProperty("remainingAmount")]
        public string RemainingAmount { get; set; }

        /// <summary>
        /// RemainingAmountRaw is nullable and has no key attribute, so it stays null when no
        /// matching key arrives. That keeps it distinct from RemainingAmount, which is a string.
        /// </summary>
        public long? RemainingAmountRaw { get; set; }
    }

    public class Loan
    {
        [JsonProperty("loanTransactionID")]
        public string LoanTransactionId { get; set; }

        /// <summary>
        /// LoanType and LoanStatus are plain longs bound by name. This class gives no meaning to
        /// their numbers.
        /// </summary>
        public long LoanType { get; set; }

        [JsonProperty("initialLoanAmount")]
        public long InitialLoanAmount { get; set; }

        /// <summary>
        /// DateTimeOffset keeps the offset sent in the JSON instead of converting to local time.
        /// </summary>
        [JsonProperty("loanTransactionDate")]
        public System.DateTimeOffset LoanTransactionDate { get; set; }

        [JsonProperty("loanHandlingFee")]
        public long LoanHandlingFee { get; set; }

        [JsonProperty("repaymentAmount")]
        public long RepaymentAmount { get; set; }

        [JsonProperty("totalRepaymentAmount")]
        public long TotalRepaymentAmount { get; set; }

        public long LoanStatus { get; set; }

        [JsonProperty("paidAmount")]
        public long PaidAmount { get; set; }

        [JsonProperty("remainingAmount")]
        public long RemainingAmount { get; set; }

        /// <summary>
        /// Declared as object, so it receives whatever the JSON holds: a primitive for a number or
        /// string, or a JSON.NET token for an object or array.
        /// </summary>
        [JsonProperty("accountId")]
        public object AccountId { get; set; }

        [JsonProperty("nameOfPurchase")]
        public string NameOfPurchase { get; set; }

        [JsonProperty("displayName")]
        public string DisplayName { get; set; }
    }
}
