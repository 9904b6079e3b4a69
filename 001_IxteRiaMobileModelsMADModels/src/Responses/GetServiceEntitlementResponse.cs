/*
 * Models a service-entitlement reply: payload, then entitlement, which pairs a list of detail
 * records with a summary. The classes sit directly in the namespace rather than nested, so their
 * names are visible to every file in that namespace.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetServiceEntitlementResponse : BaseResponse
    {
        public GetServiceEntitlementPayload payload { get; set; }
    }

    public class GetServiceEntitlementPayload
    {
        public ServiceEntitlement serviceEntitlement { get; set; }
    }

    public class ServiceEntitlement
    {
        public EntitlementDetail entitlementDetail { get; set; }
        public EntitlementSummary entitlementSummary { get; set; }
    }

    public class EntitlementDetail
    {
        public List<EntitlementDetailRecord> entitlementDetailRecord { get; set; }
    }

    public class EntitlementDetailRecord
    {
        public string entitlementType { get; set; }
        public string entitlementStatus { get; set; }
        public string description { get; set; }
    }

    public class EntitlementSummary
    {
        public string EntitlementDescription { get; set; }

        /// <summary>
        /// The attribute binds the JSON key serviceDecription, exactly as spelled, to
        /// ServiceDescription. The other members match by name, ignoring case.
        /// </summary>
        [JsonProperty("serviceDecription")]
        public string ServiceDescription { get; set; }
        public string EntitlementStatus { get; set; }
    }
}
