using System.Collections.Generic;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Models.MADModels.Changes;

namespace IxteRia.Mobile.MADManagers
{
    /// <summary>
    /// Issue manager handling log a fault via tools.
    /// </summary>
    public interface IIssueManager
    {
        /// <summary>
        /// Gets the entity tests async service call for log a fault tools.
        /// </summary>
        Task<List<LogAnIssueTestDataItemViewModel>> GetEntityTestsAsync(string entityType, string entityId, string symptom, string sourceClass, string viewName);

        /// <summary>
        /// Gets the entity test results call for log a fault tools.
        /// </summary>
        Task<LogAnIssueTestDataItemViewModel> GetEntityTestResultsAsync(string testRequestId, string entityType, string entityId, string symptom, string sourceClass, string viewName);

        /// <summary>
        /// Gets the service entitlement response asynchronously.
        /// </summary>
        Task<GetServiceEntitlementResponse> GetServiceEntitlementAsync(string affectedEntityType, string affectedEntityId, string viewName);

        /// <summary>
        /// Gets the service degradation status response asynchronously.
        /// </summary>
        Task<GetServiceDegradationStatusResponse> GetServiceDegradationStatusAsync(string keyType, string keyValue, string viewName);

        /// <summary>
        /// Creates the entity test async.
        /// </summary>
        Task<string> CreateEntityTestAsync(string entityType, string entityId, string symptom, string testtype, string viewName);

        /// <summary>
        /// Gets the log a fault symptoms response asynchronously.
        /// </summary>
        Task<GetLogAFaultSymptomsResponse> GetLogAFaultSymptomsAsync(string product, string viewName);

        /// <summary>
        /// Creates the ticket interaction asynchronously.
        /// </summary>
        Task<CreateTicketInteractionResponse> CreateTicketInteractionAsync(string bssStack, string ticketType, string ticketSubType, string apid, string number,
                                                                           string description, string symptom, string probableRootCause, string firstName,
                                                                           string lastName, string mobile, string emailAddress, string viewName);

        /// <summary>
        /// Gets the business entity migration status response asynchrnously.
        /// </summary>
        Task<GetBusinessEntityMigrationStatusResponse> GetBusinessEntityMigrationStatusAsync(string serviceId, string viewName);

        /// <summary>
        /// Takes only viewName; no account or number is passed.
        /// </summary>
        Task<LogAFaultAccountResult> GetFaultsAsync(string viewName);
    }
}
