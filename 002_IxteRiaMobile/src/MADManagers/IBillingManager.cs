using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.MADManagers.Managers;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Models.MADModels.Changes;
using GetAccountFinancialSummaryResponse = IxteRia.Mobile.Models.MADModels.Responses.GetAccountFinancialSummaryResponse;
using GetAccountOutstandingBalanceResponse = IxteRia.Mobile.Models.MADModels.Responses.GetAccountOutstandingBalanceResponse;
using GetBalanceResponse = IxteRia.Mobile.Models.MADModels.Responses.GetBalanceResponse;
using GetBillingUsageHistoryDetailResponse = IxteRia.Mobile.Models.MADModels.Responses.GetBillingUsageHistoryDetailResponse;
using GetCRMContactDetailsResponse = IxteRia.Mobile.Models.MADModels.Responses.GetCRMContactDetailsResponse;
using GetCurrentBillMonthlySummaryResponse = IxteRia.Mobile.Models.MADModels.Responses.GetCurrentBillMonthlySummaryResponse;
using GetCustomerBillingAccountInformationResponse = IxteRia.Mobile.Models.MADModels.Responses.GetCustomerBillingAccountInformationResponse;
using GetInvoiceResponse = IxteRia.Mobile.Models.MADModels.Responses.GetInvoiceResponse;
using GetMyBillItemModelResponse = IxteRia.Mobile.Models.MADModels.Responses.GetMyBillItemModelResponse;

namespace IxteRia.Mobile.MADManagers
{
    /// <summary>
    /// Billing manager in charge of billing, usage history, invoices and balances.
    /// </summary>
    public interface IBillingManager
    {
        /// <summary>
        /// Get a users account details for current month by year for credit usage and debit usages
        /// </summary>
        /// <param name="accountId">the users account id</param>
        /// <param name="startDate">the month of the year for the usage</param>
        /// <param name="endDate">the month of the year for the usage</param>
        /// <returns></returns>
        Task<List<GetBillingUsageHistoryDetailResponse>> GetBillingUsageHistoryDetailsForAccountAsync(string accountId, DateTime startDate, DateTime endDate, string viewName);

        /// <summary>
        /// Get a users account details for current month by year for credit usage and debit usages
        /// </summary>
        /// <param name="serviceId">the users account id</param>
        /// <param name="startDate">the month of the year for the usage</param>
        /// <param name="endDate">the month of the year for the usage</param>
        /// <returns></returns>
        Task<GetBillingUsageHistoryDetailResponse> GetBillingUsageHistoryDetailAsync(string serviceId, DateTime startDate, DateTime endDate, string viewName);

        /// <summary>
        /// Gets the billing usage history summary.
        /// </summary>
        /// <param name="summaryType">Summary type.</param>
        /// <param name="billMonth">Bill month.</param>
        /// <param name="accountNumber">Account number.</param>
        /// <param name="msisdn">Msisdn.</param>
        Task<List<BillingUsageSummaryItemModel>> GetBillingUsageHistorySummaryAsync(int summaryType, DateTime billMonth, string accountNumber, string msisdn, string viewName);

        /// <summary>
        /// Gets the billing usage history detail monthly.
        /// </summary>
        /// <param name="serviceId">Service identifier.</param>
        /// <param name="startDate">Start date.</param>
        /// <param name="endDate">End date.</param>
        Task<UsageHistoryTypeViewModel> GetBillingUsageHistoryDetailMonthlyAsync(string serviceId, DateTime startDate, DateTime endDate, string viewName, [CallerMemberName] string callerName = "");

        /// <summary>
        /// Return outstanding on an account
        /// </summary>
        /// <param name="customerId">the customer id or account id</param>
        /// <param name="source">source of outstanding</param>
        Task<GetAccountOutstandingBalanceResponse> GetAccountOutstandingBalanceAsync(string customerId, string source, string viewName);

        /// <summary>
        /// Returns the user's billing info.
        /// </summary>
        Task<GetAccountFinancialSummaryResponse> GetAccountFinancialSummaryAsync(string accountNumber, string startDate, string endDate, string startPeriod, string endPeriod, string viewName);

        /// <summary>
        /// Returns the user's bill history for given month.
        /// </summary>
        Task<CurrentBillHistory> GetCurrentBillMonthlySummaryAsync(string accountNumber, string startDate, string endDate, string startPeriod, string endPeriod, string viewName);

        /// <summary>
        /// Sends the OTP request to enable user to download pdf invoice
        /// </summary>
        /// <returns></returns>
        Task<bool> SendInvoiceOTPAsync(string email, string docId, string viewName);

        /// <summary>
        /// Sends the invoice request that sends invoice pdf to users email address.
        /// </summary>
        Task<bool> SendInvoicePDFAsync(string otp, string viewName);

        /// <summary>
        /// Gets the customer bills.
        /// </summary>
        Task<MyBillingAccountResult> GetCustomerBillsAsync(string viewName);


        /// <summary>
        /// Get, Set and Invalidate together manage one stored bill item.
        /// </summary>
        Task<MyBillItemViewModel> GetMyBillItemModelAsync();

        /// <summary>
        /// Replaces the stored bill item.
        /// </summary>
        Task SetMyBillItemModelAsync(MyBillItemViewModel myBillItemModel);

        /// <summary>
        /// Clears the stored item; call it after changes so a later Get does not return stale data.
        /// </summary>
        Task InvalidateMyBillItemAsync();

        /// <summary>
        /// Paged by startIndex and pageSize, like GetCRMContactDetailsAsync.
        /// </summary>
        Task<string> GetStreetAddressAsync(string crmContactId, int startIndex, int pageSize, string viewName);

        /// <summary>
        /// Return balance on prepaid MSISDN
        /// </summary>
        /// <param name="msisdn">MSISDN</param>
        Task<GetBalanceResponse.GetBalancePayload> GetBalanceAsync(string msisdn, string viewName);

        /// <summary>
        /// Gets the crm contact details async.
        /// </summary>
        Task<GetCRMContactDetailsResponse> GetCRMContactDetailsAsync(string crmContactId, int startIndex, int pageSize, string viewName, [CallerMemberName] string callerName = "");

        /// <summary>
        /// Get a users profile title - Since this information is stored in CRM, we need
        /// to call CRM to obtain this information
        /// </summary>
        /// <param name="crmContactId">the users crm id</param>
        /// <param name="startIndex">what index to start the search from in the array</param>
        /// <param name="pageSize">how many records to return</param>
        /// <returns></returns>
        Task<string> GetProfileTitleAsync(string crmContactId, int startIndex, int pageSize, string viewName);

        /// <summary>
        /// crmCustomerId is the key here, not an account number.
        /// </summary>
        Task<GetCustomerBillingAccountInformationResponse> GetCustomerBillingAccountInformationAsync(string crmCustomerId, string source, string viewName);

        /// <summary>
        /// Invoices are looked up by billing account ID.
        /// </summary>
        Task<List<GetInvoiceResponse.Invoice>> GetInvoicesAsync(string baID, string viewName);

    }
}
