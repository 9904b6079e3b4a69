/*
 * Declares customer-level calls. Some read interactions, associated services and accounts, orders
 * and CRM contact details; others write friendly names, cases and tickets. Each call takes the
 * calling view's name as its last argument.
 */
using System;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Requests;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Services.MADServices
{
    public interface ICustomerService
    {
        Task<GetCustomerInteractionsDetailResponse> GetCustomerInteractionsAsync(string CustomerID, DateTime startDate, DateTime endDate, string viewName);

        Task<GetCustomerAssociatedServicesResponse> GetCustomerAssociatedServicesAsync(string viewName);

        Task<GetCustomerAssociatedAccountResponse> GetCustomerAssociatedAccountsAsync(string viewName);

        /// <summary>
        /// Orders are looked up by an id number and a report type, not by a customer id.
        /// </summary>
        Task<GetCustomerOrdersDetailResponse> GetCustomerOrdersPublicAsync(string idNumber, string reportType, string viewName);

        Task<UpdateAccountServiceFriendlyNameResponse> UpdateAccountServiceFriendlyNameAsync(string type, string banOrServiceNumber, string friendlyName, string viewName);

        Task<CreateCaseResponse> CreateCaseAsync(CreateCaseRequest request, string viewName);

        Task<CreateTicketResponse> CreateTicketAsync(CreateTicketRequest request, string viewName);

        Task<GetPukResponse> GetPukAsync(string msisdn, string password, string viewName);

        /// <summary>
        /// The results are paged: startIndex and pageSize select which slice of contact details
        /// comes back.
        /// </summary>
        Task<GetCRMContactDetailsResponse> GetCRMContactDetailsAsync(string crmContactId, int startIndex, int pageSize, string viewName);
    }
}
