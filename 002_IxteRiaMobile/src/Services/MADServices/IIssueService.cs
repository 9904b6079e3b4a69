/*
 * Declares fault-handling calls: available and previous entity tests, fault symptoms, service
 * entitlement, degradation and migration status, and the creation of tests and ticket
 * interactions. Most calls identify the affected entity by a type and id pair.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Services.MADServices
{
    public interface IIssueService
    {
        Task<GetAvailableEntityTestsResponse> GetAvailableEntityTestsAsync(string entityType, string entityId, string viewName);
        Task<GetLogAFaultSymptomsResponse> GetLogAFaultSymptomsAsync(string system, string product, string viewName);
        Task<GetPreviousEntityTestsResponse> GetEntityPreviousTestResultsAsync(string entityType, string entityId, string symptom, string sourceClass, string viewName);
        Task<GetServiceEntitlementResponse> GetServiceEntitlementAsync(string affectedEntityType, string affectedEntityId, string viewName);
        Task<GetServiceDegradationStatusResponse> GetServiceDegradationStatusAsync(string keyType, string keyValue, string viewName);
        Task<CreateEntityTestResponse> CreateEntityTestAsync(string entityType, string entityId, string symptom, string testtype, string viewName);
        /// <summary>
        /// Every ticket field is a separate positional argument. Many neighbouring parameters share
        /// a type (string, int or bool), so swapping two of them still compiles, and callers must
        /// keep the exact order. isDirectRoutingRequired is an int, while the other indicators are
        /// bool.
        /// </summary>
        Task<CreateTicketInteractionResponse> CreateTicketInteractionAsync(bool serviceEntitled, bool ucocIndicator, string bssStack, string clientReference, string ticketType, string ticketSubtype, string targetSystem,
            int priority, int urgency, int severity, bool escalationIndicator, int isDirectRoutingRequired, string ticketStatus, string affectedEntityId, string affectedEntityType,
            string affectedEntityAlias, string description, string symptom, string probableRootCause, string firstName, string lastName, string contactType, string mobile, string emailAddress,
            string viewName);
        Task<GetBusinessEntityMigrationStatusResponse> GetBusinessEntityMigrationStatusAsync(string serviceInd, string serviceId, string viewName);
    }
}
