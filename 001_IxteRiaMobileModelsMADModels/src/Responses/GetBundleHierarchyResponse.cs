/*
 * Models a bundle hierarchy reply in which the payload is a JSON array of bundles rather than an
 * object. Each bundle has an id and level, a category and its parent category, and a list of
 * products, each with its own list of priced tariffs. Category and CategoryParent share the same
 * fields but are separate types, so one cannot be passed where the other is expected. All types
 * are nested, so this Product does not clash with the namespace-level Product used by the
 * migration status reply.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetBundleHierarchyResponse : BaseResponse
    {
        /// <summary>
        /// Declared as a List, so the JSON payload must be an array; an object in that place makes
        /// deserialization fail.
        /// </summary>
        [JsonProperty("payload")]
        public List<Bundle> Payload { get; set; }

        public class Bundle
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            /// <summary>
            /// An int, so a missing key leaves 0, which reads the same as level 0.
            /// </summary>
            [JsonProperty("level")]
            public int Level { get; set; }

            [JsonProperty("category")]
            public Category Category { get; set; }

            [JsonProperty("categoryParent")]
            public CategoryParent CategoryParent { get; set; }

            [JsonProperty("products")]
            public List<Product> Products { get; set; }
        }

        public class Category
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("description")]
            public string Description { get; set; }

            [JsonProperty("summaryDescription")]
            public string SummaryDescription { get; set; }

            [JsonProperty("image")]
            public string Image { get; set; }

            [JsonProperty("summaryImage")]
            public string SummaryImage { get; set; }

            [JsonProperty("rule")]
            public string Rule { get; set; }

            [JsonProperty("epcReference")]
            public string EpcReference { get; set; }
        }

        public class CategoryParent
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("description")]
            public string Description { get; set; }

            [JsonProperty("summaryDescription")]
            public string SummaryDescription { get; set; }

            [JsonProperty("image")]
            public string Image { get; set; }

            [JsonProperty("summaryImage")]
            public string SummaryImage { get; set; }

            [JsonProperty("rule")]
            public string Rule { get; set; }

            [JsonProperty("epcReference")]
            public string EpcReference { get; set; }
        }

        public class Product
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("productName")]
            public string ProductName { get; set; }

            [JsonProperty("summaryDescription")]
            public string SummaryDescription { get; set; }

            [JsonProperty("huaweiReference")]
            public string HuaweiReference { get; set; }

            [JsonProperty("fuType")]
            public string FuType { get; set; }

            [JsonProperty("productTariffs")]
            public List<ProductTariff> ProductTariffs { get; set; }
        }

        public class ProductTariff
        {
            /// <summary>
            /// Ids here are strings, unlike the int ids on Product and Category, so comparing
            /// ProductId with Product.Id needs a conversion.
            /// </summary>
            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("productId")]
            public string ProductId { get; set; }

            [JsonProperty("tariffTypeID")]
            public string TariffTypeId { get; set; }

            /// <summary>
            /// Stored as a double, so sums of prices can carry binary rounding.
            /// </summary>
            [JsonProperty("price")]
            public double Price { get; set; }
        }
    }
}
