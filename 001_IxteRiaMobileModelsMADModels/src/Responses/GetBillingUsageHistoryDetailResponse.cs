/*
 * Models the detailed usage-history reply: the payload wraps one detail record with account
 * numbers, a date window and a list of usage rows. Each row carries its service, charge kind,
 * amount, cost and timestamp. Newtonsoft fills the nested types by following the payload,
 * billingUsageHistoryDetail and usageHistoryDetails keys in turn.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetBillingUsageHistoryDetailResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public BillingUsageResult Payload { get; set; }

        public class BillingUsageResult
        {
            [JsonProperty("billingUsageHistoryDetail")]
            public BillingUsageHistoryDetail BillingUsage { get; set; }
        }

        public class BillingUsageHistoryDetail
        {
            [JsonProperty("accountNumber")]
            public string AccountNumber { get; set; }

            [JsonProperty("baNumber")]
            public string BANumber { get; set; }

            [JsonProperty("usageHistoryDetails")]
            public List<UsageHistoryDetailModel> UsageHistoryDetails { get; set; }

            /// <summary>
            /// Starts as DateTime.MinValue, so an absent key leaves MinValue while an explicit JSON
            /// null sets null, and callers may see either for an unknown date; EndDate below
            /// behaves the same way.
            /// </summary>
            [JsonProperty("startDate")]
            public DateTime? StartDate { get; set; } = DateTime.MinValue;

            [JsonProperty("endDate")]
            public DateTime? EndDate { get; set; } = DateTime.MinValue;
        }

        public class UsageHistoryDetailModel
        {
            [JsonProperty("serviceId")]
            public string ServiceId { get; set; }

            [JsonProperty("productType")]
            public string ProductType { get; set; }

            [JsonProperty("dn")]
            public string Dn { get; set; }

            [JsonProperty("offer")]
            public string Offer { get; set; }

            [JsonProperty("usageType")]
            public string UsageType { get; set; }

            [JsonProperty("cfsType")]
            public string CfsType { get; set; }

            [JsonProperty("chargeType")]
            public string ChargeType { get; set; }

            [JsonProperty("usageAmount")]
            public int UsageAmount { get; set; }

            [JsonProperty("cost")]
            public double Cost { get; set; }

            /// <summary>
            /// Non-nullable, unlike the window dates: a missing key gives DateTime.MinValue and a
            /// JSON null throws.
            /// </summary>
            [JsonProperty("dateTime")]
            public DateTime UsageDateTime { get; set; }
        }
    }
}
