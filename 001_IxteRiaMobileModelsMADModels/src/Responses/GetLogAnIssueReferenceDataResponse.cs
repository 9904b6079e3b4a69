/*
 * Describes the log-an-issue reference-data reply. The payload key fills PayloadReferenceData,
 * whose ReferenceData holds two lists: ServiceType entries and SymptomMapping entries.
 * Newtonsoft.Json fills the classes through the key in each attribute, and the classes hold no
 * logic.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetLogAnIssueReferenceDataResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public Payload PayloadReferenceData { get; set; }

        public class Payload
        {
            [JsonProperty("referenceData")]
            public ReferenceData ReferenceDataResult { get; set; }
        }

        public class ReferenceData
        {
            /// <summary>
            /// Either list stays null when its key is absent, so readers check for null before
            /// iterating.
            /// </summary>
            [JsonProperty("serviceTypeList")]
            public List<ServiceType> ServiceTypes { get; set; }

            [JsonProperty("symptomMappingList")]
            public List<SymptomMapping> SymptomMappings { get; set; }
        }

        public class ServiceType
        {
            /// <summary>
            /// The id is a nullable int, so an absent or null id remains null.
            /// </summary>
            [JsonProperty("id")]
            public int? Id { get; set; }

            [JsonProperty("serviceName")]
            public string ServiceName { get; set; }
        }

        /// <summary>
        /// Because it is nested here, this SymptomMapping is a separate type from the one in
        /// GetLogAFaultSymptomsResponse. It adds name, productSubType, category and icon fields
        /// that the other type lacks, and it has no systemName or productEntityRef.
        /// </summary>
        public class SymptomMapping
        {
            [JsonProperty("id")]
            public int? Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("productSubType")]
            public string ProductSubType { get; set; }

            [JsonProperty("productFriendly")]
            public string ProductFriendly { get; set; }

            [JsonProperty("categoryName")]
            public string CategoryName { get; set; }

            [JsonProperty("categoryInd")]
            public string CategoryInd { get; set; }

            [JsonProperty("iconReference")]
            public string IconReference { get; set; }

            [JsonProperty("attribute1")]
            public string Attribute1 { get; set; }

            [JsonProperty("attribute2")]
            public string Attribute2 { get; set; }

            [JsonProperty("attribute3")]
            public string Attribute3 { get; set; }

            [JsonProperty("type1")]
            public string Type1 { get; set; }

            [JsonProperty("type2")]
            public string Type2 { get; set; }

            [JsonProperty("type3")]
            public string Type3 { get; set; }
        }
    }
}
