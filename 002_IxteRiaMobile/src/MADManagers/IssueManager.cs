/*
 * Wraps the issue service for fault logging: it checks entitlement and degradation, loads
 * symptoms, starts tests on an entity, reads their results and raises ticket interactions. Each
 * service response goes to CheckServiceResponse before it is used. In the test flow,
 * CreateEntityTestAsync returns a TestRequestID, which GetEntityTestResultsAsync later looks for
 * among the cached results of the previous-tests call. GetFaultsAsync uses only the user account
 * manager, turning associated services into fault items and reporting per-item failures through
 * HasErrors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Models.MADModels.Requests;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Models.MADModels.Changes;
using IxteRia.Mobile.Services.MADServices;
using static IxteRia.Mobile.Models.MADModels.Responses.GetLogAFaultSymptomsResponse;

namespace IxteRia.Mobile.MADManagers
{
    public class IssueManager : BaseManager , IIssueManager
    {
        readonly IIssueService _issueService;
        readonly IUserAccountManager _userAccountManager;

        public IssueManager(IIssueService issueService, IUserAccountManager userAccountManager)
        {
            _issueService = issueService;
            _userAccountManager = userAccountManager;
        }

        /// <summary>
        /// This constructor sets only the account manager, so _issueService stays null;
        /// GetFaultsAsync is the one public method that does not use it.
        /// </summary>
        public IssueManager(IUserAccountManager userAccountManager)
        {
            _userAccountManager = userAccountManager;
        }

        public async Task<GetServiceEntitlementResponse> GetServiceEntitlementAsync(string affectedEntityType, string affectedEntityId, string viewName)
        {
            var result = await _issueService.GetServiceEntitlementAsync(
                affectedEntityType: affectedEntityType,
                affectedEntityId: affectedEntityId, 
                viewName: viewName);
        
            CheckServiceResponse(result);
            return result;
        }

        public async Task<GetServiceDegradationStatusResponse> GetServiceDegradationStatusAsync(string keyType, string keyValue, string viewName)
        {
            var result = await _issueService.GetServiceDegradationStatusAsync(
                keyType,
                keyValue,
                viewName);

            CheckServiceResponse(result);
            return result;
        }

        public async Task<List<LogAnIssueTestDataItemViewModel>> GetEntityTestsAsync(string entityType, string entityId,string symptom, string sourceClass, string viewName)
        {
            // The private helper is used here, so the response is checked before its payload is
            // read. Each entry becomes a view model holding only type, summary and execution time;
            // cached results are not copied.
            var result = await GetEntityPreviousTestResultsAsync(entityType, entityId,symptom, sourceClass, viewName);
            var previousTestResults = new List<LogAnIssueTestDataItemViewModel>();

            foreach (var current in result.Payload.EntityPreviousTestResults)
            {
                previousTestResults.Add(
                new LogAnIssueTestDataItemViewModel()
                {
                    TestType = current.TestType,
                    Description = current.TestSummary,
                    ExecutionTime = current.ExecutionTime,
                });
            }

            return previousTestResults;
        }

        public async Task<LogAnIssueTestDataItemViewModel> GetEntityTestResultsAsync(string testRequestId, string entityType, string entityId, string symptom, string sourceClass, string viewName)
        {
            var result = await GetEntityPreviousTestResultsAsync(entityType, entityId, symptom, sourceClass, viewName);
            LogAnIssueTestDataItemViewModel test = null;

            // The null check lets a payload without previous results return null instead of
            // throwing.
            if (result.Payload.EntityPreviousTestResults != null)
            {
                // The loop does not stop at a match, so if several test types hold the same
                // request ID, the last one in payload order wins. With no match the method returns
                // null.
                foreach (var current in result.Payload.EntityPreviousTestResults)
                {
                    // The null-conditional skips any test type whose CachedResults is null.
                    var cachedTest = current.CachedResults?.FirstOrDefault(t => t.TestRequestID == testRequestId);
                    if(cachedTest != null)
                    {
                        test = new LogAnIssueTestDataItemViewModel()
                        {
                            TestType = current.TestType,
                            Description = current.TestSummary,
                            ExecutionTime = current.ExecutionTime,
                            InteractionStatus = cachedTest.InteractionStatus,
                            ProbableRootCause = cachedTest.TestRequestResult.ProbableRootCause,
                            ExecutionDateTime = cachedTest.TestRequestResult.TestResultDate

                        };
                    }
                }
            }

            return test;
        }

        public async Task<GetLogAFaultSymptomsResponse> GetLogAFaultSymptomsAsync(string product, string viewName)
        {
            // The channel is fixed to "MAD"; only the product varies.
            var result = await _issueService.GetLogAFaultSymptomsAsync("MAD", product, viewName);
            CheckServiceResponse(result);
            return result;
        }



        public async Task<string> CreateEntityTestAsync(string entityType, string entityId, string symptom, string testtype, string viewName)
        {
            var result = await _issueService.CreateEntityTestAsync(entityType, entityId, symptom,testtype, viewName);
            CheckServiceResponse(result);
            // This ID is the value later matched against TestRequestID in
            // GetEntityTestResultsAsync.
            return result.Payload.TestRequestID;
        }

        async Task<GetPreviousEntityTestsResponse> GetEntityPreviousTestResultsAsync(string entityType, string entityId, string symptom, string sourceClass, string viewName)
        {
            var result = await _issueService.GetEntityPreviousTestResultsAsync(entityType, entityId,symptom, sourceClass, viewName);
            CheckServiceResponse(result);
            return result;
        }

        public async Task<CreateTicketInteractionResponse> CreateTicketInteractionAsync(
            string bssStack,
            string ticketType,
            string ticketSubType,
            string apid,
            string number,
            string description,
            string symptom,
            string probableRootCause,
            string firstName,
            string lastName,
            string mobile,
            string emailAddress,
            string viewName)
        {
            // Most ticket fields are fixed here: entitled, UCOC on, and priority, urgency and
            // severity all 1. There is also no escalation, status NEW, target system CRM and a
            // TicketPrimary contact. The caller's apid becomes the affected entity ID with type
            // Product, and the number is sent as its alias.
            var result = await _issueService.CreateTicketInteractionAsync(
                serviceEntitled: true,
            ucocIndicator: true,
            bssStack: bssStack,
            clientReference: "testClientReference02",
            ticketType: ticketType,
            ticketSubtype: ticketSubType,
            targetSystem: "CRM",
            priority: 1,
            urgency: 1,
            severity: 1,
            escalationIndicator: false,
            isDirectRoutingRequired: 0,
            ticketStatus: "NEW",
            affectedEntityId: apid,
            affectedEntityType: "Product",
            affectedEntityAlias: number,
            description: description,
            symptom: symptom,
            probableRootCause: probableRootCause,
            firstName: firstName,
            lastName: lastName,
            contactType: "TicketPrimary",
            mobile:mobile,
            emailAddress:emailAddress,
            viewName: viewName);

            CheckServiceResponse(result);

            return result;
        }

        public async Task<GetBusinessEntityMigrationStatusResponse> GetBusinessEntityMigrationStatusAsync(string serviceId, string viewName)
        {
            // The service indicator is fixed to "e"; only the service ID comes from the caller.
            var result = await _issueService.GetBusinessEntityMigrationStatusAsync(
            serviceInd: "e",
            serviceId: serviceId,
            viewName: viewName);
            CheckServiceResponse(result);
            return result;
        }

        public async Task<LogAFaultAccountResult> GetFaultsAsync(string viewName)
        {
            // The accounts result is discarded, but the call is awaited in full before the
            // associated services are fetched. An exception from either call leaves the method
            // before the try block.
            await _userAccountManager.GetAssociatedAccountsAsync(viewName, "GetFaultsAsync");

            var associatedServiceResponse = await _userAccountManager.GetAssociatedServicesAsync(viewName, "GetFaultsAsync");

            List<Task<LogAFaultItemViewModel>> faultItemTasks = new List<Task<LogAFaultItemViewModel>>();
            

            try
            {
                foreach (var response in associatedServiceResponse)
                {

                    // A null MadChannelProductInd is skipped; only an exact "Y" is included.
                    if (string.Equals(response.MadChannelProductInd, "Y"))
                    {
                        // Example: a FriendlyProductEntityRef that is null or "" with
                        // ProductEntityRef "P1" gives "P1"; a non-empty friendly ref is used as
                        // is.
                        var friendlyProductEntityRef = string.IsNullOrEmpty(response.FriendlyProductEntityRef) ? response.ProductEntityRef : response.FriendlyProductEntityRef;
                        faultItemTasks.Add(GetFaultItemAsync(response.ServiceNumber, friendlyProductEntityRef,response.FriendlyName));
                    }
                }

                // If any task faulted, WhenAll throws and the catch still builds a result from the
                // same list, so successful items are kept.
                await Task.WhenAll(faultItemTasks);

                return ProcessFaultItems(faultItemTasks);
            }
            catch (Exception e)
            {
                return ProcessFaultItems(faultItemTasks);
            }
        }

        /// <summary>
        /// Treats each task whose Exception is null as a success and adds its Result; any faulted
        /// task sets HasErrors and adds nothing. Example: three tasks with one faulted give two
        /// items and HasErrors true. An empty list gives no items and leaves HasErrors at its
        /// default.
        /// </summary>
        LogAFaultAccountResult ProcessFaultItems(List<Task<LogAFaultItemViewModel>> faultItemTasks)
        {
            var logAFaultAccountResult = new LogAFaultAccountResult();
            var logAFaultItems = new List<LogAFaultItemViewModel>();

            foreach (var faultItemTask in faultItemTasks)
            {
                if (faultItemTask.Exception == null)
                {
                    logAFaultItems.Add(faultItemTask.Result);
                }
                else
                {
                    logAFaultAccountResult.HasErrors = true;
                }
            }

            logAFaultAccountResult.LogAFaultItems = logAFaultItems;
            return logAFaultAccountResult;
        }

        /// <summary>
        /// Has no await, so it runs synchronously and returns an already completed task holding the
        /// three values as given.
        /// </summary>
        async Task<LogAFaultItemViewModel> GetFaultItemAsync(string SupplierId, string ProductFriendlyName, string CustomerFriendlyName)
        {
            return new LogAFaultItemViewModel()
            {
                SupplierId = SupplierId,
                ProductFriendlyName = ProductFriendlyName,
                CustomerFriendlyName = CustomerFriendlyName
            };
        }


    }
}
