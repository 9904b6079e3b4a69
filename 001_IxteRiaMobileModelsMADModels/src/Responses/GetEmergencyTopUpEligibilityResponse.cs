/*
 * Describes an emergency top-up eligibility reply for Json.NET. It holds result fields on the
 * response itself and a payload with airtime, data and product groups. Each group wraps a list of
 * EligiblePurchase entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
   public class GetEmergencyTopUpEligibilityResponse: BaseResponse
    {
        [JsonProperty("resultCode")]
        public int resultCode { get; set; }

        [JsonProperty("resultMessageCode")]
        public string resultMessageCode { get; set; }

        [JsonProperty("resultMessage")]
        public string resultMessage { get; set; }

        [JsonProperty("friendlyCustomerMessage")]
        public string friendlyCustomerMessage { get; set; }

        /// <summary>
        /// The property name payload equals the nested type name Payload apart from case, which C#
        /// allows because identifiers are case-sensitive.
        /// </summary>
        [JsonProperty("payload")]
        public Payload payload { get; set; }

        public class EligiblePurchase
        {

            /// <summary>
            /// bundleName, bundleSize and period are object-typed, so each arrives as a string, a
            /// boxed number or a JToken depending on the reply.
            /// </summary>
            [JsonProperty("bundleName")]
            public object bundleName { get; set; }

            [JsonProperty("bundleSize")]
            public object bundleSize { get; set; }

            [JsonProperty("period")]
            public object period { get; set; }

            [JsonProperty("amount")]
            public string amount { get; set; }
            /// <summary>
            /// Has no JsonProperty, so Json.NET fills it only from a key matching "bundleTitle"
            /// case-insensitively; otherwise it stays null until a caller assigns it.
            /// </summary>
            public string bundleTitle { get; set; }
        }

        /// <summary>
        /// Airtime, Data and Product have the same single-list shape, but as distinct types one
        /// cannot be assigned to another.
        /// </summary>
        public class Airtime
        {

            [JsonProperty("eligiblePurchase")]
            public IList<EligiblePurchase> eligiblePurchase { get; set; }
        }

        public class Data
        {

            [JsonProperty("eligiblePurchase")]
            public IList<EligiblePurchase> eligiblePurchase { get; set; }
        }

        public class Product
        {

            [JsonProperty("eligiblePurchase")]
            public IList<EligiblePurchase> eligiblePurchase { get; set; }
        }

        public class Payload
        {

            [JsonProperty("airtime")]
            public Airtime airtime { get; set; }

            [JsonProperty("rechargeType")]
            public string rechargeType { get; set; }

            [JsonProperty("msisdn")]
            public string msisdn { get; set; }

            [JsonProperty("data")]
            public Data data { get; set; }

            [JsonProperty("product")]
            public Product product { get; set; }
        }


    }
}
