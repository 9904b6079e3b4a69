/*
 * Describes a fixed-voice free resources reply for Json.NET. The payload holds one
 * FreeResourceDetail, which has two lists. The first lists quota groups of name/value pairs under
 * a performance indicator, and the second lists per-line free-minute records.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetFixedVoiceFreeResourcesResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public FixedVoiceFreeResourcesPayload Payload { get; set; }

        public class FixedVoiceFreeResourcesPayload
        {
            [JsonProperty("freeResourceDetail")]
            public FreeResourceDetail FreeResourceDetail { get; set; }
        }

        public class FreeResourceDetail
        {
            /// <summary>
            /// A missing key leaves this list null, so check both lists before iterating.
            /// </summary>
            [JsonProperty("quotasDetail")]
            public List<QuotasDetail> QuotasDetail { get; set; }

            [JsonProperty("freeMinutesDetail")]
            public List<FreeMinuteDetail> FreeMinutesDetail { get; set; }
        }

        public class QuotasDetail
        {
            [JsonProperty("performanceIndicator")]
            public string PerformanceIndicator { get; set; }

            [JsonProperty("quotaDetails")]
            public List<QuotaDetail> QuotaDetails { get; set; }
        }

        public class QuotaDetail
        {
            [JsonProperty("name")]
            public string Name { get; set; }

            /// <summary>
            /// Values stay text whatever their meaning, so a numeric quota must be parsed by the
            /// reader.
            /// </summary>
            [JsonProperty("value")]
            public string Value { get; set; }
        }

        public class FreeMinuteDetail
        {
            [JsonProperty("dn")]
            public string Dn { get; set; }

            [JsonProperty("createdDate")]
            public string CreatedDate { get; set; }

            [JsonProperty("lastDateFreeMinutesCalculated")]
            public string LastDateFreeMinutesCalculated { get; set; }

            /// <summary>
            /// Allowed and used totals are doubles. For example, 300 allowed and 120 used bind as
            /// 300.0 and 120.0, and any remainder is left for callers to compute.
            /// </summary>
            [JsonProperty("allowedTotal")]
            public double AllowedTotal { get; set; }

            [JsonProperty("usedTotal")]
            public double UsedTotal { get; set; }

            [JsonProperty("uom")]
            public string Uom { get; set; }

            [JsonProperty("pricePlan")]
            public string PricePlan { get; set; }

            [JsonProperty("featureCode")]
            public string FeatureCode { get; set; }

            [JsonProperty("pricePlanDescription")]
            public string PricePlanDescription { get; set; }

            [JsonProperty("previousMonth")]
            public string PreviousMonth { get; set; }

            /// <summary>
            /// Kept as a string even though the allowed and used totals are numeric, so comparing
            /// them needs a parse first.
            /// </summary>
            [JsonProperty("limitTotal")]
            public string LimitTotal { get; set; }
        }
    }
    
}
