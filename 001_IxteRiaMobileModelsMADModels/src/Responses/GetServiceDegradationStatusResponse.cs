/*
 * Models a service-degradation reply as a chain of namespace-level classes: payload, then status,
 * which pairs a detail array of fault records with a single summary. No attributes are used, so
 * Newtonsoft.Json matches keys to property names, ignoring case.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetServiceDegradationStatusResponse : BaseResponse
    {
        public GetServiceDegradationStatusPayload payload { get; set; }
    }

    public class GetServiceDegradationStatusPayload
    {
        public ServiceDegradationStatus serviceDegradationStatus { get; set; }
    }

    public class ServiceDegradationStatus
    {
        public DegradationDetail degradationDetail { get; set; }
        public DegradationSummary degradationSummary { get; set; }
    }

    public class DegradationDetail
    {
        /// <summary>
        /// The property shares its type's name and holds an array, so its JSON key is
        /// DegradationDetailRecord in any letter case.
        /// </summary>
        public DegradationDetailRecord[] DegradationDetailRecord { get; set; }
    }

    public class DegradationDetailRecord
    {
        public string faultType { get; set; }
        public string faultDescription { get; set; }
        public string faultCode { get; set; }
        public string referenceNumber { get; set; }
        public string additionalInfo { get; set; }
        /// <summary>
        /// The registration date and the repair-time estimates stay as strings, and nothing here
        /// parses them.
        /// </summary>
        public string faultRegistrationDate { get; set; }
        public string estimatedTimeToRepair { get; set; }
    }

    public class DegradationSummary
    {
        public string degradationDescription { get; set; }
        public string maxEstimatedTimeToRepair { get; set; }
        public string keyDescription { get; set; }
        public string degradationStatus { get; set; }
    }
}
