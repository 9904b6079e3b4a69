/*
 * Describes the eligible bundles reply for Json.NET as a list of BundleType nodes. Each node
 * carries display text, icon links, grid position and a list of Bundle offers.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetEligibleBundlesResponse : BaseResponse
    {
        /// <summary>
        /// Here the payload is the list itself, not an object wrapping one, so the JSON "payload"
        /// value must be an array.
        /// </summary>
        [JsonProperty("payload")]
        public List<BundleType> Payload { get; set; }

        public class BundleType
        {
            [JsonProperty("description")]
            public string Description { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("moreInfotext")]
            public string MoreInfoText { get; set; }

            [JsonProperty("iconURLs")]
            public List<string> IconUrls { get; set; }

            [JsonProperty("topToBottomLevel")]
            public int TopToBottomLevel { get; set; }

            [JsonProperty("leftToRightOrder")]
            public int LeftToRightOrder { get; set; }

            [JsonProperty("hasProducts")]
            public bool HasProducts { get; set; }

            [JsonProperty("numberOfBundlesRecursive")]
            public int NumberOfBundlesRecursive { get; set; }

            /// <summary>
            /// Object-typed, so child nodes sent under "nodeChildren" stay raw JTokens and are not
            /// turned into BundleType instances.
            /// </summary>
            [JsonProperty("nodeChildren")]
            public object NodeChildren { get; set; }

            /// <summary>
            /// With no JsonProperty, Json.NET binds this by its own name, matched
            /// case-insensitively, so it fills only if the JSON has a "bundleTypes" key; otherwise
            /// it stays null. The same applies to Bundles below.
            /// </summary>
            public List<BundleType> BundleTypes { get; set; }

            public List<Bundle> Bundles { get; set; }
        }

        public class Bundle
        {
            [JsonProperty("productName")]
            public string ProductName { get; set; }

            [JsonProperty("huaweiRef")]
            public string HuaweiRef { get; set; }

            [JsonProperty("type")]
            public string Type { get; set; }

            [JsonProperty("rank")]
            public int Rank { get; set; }

            /// <summary>
            /// Price is a double for arithmetic, and PriceFormatted carries the display text
            /// separately.
            /// </summary>
            [JsonProperty("price")]
            public double Price { get; set; }

            [JsonProperty("priceFormatted")]
            public string PriceFormatted { get; set; }
        }
    }

}
