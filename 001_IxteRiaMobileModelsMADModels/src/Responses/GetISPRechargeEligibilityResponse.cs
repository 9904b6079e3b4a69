/*
 * Maps the JSON body of a recharge-eligibility reply onto nested objects for Newtonsoft.Json.
 * Payload holds one RechargeEligibility, which holds an array of TypeBundle groups, and each group
 * holds an array of Bundle offers. The types carry data only, and the serializer fills them by the
 * key named in each attribute.
 */
using System;
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetISPRechargeEligibilityResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public GetISPRechargeEligibilityPayload Payload { get; set; }

        public class GetISPRechargeEligibilityPayload
        {
            [JsonProperty("rechargeEligibility")]
            public RechargeEligibility RechargeEligibility { get; set; }
        }

        public class RechargeEligibility
        {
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

            [JsonProperty("bundle")]
            public Bundle[] Bundles { get; set; }
        }

        public class Bundle
        {
            [JsonProperty("code")]
            public string Code { get; set; }

            [JsonProperty("description")]
            public string Description { get; set; }

            [JsonProperty("volume")]
            public string Volume { get; set; }

            [JsonProperty("priceInCents")]
            public double PriceInCents { get; set; }

            /// <summary>
            /// DateTime is not nullable, so an absent date stays at DateTime.MinValue and a null
            /// date throws during deserialization.
            /// </summary>
            [JsonProperty("validityStartDate")]
            public DateTime ValidityStartDate { get; set; }

            [JsonProperty("validityEndDate")]
            public DateTime ValidityEndDate { get; set; }
        }
    }
}
