/*
 * Models the migration status reply for a business entity: the payload holds one status record
 * naming a stack and a rollout summary. The summary links customer, account and order identifiers
 * to one product. That product carries catalogue, service and state fields plus a list of
 * name/value attribute pairs. These types sit directly in the namespace rather than nested, so the
 * Product used by RolloutSummary resolves to the class here. The bundle hierarchy's Product is
 * reachable only as GetBundleHierarchyResponse.Product.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetBusinessEntityMigrationStatusResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public GetBusinessEntityMigrationStatusPayload Payload { get; set; }
    }
    public class GetBusinessEntityMigrationStatusPayload
    {
        [JsonProperty("businessEntityMigrationStatus")]
        public BusinessEntityMigrationStatus BusinessEntityMigrationStatus { get; set; }
    }
    public class BusinessEntityMigrationStatus
    {
        [JsonProperty("bSSStack")]
        public String BssStack { get; set; }
        [JsonProperty("rolloutSummary")]
        public RolloutSummary RolloutSummary { get; set; }
    }
    public class RolloutSummary
    {
        /// <summary>
        /// ContractId is filled from the contactId key, so renaming either side changes which JSON
        /// field lands here.
        /// </summary>
        [JsonProperty("contactId")]
        public String ContractId { get; set; }
        [JsonProperty("customerId")]
        public String CustomerId { get; set; }
        [JsonProperty("businessOrganizationId")]
        public String BusinessOrganizationId { get; set; }
        [JsonProperty("customer")]
        public String Customer { get; set; }
        [JsonProperty("product")]
        public Product Product { get; set; }
        [JsonProperty("billingAccount")]
        public String BillingAccount { get; set; }
        [JsonProperty("financialAccount")]
        public String FinancialAccount { get; set; }
        [JsonProperty("billingArrangement")]
        public String BillingArrangement { get; set; }
        [JsonProperty("caseType")]
        public String CaseType { get; set; }
        [JsonProperty("order")]
        public String Order { get; set; }
    }
    public class Product
    {
        [JsonProperty("flexibleAttributes")]
        public FlexibleAttributes FlexibleAttributes { get; set; }
        [JsonProperty("assignedProductID")]
        public String AssignedProductId { get; set; }
        [JsonProperty("catalogueID")]
        public String CatalogueId { get; set; }
        [JsonProperty("catalogueCode")]
        public String CatalogueCode { get; set; }
        [JsonProperty("catalogueName")]
        public String CatalogueName { get; set; }
        [JsonProperty("productVersion")]
        public String ProductVersion { get; set; }
        [JsonProperty("serviceID")]
        public String ServiceId { get; set; }
        [JsonProperty("serviceType")]
        public String ServiceType { get; set; }
        [JsonProperty("entityType")]
        public String EntityType { get; set; }
        /// <summary>
        /// Kept as a raw string with no date parsing, so callers convert it themselves.
        /// </summary>
        [JsonProperty("endDate")]
        public String EndDate { get; set; }
        [JsonProperty("state")]
        public String State { get; set; }
        [JsonProperty("status")]
        public String Status { get; set; }
        [JsonProperty("sourceSystem")]
        public String SourceSystem { get; set; }
    }
    public class FlexibleAttributes
    {
        /// <summary>
        /// Flexible data arrives as name/value string pairs; a lookup by Name has to walk this
        /// list, and repeated names are not merged.
        /// </summary>
        [JsonProperty("attributes")]
        public List<Attributes> Attributes { get; set; }
    }
    public class Attributes
    {
        [JsonProperty("name")]
        public String Name { get; set; }
        [JsonProperty("value")]
        public String Value { get; set; }
    }
}
