/*
 * Assigned-products reply whose payload is a list of AssignedProducts. Each product carries
 * identifiers, names, and state and status strings, plus three lists: included sub-products,
 * attributes and pricing entries. Included sub-products hold their own attribute lists, so
 * attributes sit on two levels and a full scan must walk both. All dates stay unparsed strings,
 * and every helper type is nested, so outside code reaches it through
 * CustomerAssignedProductsResponse.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class CustomerAssignedProductsResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public List<AssignedProducts> Payload { get; set; }

        /// <summary>
        /// All products list
        /// </summary>
        public class AssignedProducts
        {
            /// <summary>
            /// All identifiers are strings, so ids are compared as text, with no numeric parsing or
            /// validation.
            /// </summary>
            [JsonProperty("assignedProductId")]
            public string AssignedProductId { get; set; }

            [JsonProperty("customerName")]
            public string CustomerName { get; set; }

            [JsonProperty("customerId")]
            public string CustomerId { get; set; }

            [JsonProperty("assignedOfferId")]
            public string AssignedOfferId { get; set; }

            [JsonProperty("catalogOfferId")]
            public string CatalogOfferId { get; set; }

            [JsonProperty("catalogProductId")]
            public string CatalogProductId { get; set; }

            [JsonProperty("catalogTopLevelProductId")]
            public string CatalogTopLevelProductId { get; set; }

            /// <summary>
            /// Effective and provisioning dates are kept as raw strings; callers parse them and
            /// must handle null when a key is absent.
            /// </summary>
            [JsonProperty("effectiveSinceDate")]
            public string EffectiveSinceDate { get; set; }

            [JsonProperty("effectiveUntilDate")]
            public string EffectiveUntilDate { get; set; }

            [JsonProperty("initialProvisioningDate")]
            public string InitialProvisioningDate { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("offerName")]
            public string OfferName { get; set; }

            /// <summary>
            /// Untyped, so whatever JSON orderActionReason holds, whether object, array or scalar,
            /// is kept without conversion.
            /// </summary>
            [JsonProperty("orderActionReason")]
            public object OrderActionReason { get; set; }

            [JsonProperty("productCode")]
            public string ProductCode { get; set; }

            /// <summary>
            /// Level, state, status and type are free strings with no enum mapping, so unknown
            /// values pass through unchanged.
            /// </summary>
            [JsonProperty("productLevel")]
            public string ProductLevel { get; set; }

            [JsonProperty("productState")]
            public string ProductState { get; set; }

            [JsonProperty("productStatus")]
            public string ProductStatus { get; set; }

            [JsonProperty("productType")]
            public string ProductType { get; set; }

            [JsonProperty("serviceId")]
            public string ServiceId { get; set; }

            [JsonProperty("subscriptionGroupId")]
            public string SubscriptionGroupId { get; set; }

            [JsonProperty("subscriptionId")]
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Each of these three lists is null, not empty, when its key is missing from the
            /// product, so guard before iterating.
            /// </summary>
            [JsonProperty("includedAssignedProductList")]
            public List<IncludedAssignedProductList> IncludedAssignedProductList { get; set; }

            [JsonProperty("assignedAttributeList")]
            public List<AssignedAttributeList> AssignedAttributeList { get; set; }

            [JsonProperty("assignedPricingList")]
            public List<AssignedPricingList> AssignedPricingList { get; set; }
        }

        /// <summary>
        /// One name-value attribute with its catalog attribute id; although the type name ends in
        /// List, each instance is a single entry.
        /// </summary>
        public class AssignedAttributeList
        {
            [JsonProperty("catalogAttributeId")]
            public string CatalogAttributeId { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("value")]
            public string Value { get; set; }
        }

        /// <summary>
        /// One included sub-product: a reduced product record without pricing, customer or
        /// subscription fields.
        /// </summary>
        public class IncludedAssignedProductList
        {
            [JsonProperty("assignedProductId")]
            public string AssignedProductId { get; set; }

            [JsonProperty("catalogProductId")]
            public string CatalogProductId { get; set; }

            [JsonProperty("effectiveSinceDate")]
            public string EffectiveSinceDate { get; set; }

            [JsonProperty("effectiveUntilDate")]
            public string EffectiveUntilDate { get; set; }

            [JsonProperty("initialProvisioningDate")]
            public string InitialProvisioningDate { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("offerName")]
            public string OfferName { get; set; }

            [JsonProperty("productCode")]
            public string ProductCode { get; set; }

            [JsonProperty("productState")]
            public string ProductState { get; set; }

            [JsonProperty("productStatus")]
            public string ProductStatus { get; set; }

            [JsonProperty("productType")]
            public string ProductType { get; set; }

            /// <summary>
            /// The sub-product's own attributes, separate from the parent product's attribute list.
            /// </summary>
            [JsonProperty("assignedAttributeList")]
            public List<AssignedAttributeList> AssignedAttributeList { get; set; }
        }

        /// <summary>
        /// One pricing entry tied to a billing id and a catalog pricing id, with a name and a
        /// description.
        /// </summary>
        public class AssignedPricingList
        {
            [JsonProperty("assignedPricingReferenceId")]
            public string AssignedPricingReferenceId { get; set; }

            [JsonProperty("billingId")]
            public string BillingId { get; set; }

            [JsonProperty("catalogPricingId")]
            public string CatalogPricingId { get; set; }

            [JsonProperty("pricingName")]
            public string PricingName { get; set; }

            [JsonProperty("description")]
            public string Description { get; set; }
        }
    }

}
