/*
 * Maps a transferable resources reply. The payload holds resource balances, product denomination
 * lists, and remaining monthly and daily limits. Every amount in it is a string, so arithmetic
 * needs parsing first.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class QueryTransferableResourcesResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public payload Payload { get; set; }


        /// <summary>
        /// The nested classes use lowercase names that also serve as property names, so inside
        /// payload the property resourceList has the type resourceList.
        /// </summary>
        public class payload
        {
            [JsonProperty("resourceList")]
            public List<resourceList> resourceList { get; set; }

            /// <summary>
            /// demoninationList and demoninations are two keys bound to the same element type, so
            /// either shape of reply fills a list. Whichever key is missing stays null.
            /// </summary>
            [JsonProperty("demoninationList")]
            public List<demoninationList> demoninationList { get; set; }

            [JsonProperty("demoninations")]
            public List<demoninationList> demoninations { get; set; }

            /// <summary>
            /// Both limits are strings, so "50" must be parsed before it can be compared with a
            /// transfer amount.
            /// </summary>
            [JsonProperty("remainingMonthlyLimit")]
            public string remainingMonthlyLimit { get; set; }

            [JsonProperty("remainingDailyLimit")]
            public string remainingDailyLimit { get; set; }
        }


        public class resourceList
        {
            [JsonProperty("unitsType")]
            public string UnitsType { get; set; }

            [JsonProperty("unitsTypeName")]
            public string UnitsTypeName { get; set; }

            [JsonProperty("unitsLeftAmount")]
            public string UnitsLeftAmount { get; set; }
        }

        /// <summary>
        /// Groups one product's denominations under productName.
        /// </summary>
        public class demoninationList
        {
            [JsonProperty("productName")]
            public string productName { get; set; }

            [JsonProperty("denominations")]
            public List<denominations> denominations { get; set; }
        }

        public class denominations
        {
            [JsonProperty("desc")]
            public string desc { get; set; }

            /// <summary>
            /// amount is a string, unlike a numeric field, so a value such as "10" needs parsing
            /// before any sum.
            /// </summary>
            [JsonProperty("amount")]
            public string amount { get; set; }
        }
    }
}
