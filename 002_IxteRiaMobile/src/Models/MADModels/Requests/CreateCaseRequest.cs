using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels.Requests
{
    /// <summary>
    /// A support case to log for the customer. The title comes from the case type's display name;
    /// the caller gives the contact, source and note.
    /// </summary>
    public class CreateCaseRequest
    {
        public CreateCaseRequest(CaseType caseType, string caseTypeLevel3RefId)
        {
            CaseTitle = EnumHelper<CaseType>.GetDescription(caseType);
            CaseTypeLevel3RefId = caseTypeLevel3RefId;
        }

        public string CaseTitle { get; }

        /// <summary>
        /// The back end's ids of the case type's first two levels; the code names none, so they
        /// are sent empty.
        /// </summary>
        public string CaseTypeLevel1RefId { get; }

        public string CaseTypeLevel2RefId { get; }

        public string CaseTypeLevel3RefId { get; }

        /// <summary>
        /// Left to the back end for a new case.
        /// </summary>
        public string Status { get; }

        public string ContactId { get; set; }

        public string Source { get; set; }

        public string LogNote { get; set; }
    }
}
