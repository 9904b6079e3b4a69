/*
 * Fetches customer orders and support cases through two injected services and turns the case
 * responses into the app's own CustomerCasesDetailModel. Each method awaits one service call and
 * passes the raw response to CheckServiceResponse before it reads the payload. The two case
 * methods differ only in the literal they send with the identifier, "id" or "msisdn". Their
 * per-case field mapping is written out identically in both, so a field change has to be made in
 * both places. The only state shared between calls is the two service references set in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Services.MADServices;

namespace IxteRia.Mobile.MADManagers
{
    /// <summary>
    /// Implements IOrdersManager and inherits CheckServiceResponse from BaseManager, which every
    /// method calls right after its service call.
    /// </summary>
    public class OrdersManager : BaseManager, IOrdersManager
    {
        /// <summary>
        /// Used only by GetCustomerOrdersDetailsAsync.
        /// </summary>
        public ICustomerService CustomerService { get; }
        /// <summary>
        /// Used by both case lookups. It is read-only, so it keeps the instance given to the
        /// constructor.
        /// </summary>
        public IOrdersService OrdersService { get; }

        /// <summary>
        /// Stores the services as given with no null check, so a null service only fails when a
        /// method first calls it.
        /// </summary>
        public OrdersManager(ICustomerService customerService, IOrdersService ordersService)
        {
            CustomerService = customerService;
            OrdersService = ordersService;
        }

        /// <summary>
        /// Returns the service payload as it arrives. Unlike the case methods, it does no mapping.
        /// </summary>
        public async Task<GetCustomerOrdersDetailResponse.CustomerOrderPayload> GetCustomerOrdersDetailsAsync(string idNumber, string viewName)
        {
            // The literal "D" is sent as the second argument on every call. idNumber and viewName
            // are forwarded unchanged.
            var data = await CustomerService.GetCustomerOrdersPublicAsync(idNumber, "D", viewName);
            CheckServiceResponse(data);

            // Because of the null-conditional, a null response yields null here instead of
            // throwing at this line.
            return data?.Payload;
        }
         /// <summary>
         /// Looks up cases by ID number. startDate and endDate are forwarded to the service as they
         /// are, including null.
         /// </summary>
         public async Task<CustomerCasesDetailModel> GetCustomerCasesDetailFromIdAsync(string IDNumber, string viewName, DateTime? startDate = null, DateTime? endDate = null)
        {
            // The "id" literal is the only argument that differs from the msisdn lookup, which
            // calls the same service method with "msisdn".
            var data = await OrdersService.GetCustomerCasesDetailAsync(IDNumber, "id", viewName, startDate, endDate);
            CheckServiceResponse(data);

            // TotalNumberOfRecords arrives as a string and goes through int.Parse, so "42" becomes
            // 42, while a null, empty or non-numeric value throws here. The parsed value is the
            // server's count and is not checked against the number of cases mapped below.
            var customerCasesModel = new CustomerCasesDetailModel
            {
                ActionItems = data.Payload.ActionItems.ToString(),
                TotalNumberOfRecords = int.Parse(data.Payload.TotalNumberOfRecords),
                Cases = new List<CustomerCasesDetailModel.Case>()
            };

            // Each payload case becomes one model case, in the same order. An empty Cases list
            // gives a model with an empty list and the parsed total.
            foreach (var item in data.Payload.Cases)
            {
                // Most fields copy straight across. Status is converted from its string through
                // EnumResolvers. Each of the three dates becomes default(DateTime), which equals
                // DateTime.MinValue, when its string is null or empty, so callers test for that
                // value rather than null. Otherwise the date is parsed with the invariant culture,
                // so the device's regional settings do not change how the text is read, and
                // malformed text throws FormatException.
                customerCasesModel.Cases.Add(new CustomerCasesDetailModel.Case
                {
                    SecondaryContact = item.SecondaryContact,
                    CaseFriendlyStatus = item.CaseFriendlyStatus,
                    CloseCases = item.CloseCases.ToString(),
                    LogNotes = item.LogNotes.ToString(),
                    SeverityDescription = item.SeverityDescription,
                    PrimaryContact = item.PrimaryContact,
                    CommentInfo = item.CommentInfo,
                    CaseTitle = item.CaseTitle,
                    CaseReference = item.CaseReference,
                    CustomerReference = item.CustomerReference,
                    CustomerProvidedReference = item.CustomerProvidedReference,
                    ExternalReference = item.ExternalReference,
                    Status = EnumResolvers.ResolveTrackingItemStatusStringToEnum(item.Status),
                    StatusDescription = item.StatusDescription,
                    CustomerReportedDate = string.IsNullOrEmpty(item.CustomerReportedDate) ? new DateTime() : DateTime.Parse(item.CustomerReportedDate, System.Globalization.CultureInfo.InvariantCulture),
                    CaseCreatedDate = string.IsNullOrEmpty(item.CaseCreatedDate) ? new DateTime() : DateTime.Parse(item.CaseCreatedDate, System.Globalization.CultureInfo.InvariantCulture),
                    CaseClearDate = string.IsNullOrEmpty(item.CaseClearDate) ? new DateTime() : DateTime.Parse(item.CaseClearDate, System.Globalization.CultureInfo.InvariantCulture),
                    CustomerName = item.CustomerName,
                    AffectedEntityID = item.AffectedEntityID,
                    AffectedEntityType = item.AffectedEntityType,
                    AffectedEntityTitle = item.AffectedEntityTitle,
                    AffectedEntityAlias = item.AffectedEntityAlias,
                    AffectedSubEntityID = item.AffectedSubEntityID,
                    AffectedSubEntityType = item.AffectedSubEntityType,
                    AffectedSubEntityTitle = item.AffectedSubEntityTitle,
                    AffectedSubEntityAlias = item.AffectedSubEntityAlias,
                    Type1 = item.Type1,
                    Type1Description = item.Type1Description,
                    Type2 = item.Type2,
                    Type2Description = item.Type2Description,
                    Type3 = item.Type3,
                    CaseCategory = item.CaseCategory,
                    CaseIcon = item.CaseIcon,
                    CaseTypeIndicator = item.CaseTypeIndicator,
                    CallOutChargeCounter = item.CallOutChargeCounter,
                    ConditionsCommunicated = item.ConditionsCommunicated,
                    AppointmentRequired = item.AppointmentRequired,
                    BulkFaultIndicator = item.BulkFaultIndicator,
                    CustomerExpectedTimeOfRepair = item.CustomerExpectedTimeOfRepair,
                    Urgency = item.Urgency,
                    UrgencyDescription = item.UrgencyDescription,
                    Severity = item.Severity.ToString(),
                    ContactMediaType = item.ContactMediaType,
                    ContactMediaValue = item.ContactMediaValue,
                    AlternativeContactMediaType = item.AlternativeContactMediaType,
                    AlternativeContactMediaValue = item.AlternativeContactMediaValue,
                    CrmContactId = item.CrmContactId,
                    SourceSystem = item.SourceSystem
                });
            }
            // The model holds a new list of new Case objects, not the payload's own objects.
            return customerCasesModel;
        }

        /// <summary>
        /// Works like the ID lookup but is keyed by msisdn. The same date bounds are forwarded
        /// unchanged.
        /// </summary>
        public async Task<CustomerCasesDetailModel> GetCustomerCasesDetailFromMsisdnAsync(string msisdn, string viewName, DateTime? startDate = null, DateTime? endDate = null)
        {
            // Sends "msisdn" as the identifier kind through the same service method the ID lookup
            // uses.
            var data = await OrdersService.GetCustomerCasesDetailAsync(msisdn, "msisdn", viewName, startDate, endDate);
            CheckServiceResponse(data);

            // TotalNumberOfRecords follows the same int.Parse rule as the ID lookup: numeric text
            // such as "7" gives 7, and anything else throws.
            var customerCasesModel = new CustomerCasesDetailModel
            {
                ActionItems = data.Payload.ActionItems.ToString(),
                TotalNumberOfRecords = int.Parse(data.Payload.TotalNumberOfRecords),
                Cases = new List<CustomerCasesDetailModel.Case>()
            };

            // Preserves payload order, one model case per payload case. An empty list leaves Cases
            // empty.
            foreach (var item in data.Payload.Cases)
            {
                // This mapping matches the ID lookup field for field. The default DateTime again
                // stands in for empty date strings, and invariant-culture parsing applies
                // otherwise.
                customerCasesModel.Cases.Add(new CustomerCasesDetailModel.Case
                {
                    SecondaryContact = item.SecondaryContact,
                    CaseFriendlyStatus = item.CaseFriendlyStatus,
                    CloseCases = item.CloseCases.ToString(),
                    LogNotes = item.LogNotes.ToString(),
                    SeverityDescription = item.SeverityDescription,
                    PrimaryContact = item.PrimaryContact,
                    CommentInfo = item.CommentInfo,
                    CaseTitle = item.CaseTitle,
                    CaseReference = item.CaseReference,
                    CustomerReference = item.CustomerReference,
                    CustomerProvidedReference = item.CustomerProvidedReference,
                    ExternalReference = item.ExternalReference,
                    Status = EnumResolvers.ResolveTrackingItemStatusStringToEnum(item.Status),
                    StatusDescription = item.StatusDescription,
                    CustomerReportedDate = string.IsNullOrEmpty(item.CustomerReportedDate) ? new DateTime() : DateTime.Parse(item.CustomerReportedDate, System.Globalization.CultureInfo.InvariantCulture),
                    CaseCreatedDate = string.IsNullOrEmpty(item.CaseCreatedDate) ? new DateTime() : DateTime.Parse(item.CaseCreatedDate, System.Globalization.CultureInfo.InvariantCulture),
                    CaseClearDate = string.IsNullOrEmpty(item.CaseClearDate) ? new DateTime() : DateTime.Parse(item.CaseClearDate, System.Globalization.CultureInfo.InvariantCulture),
                    CustomerName = item.CustomerName,
                    AffectedEntityID = item.AffectedEntityID,
                    AffectedEntityType = item.AffectedEntityType,
                    AffectedEntityTitle = item.AffectedEntityTitle,
                    AffectedEntityAlias = item.AffectedEntityAlias,
                    AffectedSubEntityID = item.AffectedSubEntityID,
                    AffectedSubEntityType = item.AffectedSubEntityType,
                    AffectedSubEntityTitle = item.AffectedSubEntityTitle,
                    AffectedSubEntityAlias = item.AffectedSubEntityAlias,
                    Type1 = item.Type1,
                    Type1Description = item.Type1Description,
                    Type2 = item.Type2,
                    Type2Description = item.Type2Description,
                    Type3 = item.Type3,
                    CaseCategory = item.CaseCategory,
                    CaseIcon = item.CaseIcon,
                    CaseTypeIndicator = item.CaseTypeIndicator,
                    CallOutChargeCounter = item.CallOutChargeCounter,
                    ConditionsCommunicated = item.ConditionsCommunicated,
                    AppointmentRequired = item.AppointmentRequired,
                    BulkFaultIndicator = item.BulkFaultIndicator,
                    CustomerExpectedTimeOfRepair = item.CustomerExpectedTimeOfRepair,
                    Urgency = item.Urgency,
                    UrgencyDescription = item.UrgencyDescription,
                    Severity = item.Severity.ToString(),
                    ContactMediaType = item.ContactMediaType,
                    ContactMediaValue = item.ContactMediaValue,
                    AlternativeContactMediaType = item.AlternativeContactMediaType,
                    AlternativeContactMediaValue = item.AlternativeContactMediaValue,
                    CrmContactId = item.CrmContactId,
                    SourceSystem = item.SourceSystem
                });
            }
            // The caller gets a model that is independent of the service response object.
            return customerCasesModel;
        }
    }
}
