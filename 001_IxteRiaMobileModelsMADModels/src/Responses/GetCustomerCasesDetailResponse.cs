/*
 * Describes the JSON reply of a customer cases lookup so Json.NET can fill it. The response holds
 * one payload under "payload". The payload holds an array of Case records, two loosely typed
 * fields and a record count. Each JsonProperty attribute ties a property to its camelCase JSON
 * key, so a property can be renamed in C# without breaking the binding as long as the attribute
 * stays. Most case fields are strings, so dates, flags and codes arrive as raw text for callers to
 * interpret, and CallOutChargeCounter is the only numeric field.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    /// <summary>
    /// The nested types are scoped inside this class, so short names such as Case cannot clash with
    /// types of the same name nested in other response classes.
    /// </summary>
    public class GetCustomerCasesDetailResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public GetCustomerCasesDetailResponsePayload Payload { get; set; }

        public class GetCustomerCasesDetailResponsePayload
        {
            /// <summary>
            /// An empty JSON array gives a zero-length array, and a missing or null "cases" key
            /// leaves this null, so check it before looping.
            /// </summary>
            [JsonProperty("cases")]
            public Case[] Cases { get; set; }

            /// <summary>
            /// Typed as object, so Json.NET keeps whatever arrives: a JSON object becomes a
            /// JObject, an array becomes a JArray, and a scalar becomes its plain value such as a
            /// string or a boxed long.
            /// </summary>
            [JsonProperty("actionItems")]
            public object ActionItems { get; set; }

            /// <summary>
            /// Kept as text, so a JSON count of 42 is read as the string "42" and must be parsed
            /// before any arithmetic.
            /// </summary>
            [JsonProperty("totalNumberOfRecords")]
            public string TotalNumberOfRecords { get; set; }
        }

        /// <summary>
        /// Json.NET ignores by default any key in a case that matches none of these attributes, so
        /// new fields from the service are dropped silently.
        /// </summary>
        public class Case
        {
            [JsonProperty("caseInd")]
            public string CaseInd { get; set; }

            [JsonProperty("caseFriendlyStatus")]
            public string CaseFriendlyStatus { get; set; }

            [JsonProperty("secondaryContact")]
            public string SecondaryContact { get; set; }

            [JsonProperty("closeCases")]
            public object CloseCases { get; set; }

            [JsonProperty("logNotes")]
            public string[] LogNotes { get; set; }

            [JsonProperty("severityDescription")]
            public string SeverityDescription { get; set; }

            [JsonProperty("primaryContact")]
            public string PrimaryContact { get; set; }

            [JsonProperty("commentInfo")]
            public string CommentInfo { get; set; }

            [JsonProperty("caseTitle")]
            public string CaseTitle { get; set; }

            [JsonProperty("caseReference")]
            public string CaseReference { get; set; }

            [JsonProperty("customerReference")]
            public string CustomerReference { get; set; }

            [JsonProperty("customerProvidedReference")]
            public string CustomerProvidedReference { get; set; }

            [JsonProperty("externalReference")]
            public string ExternalReference { get; set; }

            [JsonProperty("status")]
            public string Status { get; set; }

            [JsonProperty("statusDescription")]
            public string StatusDescription { get; set; }

            /// <summary>
            /// These three dates are strings, so no DateTime conversion happens here and callers
            /// must parse whatever format the service sends.
            /// </summary>
            [JsonProperty("customerReportedDate")]
            public string CustomerReportedDate { get; set; }

            [JsonProperty("caseCreatedDate")]
            public string CaseCreatedDate { get; set; }

            [JsonProperty("caseClearDate")]
            public string CaseClearDate { get; set; }

            [JsonProperty("customerName")]
            public string CustomerName { get; set; }

            [JsonProperty("affectedEntityID")]
            public string AffectedEntityID { get; set; }

            [JsonProperty("affectedEntityType")]
            public string AffectedEntityType { get; set; }

            [JsonProperty("affectedEntityTitle")]
            public string AffectedEntityTitle { get; set; }

            [JsonProperty("affectedEntityAlias")]
            public string AffectedEntityAlias { get; set; }

            [JsonProperty("affectedSubEntityID")]
            public string AffectedSubEntityID { get; set; }

            [JsonProperty("affectedSubEntityType")]
            public string AffectedSubEntityType { get; set; }

            [JsonProperty("affectedSubEntityTitle")]
            public string AffectedSubEntityTitle { get; set; }

            [JsonProperty("affectedSubEntityAlias")]
            public string AffectedSubEntityAlias { get; set; }

            [JsonProperty("type1")]
            public string Type1 { get; set; }

            [JsonProperty("type1Description")]
            public string Type1Description { get; set; }

            [JsonProperty("type2")]
            public string Type2 { get; set; }

            [JsonProperty("type2Description")]
            public string Type2Description { get; set; }

            [JsonProperty("type3")]
            public string Type3 { get; set; }

            [JsonProperty("type3Description")]
            public string Type3Description { get; set; }

            [JsonProperty("caseCategory")]
            public string CaseCategory { get; set; }

            [JsonProperty("caseIcon")]
            public string CaseIcon { get; set; }

            [JsonProperty("caseTypeIndicator")]
            public string CaseTypeIndicator { get; set; }

            /// <summary>
            /// A missing key leaves this at 0, but an explicit JSON null cannot be stored in an int
            /// and makes Json.NET fail the whole read.
            /// </summary>
            [JsonProperty("callOutChargeCounter")]
            public int CallOutChargeCounter { get; set; }

            [JsonProperty("conditionsCommunicated")]
            public string ConditionsCommunicated { get; set; }

            [JsonProperty("appointmentRequired")]
            public string AppointmentRequired { get; set; }

            [JsonProperty("bulkFaultIndicator")]
            public string BulkFaultIndicator { get; set; }

            [JsonProperty("customerExpectedTimeOfRepair")]
            public string CustomerExpectedTimeOfRepair { get; set; }

            [JsonProperty("priority")]
            public string Priority { get; set; }

            [JsonProperty("priorityDescription")]
            public string PriorityDescription { get; set; }

            [JsonProperty("urgency")]
            public string Urgency { get; set; }

            [JsonProperty("urgencyDescription")]
            public string UrgencyDescription { get; set; }

            /// <summary>
            /// Unlike SeverityDescription this is object-typed, so a numeric severity arrives as a
            /// boxed long and text arrives as a string.
            /// </summary>
            [JsonProperty("severity")]
            public object Severity { get; set; }

            [JsonProperty("contactMediaType")]
            public string ContactMediaType { get; set; }

            [JsonProperty("contactMediaValue")]
            public string ContactMediaValue { get; set; }

            [JsonProperty("alternativeContactMediaType")]
            public string AlternativeContactMediaType { get; set; }

            [JsonProperty("alternativeContactMediaValue")]
            public string AlternativeContactMediaValue { get; set; }

            /// <summary>
            /// The property ends in Id while the attribute keeps the JSON key's "ID", so
            /// serialising this class writes "crmContactID".
            /// </summary>
            [JsonProperty("crmContactID")]
            public string CrmContactId { get; set; }

            [JsonProperty("sourceSystem")]
            public string SourceSystem { get; set; }
        }
    }

    
}
