/*
 * Models the product-configuration reply. The payload key fills a list of Payload records, each
 * describing one assigned product with customer, offer, catalogue, state and subscription ids,
 * plus three child lists. Included products reuse the same attribute type as the top level, so
 * attributes read the same at both depths. The class also declares a result code, a message code,
 * a message and a friendly message, each bound to its own JSON key. Everything is plain data
 * filled by Newtonsoft.Json.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetProductConfigurationResponse : BaseResponse
    {
        /// <summary>
        /// One name/value attribute tied to its catalogue attribute id. Despite the List suffix it
        /// is a single element, and it is shared by Payload and IncludedAssignedProductList.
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
        /// One product included under a Payload. It repeats a subset of the Payload fields and
        /// carries its own attribute list, but has no pricing list.
        /// </summary>
        public class IncludedAssignedProductList
        {
            [JsonProperty("assignedProductId")]
            public string AssignedProductId { get; set; }

            [JsonProperty("catalogProductId")]
            public string CatalogProductId { get; set; }

            /// <summary>
            /// Dates arrive and stay as strings, so no format is checked on read and callers must
            /// parse them themselves.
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

            [JsonProperty("productCode")]
            public string ProductCode { get; set; }

            [JsonProperty("productState")]
            public string ProductState { get; set; }

            [JsonProperty("productStatus")]
            public string ProductStatus { get; set; }

            [JsonProperty("productType")]
            public string ProductType { get; set; }

            [JsonProperty("assignedAttributeList")]
            public List<AssignedAttributeList> AssignedAttributeList { get; set; }
        }

        /// <summary>
        /// One pricing entry that links a billing id and a catalogue pricing id to a name and a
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

        /// <summary>
        /// One top-level assigned product; the reply can hold zero or many of these.
        /// </summary>
        public class Payload
        {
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
            /// Typed as object, so any JSON shape is accepted: Newtonsoft.Json leaves objects and
            /// arrays as JSON tokens and primitives as CLR values.
            /// </summary>
            [JsonProperty("orderActionReason")]
            public object OrderActionReason { get; set; }

            [JsonProperty("productCode")]
            public string ProductCode { get; set; }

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
            /// Each child list stays null when its key is missing, so check for null before
            /// iterating.
            /// </summary>
            [JsonProperty("includedAssignedProductList")]
            public List<IncludedAssignedProductList> IncludedAssignedProductList { get; set; }

            [JsonProperty("assignedAttributeList")]
            public List<AssignedAttributeList> AssignedAttributeList { get; set; }

            [JsonProperty("assignedPricingList")]
            public List<AssignedPricingList> AssignedPricingList { get; set; }
        }

        /// <summary>
        /// ResultCode is a non-nullable int, so an absent resultCode reads as 0.
        /// </summary>
        [JsonProperty("resultCode")]
        public int ResultCode { get; set; }

        [JsonProperty("resultMessageCode")]
        public string ResultMessageCode { get; set; }

        [JsonProperty("resultMessage")]
        public string ResultMessage { get; set; }

        [JsonProperty("friendlyCustomerMessage")]
        public string FriendlyCustomerMessage { get; set; }

        /// <summary>
        /// The property name is lower-case, but the attribute binds it to the payload key. It is a
        /// list, so a single JSON object under payload fails to deserialize.
        /// </summary>
        [JsonProperty("payload")]
        public List<Payload> payload { get; set; }
    }
}
