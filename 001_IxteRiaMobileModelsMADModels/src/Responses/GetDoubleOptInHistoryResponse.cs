/*
 * Describes a double opt-in history reply for Json.NET. The payload wraps an array of
 * OptInHistoryItem records, and each record binds its fields through JsonProperty. Timestamps stay
 * strings, while amount, content id and frequency are numeric, so a null in those numeric keys
 * fails deserialization.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetDoubleOptInHistoryResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public DoubleOptInHistoryResponse Payload { get; set; }

        public class DoubleOptInHistoryResponse
        {
            /// <summary>
            /// The history items are read from the JSON key "type", so this property named Type
            /// holds the array of records, not a type label.
            /// </summary>
            [JsonProperty("type")]
            public OptInHistoryItem[] Type { get; set; }
        }

        public class OptInHistoryItem
        {
            [JsonProperty("partnerId")]
            public string PartnerId { get; set; }

            [JsonProperty("partnerMSISDN")]
            public string PartnerMSISDN { get; set; }

            [JsonProperty("partnerName")]
            public string PartnerName { get; set; }

            [JsonProperty("partnerDescription")]
            public string PartnerDescription { get; set; }

            [JsonProperty("subscriberMSISDN")]
            public string SubscriberMSISDN { get; set; }

            /// <summary>
            /// Held as a double, so a JSON value of 250 binds as 250.0 and fractional values are
            /// kept rather than rejected.
            /// </summary>
            [JsonProperty("amountInCents")]
            public double AmountInCents { get; set; }

            [JsonProperty("contentID")]
            public double ContentID { get; set; }

            [JsonProperty("contentType")]
            public string ContentType { get; set; }

            [JsonProperty("contentDescription")]
            public string ContentDescription { get; set; }

            [JsonProperty("contentFrequency")]
            public string ContentFrequency { get; set; }

            /// <summary>
            /// The property name drops "Time" from the JSON key "expiryDateTime". The value stays a
            /// string, so no date parsing happens; the three opt-in timestamps below are handled
            /// the same way.
            /// </summary>
            [JsonProperty("expiryDateTime")]
            public string ExpiryDate { get; set; }

            [JsonProperty("bearerType")]
            public string BearerType { get; set; }

            /// <summary>
            /// A non-nullable int: a missing key gives 0, which callers cannot tell apart from an
            /// explicit 0.
            /// </summary>
            [JsonProperty("recurringContentFrequency")]
            public int RecurringContentFrequency { get; set; }

            [JsonProperty("transactionID")]
            public string TransactionId { get; set; }

            [JsonProperty("tokenId")]
            public string TokenId { get; set; }

            [JsonProperty("subscriberResponse")]
            public string SubscriberResponse { get; set; }

            [JsonProperty("optInRequestDateTime")]
            public string OptInRequestDate { get; set; }

            [JsonProperty("optInResponseDateTime")]
            public string OptInResponseDate { get; set; }

            [JsonProperty("optOutDateTime")]
            public string OptOutDate { get; set; }

            [JsonProperty("status")]
            public string Status { get; set; }
        }
    }

    
}
