/*
 * Outstanding-balance reply whose payload is one AccountBalance with balances, past-due and
 * obligation amounts, invoice arrays and several untyped status fields.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;

    public class GetAccountOutstandingBalanceResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public AccountBalance Payload{ get; set; }
    }

    public class AccountBalance 
    {
       [JsonProperty("accountID")]
       public string AccountID { get; set; }

       [JsonProperty("serviceNumber")]
       public string ServiceNumber { get; set; }

       /// <summary>
       /// Amounts are read as doubles; a missing key leaves 0.
       /// </summary>
       [JsonProperty("customerAccountBalance")]
       public double CustomerAccountBalance { get; set; }

       [JsonProperty("invoicePaymentCode")]
       public string InvoicePaymentCode { get; set; }

       [JsonProperty("customerType")]
       public string CustomerType { get; set; }

       [JsonProperty("customerSubType")]
       public string CustomerSubType { get; set; }

       [JsonProperty("invoicePastDueAmount")]
       public double InvoicePastDueAmount { get; set; }

       /// <summary>
       /// Property names differ from the keys: invoiceTotalDue binds to DueInvoices and
       /// invoicePayment binds to PaymentsInvoices, and either array is null when its key is
       /// absent.
       /// </summary>
       [JsonProperty("invoiceTotalDue")]
       public InvoiceTotalDue [] DueInvoices { get; set; }

       [JsonProperty("invoicePayment")]
       public InvoicePayment[] PaymentsInvoices { get; set; }

       [JsonProperty("suspensionFlag")]
       public string SuspensionFlag { get; set; }

       [JsonProperty("totalObligation")]
       public double TotalObligation { get; set; }

       /// <summary>
       /// Kept as a raw string; nothing here parses the server date.
       /// </summary>
       [JsonProperty("reportServerDate")]
       public string ReportServerDate { get; set; }

       [JsonProperty("billAmount")]
       public double BillAmount { get; set; }

       /// <summary>
       /// These four fields are typed as object, so any JSON shape, including null, is accepted and
       /// left for the caller to interpret.
       /// </summary>
       [JsonProperty("debitOrderDate")]
       public object DebitOrderDate { get; set; }

       [JsonProperty("customerCreditLimit")]
       public object CustomerCreditLimit { get; set; }

       [JsonProperty("collectionStatus")]
       public object CollectionStatus { get; set; }

       [JsonProperty("collectionIndicator")]
       public object CollectionIndicator { get; set; }
    }
}
