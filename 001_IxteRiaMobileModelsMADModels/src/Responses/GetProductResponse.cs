/*
 * Models a single-product reply. The payload key fills one Product holding ids, catalogue data,
 * service and entity types, an end date and a state, plus a list of Flexibleattribute name/value
 * entries.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetProductResponse : BaseResponse
    {
        /// <summary>
        /// Each attribute written at the end of a line applies to the property declared on the next
        /// line, so moving or deleting a line changes which key maps to which property.
        /// </summary>
        public class Product
        {
           /// <summary>
           /// Id is a non-nullable long, so a missing key leaves 0. CatalogueName, ProductVersionID
           /// and Offer are typed as object, so they accept any JSON shape.
           /// </summary>
           [JsonProperty("id")]
            public long Id { get; set; }           [JsonProperty("assignedProductID")]
            public string AssignedProductID { get; set; }           [JsonProperty("catalogueID")]
            public string CatalogueID { get; set; }           [JsonProperty("catalogueCode")]
            public string CatalogueCode { get; set; }           [JsonProperty("catalogueName")]
            public object CatalogueName { get; set; }           [JsonProperty("productVersionID")]
            public object ProductVersionID { get; set; }           [JsonProperty("serviceID")]
            public string ServiceID { get; set; }           [JsonProperty("serviceType")]
            public string ServiceType { get; set; }           [JsonProperty("entityType")]
            public string EntityType { get; set; }           [JsonProperty("subEntityType")]
            public string SubEntityType { get; set; }           [JsonProperty("offer")]
            public object Offer { get; set; }           [JsonProperty("endDate")]
            public string EndDate { get; set; }           [JsonProperty("state")]
            public string State { get; set; }           [JsonProperty("status")]
            public string Status { get; set; }           [JsonProperty("sourceSystem")]
            public string SourceSystem { get; set; }           [JsonProperty("domainIndicator")]
            public string DomainIndicator { get; set; }           [JsonProperty("flexibleAttributes")]
            public List<Flexibleattribute> FlexibleAttributes { get; set; }
        }

        public class Flexibleattribute
        {
            /// <summary>
            /// The Value, FriendlyName and Category keys are written capitalised, unlike id and
            /// name. Each entry holds one attribute with its display name and category.
            /// </summary>
            [JsonProperty("id")]
            public long Id { get; set; }           [JsonProperty("name")]
            public string Name { get; set; }           [JsonProperty("Value")]
            public string Value { get; set; }           [JsonProperty("FriendlyName")]
            public string FriendlyName { get; set; }           [JsonProperty("Category")]
            public string Category { get; set; }
        }

        [JsonProperty("payload")]
        public Product Payload { get; set; }
    }
}
