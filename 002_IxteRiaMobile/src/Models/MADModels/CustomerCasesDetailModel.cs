/*
 * Plain data shape for a customer's support cases, with a nested Case type carrying each case's
 * references, contacts, affected items, classification and dates. Nothing here raises change
 * notices or validates values. TotalNumberOfRecords is a separate value, not computed from Cases,
 * so it can differ from Cases.Count.
 */
using System;
using System.Collections.Generic;
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels
{
    public class CustomerCasesDetailModel
    {
        public List<Case> Cases { get; set; }
        public string ActionItems { get; set; }
        public int TotalNumberOfRecords { get; set; }

        /// <summary>
        /// Most fields are strings kept as received, including ones that look like flags, such as
        /// CloseCases and AppointmentRequired. Only Status, the three dates and
        /// CallOutChargeCounter have non-string types.
        /// </summary>
        public class Case
        {
            public string CaseInd { get; set; }
            public string CaseFriendlyStatus { get; set; }
            public string SecondaryContact { get; set; }
            public string CloseCases { get; set; }
            public string LogNotes { get; set; }
            public string SeverityDescription { get; set; }
            public string PrimaryContact { get; set; }
            public string CommentInfo { get; set; }
            public string CaseTitle { get; set; }
            public string CaseReference { get; set; }
            public string CustomerReference { get; set; }
            public string CustomerProvidedReference { get; set; }
            public string ExternalReference { get; set; }
            /// <summary>
            /// Status uses the TrackingItemStatus enum, while StatusDescription is independent text
            /// that is not derived from it.
            /// </summary>
            public TrackingItemStatus Status { get; set; }
            public string StatusDescription { get; set; }
            /// <summary>
            /// The three dates are non-nullable, so a case whose clear date was never assigned
            /// still holds DateTime.MinValue.
            /// </summary>
            public DateTime CustomerReportedDate { get; set; }
            public DateTime CaseCreatedDate { get; set; }
            public DateTime CaseClearDate { get; set; }
            public string CustomerName { get; set; }
            /// <summary>
            /// The affected entity and the affected sub-entity each carry a matching set of ID,
            /// type, title and alias fields.
            /// </summary>
            public string AffectedEntityID { get; set; }
            public string AffectedEntityType { get; set; }
            public string AffectedEntityTitle { get; set; }
            public string AffectedEntityAlias { get; set; }
            public string AffectedSubEntityID { get; set; }
            public string AffectedSubEntityType { get; set; }
            public string AffectedSubEntityTitle { get; set; }
            public string AffectedSubEntityAlias { get; set; }
            /// <summary>
            /// Codes and their descriptions are separate fields, as for Type1 to Type3, Priority
            /// and Urgency. Changing a code does not update its description.
            /// </summary>
            public string Type1 { get; set; }
            public string Type1Description { get; set; }
            public string Type2 { get; set; }
            public string Type2Description { get; set; }
            public string Type3 { get; set; }
            public string Type3Description { get; set; }
            public string CaseCategory { get; set; }
            public string CaseIcon { get; set; }
            public string CaseTypeIndicator { get; set; }
            public int CallOutChargeCounter { get; set; }
            public string ConditionsCommunicated { get; set; }
            public string AppointmentRequired { get; set; }
            public string BulkFaultIndicator { get; set; }
            public string CustomerExpectedTimeOfRepair { get; set; }
            public string Priority { get; set; }
            public string PriorityDescription { get; set; }
            public string Urgency { get; set; }
            public string UrgencyDescription { get; set; }
            public string Severity { get; set; }
            public string ContactMediaType { get; set; }
            public string ContactMediaValue { get; set; }
            public string AlternativeContactMediaType { get; set; }
            public string AlternativeContactMediaValue { get; set; }
            public string CrmContactId { get; set; }
            public string SourceSystem { get; set; }
        }
    }
}
