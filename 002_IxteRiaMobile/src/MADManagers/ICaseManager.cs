using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.MADManagers
{
    /// <summary>
    /// Command centre manager handling MSIDSN management.
    /// offers different command centre method calls to manage case query, post and response.
    /// </summary>
    public interface ICaseManager
    {
        /// <summary>
        /// Creates a case using case type enumeration and contact Id.
        /// </summary>
        Task<string> CreateCaseAsync(CaseType caseType, string contactId, string source, string viewName, string caseTypeLevel3RefId = null, params string[] logItems);

        /// <summary>
        /// The descriptions are params, so a call may pass none at all.
        /// </summary>
        Task<string> CreateTicketAsync(string serviceID, string mobile, string email, string viewName, params string[] descriptions);

    }

}
