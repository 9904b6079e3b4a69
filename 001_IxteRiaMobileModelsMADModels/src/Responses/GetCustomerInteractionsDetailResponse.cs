/*
 * Describes the JSON reply of a customer interactions lookup for Json.NET. The response wraps a
 * payload, the payload holds a list of CustomerInteraction records, and each record binds key by
 * key through its JsonProperty attributes. Three timestamps are typed as DateTime and two fields
 * as object, so these members decide how strict the read is about its input.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetCustomerInteractionsDetailResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public CustomerInteractionPayload Payload { get; set; }

        public class CustomerInteractionPayload
        {
            /// <summary>
            /// A missing or null key leaves this list null, and an empty JSON array gives an empty
            /// list.
            /// </summary>
            [JsonProperty("customerInteractions")]
            public List<CustomerInteraction> CustomerInteractions { get; set; }
        }

        public class CustomerInteraction
        {
            [JsonProperty("bar")]
            public string Bar { get; set; }

            [JsonProperty("accountID")]
            public string AccountID { get; set; }

            [JsonProperty("apId")]
            public string ApId { get; set; }

            [JsonProperty("catalogueId")]
            public string CatalogueId { get; set; }

            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("versionId")]
            public string VersionId { get; set; }

            [JsonProperty("serviceId")]
            public string ServiceId { get; set; }

            [JsonProperty("serviceType")]
            public string ServiceType { get; set; }

            [JsonProperty("entityType")]
            public string EntityType { get; set; }

            [JsonProperty("subType")]
            public string SubType { get; set; }

            /// <summary>
            /// A non-nullable DateTime: a missing key leaves DateTime's default value, while a JSON
            /// null or text that Json.NET cannot read as a date makes deserialization throw.
            /// </summary>
            [JsonProperty("endDate")]
            public DateTime EndDate { get; set; }

            [JsonProperty("state")]
            public string State { get; set; }

            [JsonProperty("status")]
            public string Status { get; set; }

            /// <summary>
            /// Object-typed, so nested attributes arrive as a JObject or JArray that callers have
            /// to walk themselves.
            /// </summary>
            [JsonProperty("flexibleAttributes")]
            public object FlexibleAttributes { get; set; }

            [JsonProperty("direction")]
            public string Direction { get; set; }

            /// <summary>
            /// Follows the same DateTime rules as EndDate, and nothing here checks that
            /// StartDateTime comes before EndDateTime.
            /// </summary>
            [JsonProperty("startDateTime")]
            public DateTime StartDateTime { get; set; }

            [JsonProperty("endDateTime")]
            public DateTime EndDateTime { get; set; }

            [JsonProperty("type")]
            public string Type { get; set; }

            [JsonProperty("interactionTitle")]
            public string InteractionTitle { get; set; }

            [JsonProperty("interactionSubTitle")]
            public string InteractionSubTitle { get; set; }

            [JsonProperty("notes")]
            public string Notes { get; set; }

            /// <summary>
            /// Unlike the neighbouring text fields this is object, so a string name arrives as a
            /// string but any other JSON shape stays a JToken or a boxed scalar.
            /// </summary>
            [JsonProperty("userName")]
            public object UserName { get; set; }

            [JsonProperty("channel")]
            public string Channel { get; set; }

            [JsonProperty("destinationSystem")]
            public string DestinationSystem { get; set; }

            [JsonProperty("aNumber")]
            public string ANumber { get; set; }
        }
    }

    
}
