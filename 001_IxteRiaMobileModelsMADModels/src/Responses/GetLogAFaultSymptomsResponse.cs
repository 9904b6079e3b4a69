/*
 * Describes the fault-symptom reply. PayloadReferenceData is read from the payload key and wraps a
 * Symptom object. That object's list holds SymptomMapping rows with ids, product names and three
 * attribute/type pairs. All members are settable data with no logic.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetLogAFaultSymptomsResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public Payload PayloadReferenceData { get; set; }

        public class Payload
        {
            [JsonProperty("symptoms")]
            public Symptom Symptoms { get; set; }
        }

        public class Symptom
        {
            [JsonProperty("symptomMappingList")]
            public List<SymptomMapping> SymptomMappings { get; set; }
        }

        public class SymptomMapping
        {
            /// <summary>
            /// The id is nullable, so a missing or null id stays null instead of becoming 0 or
            /// throwing.
            /// </summary>
            [JsonProperty("id")]
            public int? Id { get; set; }

            [JsonProperty("systemName")]
            public string SystemName { get; set; }

            [JsonProperty("productEntityRef")]
            public string ProductEntityRef { get; set; }

            [JsonProperty("productFriendly")]
            public string ProductFriendly { get; set; }

            /// <summary>
            /// Attribute1 to Attribute3 and Type1 to Type3 are separate string fields, each bound
            /// to its own numbered key, so a fourth pair would need new properties.
            /// </summary>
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
