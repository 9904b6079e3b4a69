/*
 * Holds two small invoice records, a total due and a payment, each an amount with a date; the
 * plain DateTime fields give DateTime.MinValue when the key is absent.
 */
using Newtonsoft.Json;
using System;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class InvoiceTotalDue
    {
        [JsonProperty("amount")]
        public double amount { get; set; }

        [JsonProperty("date")]
        public DateTime date { get; set; }
    }

    public class InvoicePayment
    {
        [JsonProperty("amount")]
        public double Amount { get; set; }

        [JsonProperty("dueDate")]
        public DateTime DueDate { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
