/*
 * Financial-summary reply read as payload.financialAccount. Its AccountSummaries list holds
 * summaries with an invoice number, balances, payment details and dates. Account-level period and
 * date fields stay strings, while the summary fields mix doubles, strings and parsed DateTime
 * values.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses {
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    
    
    public class GetAccountFinancialSummaryResponse : BaseResponse {
        
        [JsonProperty("payload")]
        public GetAccountFinancialSummaryPayload Payload { get; set; }
    }

    public class GetAccountFinancialSummaryPayload {
        
        [JsonProperty("financialAccount")]
        public FinancialAccount FinancialAccount { get; set; }
    }
    
    public class FinancialAccount {
        
        [JsonProperty("accountNumber")]
        public string AccountNumber { get; set; }
        
        [JsonProperty("serviceId")]
        public string ServiceId { get; set; }
        
        /// <summary>
        /// Period and date values stay unparsed strings, unlike the DateTime fields in
        /// AccountSummary.
        /// </summary>
        [JsonProperty("startPeriod")]
        public string StartPeriod { get; set; }
        
        [JsonProperty("endPeriod")]
        public string EndPeriod { get; set; }
        
        [JsonProperty("startDate")]
        public string StartDate { get; set; }
        
        [JsonProperty("endDate")]
        public string EndDate { get; set; }
        
        [JsonProperty("baNumber")]
        public string BaNumber { get; set; }
        
        [JsonProperty("eftReference")]
        public string EftReference { get; set; }
        
        [JsonProperty("accountSummaries")]
        public List<AccountSummary> AccountSummaries { get; set; }
    }
    
    public class AccountSummary {
        
        [JsonProperty("invoiceNumber")]
        public string InvoiceNumber { get; set; }
        
        /// <summary>
        /// Amounts are read as doubles; a missing key gives 0, which cannot be told apart from a
        /// real zero amount.
        /// </summary>
        [JsonProperty("openingBalanceAmt")]
        public double OpeningBalanceAmt { get; set; }
        
        [JsonProperty("totalOutstandingAmt")]
        public double TotalOutstandingAmt { get; set; }
        
        [JsonProperty("totalPaymentAmt")]
        public double TotalPaymentAmt { get; set; }
        
        [JsonProperty("prevOutstandingBalanceAmt")]
        public double PrevOutstandingBalanceAmt { get; set; }
        
        [JsonProperty("chargeType")]
        public string ChargeType { get; set; }
        
        /// <summary>
        /// Nullable, so a JSON null or a missing paymentDate leaves null.
        /// </summary>
        [JsonProperty("paymentDate")]        
        public DateTime? PaymentDate { get; set; }
        
        [JsonProperty("paymentType")]
        public string PaymentType { get; set; }
        
        /// <summary>
        /// Not nullable: a missing key leaves DateTime.MinValue, and with Json.NET default settings
        /// a JSON null fails deserialization.
        /// </summary>
        [JsonProperty("paymentDueDate")]
        public DateTime PaymentDueDate { get; set; }
        
        [JsonProperty("disputeNumber")]
        public string DisputeNumber { get; set; }
        
        [JsonProperty("coinDistcontinued")]
        public string CoinDiscontinued { get; set; }
        
        [JsonProperty("vatPayment")]
        public string VatPayment { get; set; }
        
        /// <summary>
        /// Discount and credit amounts arrive as strings, unlike the double amounts above, so they
        /// need parsing before arithmetic.
        /// </summary>
        [JsonProperty("discountAmount")]
        public string DiscountAmount { get; set; }
        
        [JsonProperty("creditAmount")]
        public string CreditAmount { get; set; }
        
        /// <summary>
        /// A full DateTime even though it names a month; the day and time are whatever the service
        /// sends, and a missing key gives DateTime.MinValue.
        /// </summary>
        [JsonProperty("billMonth")]
        public DateTime BillMonth { get; set; }
    }
}
