using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    /// <summary>
    /// Data usage of an internet service: its accesses, each with the quotas (bundles) on it.
    /// </summary>
    public class PrirodexInternetServiceUsageResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public PrirodexInternetServiceUsagePayload Payload { get; set; }

        public class PrirodexInternetServiceUsagePayload
        {
            [JsonProperty("access")]
            public List<Access> Access { get; set; }
        }

        public class Access
        {
            [JsonProperty("quota")]
            public List<Quota> Quota { get; set; }
        }

        /// <summary>
        /// Amounts are in bytes. Only an "active" quota with in-bundle data counts toward the
        /// totals; a top-up's expiry applies while some top-up remains.
        /// </summary>
        public class Quota
        {
            [JsonProperty("serviceDescription")]
            public string ServiceDescription { get; set; }

            [JsonProperty("serviceStatus")]
            public string ServiceStatus { get; set; }

            /// <summary>
            /// "UNCAPPED" for an uncapped service, in any case.
            /// </summary>
            [JsonProperty("serviceCategory")]
            public string ServiceCategory { get; set; }

            [JsonProperty("inbundleData")]
            public double InbundleData { get; set; }

            [JsonProperty("inbundleDataUsed")]
            public double InbundleDataUsed { get; set; }

            [JsonProperty("remainingTopUp")]
            public double RemainingTopUp { get; set; }

            [JsonProperty("quotaExpiryDate")]
            public DateTime? QuotaExpiryDate { get; set; }

            [JsonProperty("topUpExpiry")]
            public DateTime? TopUpExpiry { get; set; }
        }
    }
}
