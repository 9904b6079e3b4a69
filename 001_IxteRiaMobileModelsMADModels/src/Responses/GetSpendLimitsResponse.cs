/*
 * Describes a spend-limit reply. The "payload" object is read into SpendLimitsDetail, which is a
 * flat set of six amounts and one date.
 */
using System;
using Newtonsoft.Json;
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetSpendLimitsResponse : BaseResponse
    {
        /// <summary>
        /// The property is named SpendLimits but binds to the "payload" key, so renaming the C#
        /// property does not change what it reads.
        /// </summary>
        [JsonProperty("payload")]
        public SpendLimitsDetail SpendLimits { get; set; }
    }

    public class SpendLimitsDetail
    {
        /// <summary>
        /// Amounts are doubles, so both integer and decimal JSON numbers bind. Nothing here
        /// enforces that used plus remaining equals current.
        /// </summary>
        [JsonProperty("permanentSpendLimit")]
        public double PermanentSpendLimit { get; set; }
        [JsonProperty("additionalSpendLimit")]
        public double AdditionalSpendLimit { get; set; }
        [JsonProperty("currentSpendLimit")]
        public double CurrentSpendLimit { get; set; }
        [JsonProperty("usedSpendLimit")]
        public double UsedSpendLimit { get; set; }
        [JsonProperty("remainingSpendLimit")]
        public double RemainingSpendLimit { get; set; }
        [JsonProperty("futureSpendLimit")]
        public double FutureSpendLimit { get; set; }
        /// <summary>
        /// DateTime is not nullable. A missing key leaves DateTime.MinValue, and a JSON null fails
        /// deserialization.
        /// </summary>
        [JsonProperty("futureLimitEffectiveDate")]
        public DateTime FutureLimitEffectiveDate { get; set; }
    }
}
