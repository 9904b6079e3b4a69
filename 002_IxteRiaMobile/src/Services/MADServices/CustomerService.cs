/*
 * Wraps nine customer-record endpoints covering lookups, updates and the creation of cases and
 * tickets. Each method maps its arguments onto wire keys in a dictionary, mostly passes it to
 * AddParamsVersion with version 1, posts through the inherited IHttpService and returns the
 * result's Response property. Order lookup is the one method that chooses between two endpoints,
 * using the base class's ShouldUsePublicEndpoint.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Requests;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Services.Base;
using IxteRia.Mobile.Services.Http;

namespace IxteRia.Mobile.Services.MADServices
{
    public class CustomerService : BaseService, ICustomerService
    {
        #region API URL
        public const string GET_CUSTOMER_INTERACTION_DETAIL = "https://apps.provider.example/eportal/eCustomer/api/getCustomerInteractionsDetail";
        public const string GET_CUSTOMER_ASSOCIATED_SERVICES = "https://apps.provider.example/eportal/eCustomer/api/getCustomerAssociatedServices";
        public const string GET_CUSTOMER_ASSOCIATED_ACCOUNTS = "https://apps.provider.example/eportal/eCustomer/api/getAssociatedCustomerAccounts";
        public const string GET_CUSTOMER_ORDER_DETAILS_PUBLIC = "https://apps.provider.example/eportal/Public/api/getCustomerOrders";
        public const string GET_CUSTOMER_ORDER_DETAILS_PROTECTED = "https://apps.provider.example/eportal/eFulfilment/api/getCustomerOrders";
        public const string UPDATE_ACCOUNT_SERVICE_FRIENDLY_NAME = "https://apps.provider.example/eportal/eCustomer/api/updateFriendlyName";
        public const string CREATE_CASE = "https://apps.provider.example/eportal/eCustomer/api/createCase";
        public const string CREATE_TICKET = "https://apps.provider.example/eportal/eCustomer/api/createTicket";
        public const string GET_PUK = "https://apps.provider.example/eportal/eCustomer/api/getPuk";
        public const string GET_CRM_CONTACT_DETAILS = "https://apps.provider.example/eportal/eCustomer/api/getCRMContactDetails";
        #endregion

        #region Constructor
        public CustomerService(IHttpService HttpService) : base(HttpService)
        {

        }
        #endregion

        #region CustomerService
        /// <summary>
        /// Returns whatever Response the endpoint gives for the contact and date range. No check is
        /// made that startDate precedes endDate.
        /// </summary>
        public async Task<GetCustomerInteractionsDetailResponse> GetCustomerInteractionsAsync(string CustomerID, DateTime startDate, DateTime endDate, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            // CustomerID is sent as "contactID". The dates use the dd-MM-yyyy pattern in the
            // invariant culture, so digits and separators do not vary by device.
            serviceData.Add("contactID", CustomerID);
            serviceData.Add("startDate", startDate.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture));
            serviceData.Add("endDate", endDate.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture));
            // Paging is fixed: only a page of 100 from index 0 is requested, and this method never
            // asks for a later page.
            serviceData.Add("pageSize", 100);
            serviceData.Add("startingIndex", 0);
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<GetCustomerInteractionsDetailResponse>(GET_CUSTOMER_INTERACTION_DETAIL, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<GetCustomerAssociatedServicesResponse> GetCustomerAssociatedServicesAsync(string viewName)
        {
            var response = await HttpService.PostAsync<GetCustomerAssociatedServicesResponse>(GET_CUSTOMER_ASSOCIATED_SERVICES, true, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<GetCustomerAssociatedAccountResponse> GetCustomerAssociatedAccountsAsync(string viewName)
        {
            // Same endpoint string and result type as BillingService.GetCustomerAccountsAsync,
            // also sent with no body.
            var response = await HttpService.PostAsync<GetCustomerAssociatedAccountResponse>(GET_CUSTOMER_ASSOCIATED_ACCOUNTS, true, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<GetCustomerOrdersDetailResponse> GetCustomerOrdersPublicAsync(string idNumber, string reportType, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            serviceData.Add("idNumber", idNumber);
            serviceData.Add("reportType", reportType);
            // The version call runs before the route is chosen, so both endpoints receive
            // identical bodies.
            AddParamsVersion(serviceData, 1);
            GetCustomerOrdersDetailResponse response;
            // ShouldUsePublicEndpoint picks the route. It uses the public URL with false as
            // PostAsync's second argument, and otherwise the protected URL with true. So despite
            // the method name, either endpoint may be hit.
            if (ShouldUsePublicEndpoint())
            {
                response = (await HttpService.PostAsync<GetCustomerOrdersDetailResponse>(GET_CUSTOMER_ORDER_DETAILS_PUBLIC, false, serviceData, viewName: viewName).ConfigureAwait(false)).Response;
            }
            else
            {
                response = (await HttpService.PostAsync<GetCustomerOrdersDetailResponse>(GET_CUSTOMER_ORDER_DETAILS_PROTECTED, true, serviceData, viewName: viewName).ConfigureAwait(false)).Response;
            }
            return response;
        }

        public async Task<UpdateAccountServiceFriendlyNameResponse> UpdateAccountServiceFriendlyNameAsync(string type, string banOrServiceNumber, string friendlyName, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            // type, banOrServiceNumber and friendlyName are sent as given, with no empty check
            // before posting.
            serviceData.Add("type", type);
            serviceData.Add("banOrServiceNumber", banOrServiceNumber);
            serviceData.Add("friendlyName", friendlyName);
            AddParamsVersion(serviceData, 1);
            // Returns the endpoint's Response unchanged; nothing here checks whether the rename
            // took effect.
            var response = await HttpService.PostAsync<UpdateAccountServiceFriendlyNameResponse>(UPDATE_ACCOUNT_SERVICE_FRIENDLY_NAME, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<CreateCaseResponse> CreateCaseAsync(CreateCaseRequest request, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            // Every case field is added unconditionally, so unset request properties go out as
            // nulls. The three case-type levels map to separate reference ids.
            serviceData.Add("contactid", request.ContactId);
            serviceData.Add("casetypelevel1referenceid", request.CaseTypeLevel1RefId);
            serviceData.Add("casetypelevel2referenceid", request.CaseTypeLevel2RefId);
            serviceData.Add("casetypelevel3referenceid", request.CaseTypeLevel3RefId);
            serviceData.Add("status", request.Status);
            serviceData.Add("source", request.Source);
            serviceData.Add("lognote", request.LogNote);
            serviceData.Add("casetitle", request.CaseTitle);
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<CreateCaseResponse>(CREATE_CASE, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<CreateTicketResponse> CreateTicketAsync(CreateTicketRequest request, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            // Twenty ticket fields are copied one to one under lowercase keys matching the
            // request's property names, null values included.
            serviceData.Add("tickettype", request.tickettype);
            serviceData.Add("ticketsubtype", request.ticketsubtype);
            serviceData.Add("targetsystem", request.targetsystem);
            serviceData.Add("priority", request.priority);
            serviceData.Add("urgency", request.urgency);
            serviceData.Add("severity", request.severity);
            serviceData.Add("escalationindicator", request.escalationindicator);
            serviceData.Add("isdirectroutingrequired", request.isdirectroutingrequired);
            serviceData.Add("bulkfaultindicator", request.bulkfaultindicator);
            serviceData.Add("ticketstatus", request.ticketstatus);
            serviceData.Add("affectedentityalias", request.affectedentityalias);
            serviceData.Add("affectedentityid", request.affectedentityid);
            serviceData.Add("affectedentitytype", request.affectedentitytype);
            serviceData.Add("description", request.description);
            serviceData.Add("symptom", request.symptom);
            serviceData.Add("probablerootcause", request.probablerootcause);
            serviceData.Add("mobile", request.mobile);
            serviceData.Add("contacttype", request.contacttype);
            serviceData.Add("emailaddress", request.emailaddress);
            serviceData.Add("sender", request.sender);

            var response = await HttpService.PostAsync<CreateTicketResponse>(CREATE_TICKET, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<GetPukResponse> GetPukAsync(string msisdn, string password, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            serviceData.Add("msisdn", msisdn);
            // The password travels in the POST body alongside msisdn.
            serviceData.Add("password", password);
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<GetPukResponse>(GET_PUK, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<GetCRMContactDetailsResponse> GetCRMContactDetailsAsync(string crmContactId, int startIndex, int pageSize, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            // Unlike GetCustomerInteractionsAsync, paging here comes from the caller, so
            // startIndex and pageSize can walk through pages. Both go out as ints.
            serviceData.Add("crmContactId", crmContactId);
            serviceData.Add("startIndex", startIndex);
            serviceData.Add("pageSize", pageSize);
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<GetCRMContactDetailsResponse>(GET_CRM_CONTACT_DETAILS, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }
        #endregion
    }
}
