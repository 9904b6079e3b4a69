/*
 * Describes a free resources reply for Json.NET as an array of payload entries. Each entry has
 * info and service text and one SubscriberFreeResource holding bill-cycle bounds and amounts.
 * Every leaf value is a string.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
   public class GetFreeResourcesResponse: BaseResponse
    {
        /// <summary>
        /// The payload is a JSON array, so one response can carry several resource entries, and a
        /// missing key leaves it null.
        /// </summary>
        [JsonProperty("payload")]
        public GetFreeResourcesResponsePayload[] Payload { get; set; }

        public class GetFreeResourcesResponsePayload
        {
            [JsonProperty("info")]
            public string Info { get; set; }

            [JsonProperty("service")]
            public string Service { get; set; }

            [JsonProperty("subscriberFreeResource")] 
            public SubscriberFreeResource SubscriberFreeResource { get; set; }
        }

        public class SubscriberFreeResource
        {
            [JsonProperty("endBillCycle")]
            public string EndBillCycle { get; set; }

            [JsonProperty("measure")]
            public string Measure { get; set; }

            /// <summary>
            /// A service value appears both on the entry and inside its resource, and nothing here
            /// requires the two to match.
            /// </summary>
            [JsonProperty("service")]
            public string Service { get; set; }

            [JsonProperty("startBillCycle")]
            public string StartBillCycle { get; set; }

            /// <summary>
            /// Amounts are strings, and the ...AndMeasure variants hold ready-joined text, so only
            /// the plain fields are meant for parsing into numbers.
            /// </summary>
            [JsonProperty("totalAmount")]
            public string TotalAmount { get; set; }

            [JsonProperty("totalAmountAndMeasure")]
            public string TotalAmountAndMeasure { get; set; }

            [JsonProperty("type")]
            public string Type { get; set; }

            [JsonProperty("typeName")]
            public string TypeName { get; set; }

            [JsonProperty("usedAmount")]
            public string UsedAmount { get; set; }

            [JsonProperty("usedAmountAndMeasure")]
            public string UsedAmountAndMeasure { get; set; }
        }
    }
}
