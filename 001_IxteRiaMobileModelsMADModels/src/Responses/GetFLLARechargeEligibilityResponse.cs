/*
 * Describes the recharge eligibility reply for Json.NET. The payload holds one
 * RechargeEligibility, which has a flag, a category and an array of TypeBundle groups. Each group
 * lists Bundle offers with prices and validity dates.
 */
using Newtonsoft.Json;
using System;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetFLLARechargeEligibilityResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public GetFLLARechargeEligibilityPayload Payload { get; set; }

        public class GetFLLARechargeEligibilityPayload
        {
            [JsonProperty("rechargeEligibility")]
            public RechargeEligibility RechargeEligibility { get; set; }
        }

        public class RechargeEligibility
        {
            /// <summary>
            /// A non-nullable bool: a missing key reads as false, the same as an explicit "not
            /// eligible".
            /// </summary>
            [JsonProperty("eligibleForRecharge")]
            public bool EligibleForRecharge { get; set; }

            [JsonProperty("category")]
            public string Category { get; set; }

            [JsonProperty("bundles")]
            public TypeBundle[] Bundles { get; set; }
        }

        public class TypeBundle
        {
            [JsonProperty("bundleType")]
            public string BundleType { get; set; }

            /// <summary>
            /// Binds the JSON key "bundle" (singular) to the plural property Bundles.
            /// </summary>
            [JsonProperty("bundle")]
            public Bundle[] Bundles { get; set; }
        }

        /// <summary>
        /// This nested Bundle is a different type from the Bundle nested in
        /// GetEligibleBundlesResponse, because each is scoped by its outer class.
        /// </summary>
        public class Bundle
        {
            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("description")]
            public string Description { get; set; }

            [JsonProperty("volume")]
            public string Volume { get; set; }

            /// <summary>
            /// An integer count of cents, so 1999 means 19.99 in the main currency unit once
            /// divided by 100.
            /// </summary>
            [JsonProperty("priceInCents")]
            public int PriceInCents { get; set; }

            /// <summary>
            /// This date and ValidityEndDate below follow DateTime rules: a missing key gives the
            /// default value, and null or unreadable text fails the read.
            /// </summary>
            [JsonProperty("validityStartDate")]
            public DateTime ValidityStartDate { get; set; }

            [JsonProperty("validityEndDate")]
            public DateTime ValidityEndDate { get; set; }
        }
    }

    
}
