/*
 * Declares the billing queries: accounts, usage history, balances, financial summaries and
 * invoices. Each returns a typed response model and takes the calling view's name as its last
 * argument.
 */
using System;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.Http;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Services.MADServices
{
    public interface IBillingService
    {
        Task<GetCustomerAssociatedAccountResponse> GetCustomerAccountsAsync(string viewName);
        Task<GetBillingUsageHistoryDetailResponse> GetBillingUsageHistoryDetailAsync(string serviceId, DateTime startDate, DateTime endDate, string viewName);
        Task<GetBillingUsageHistorySummaryResponse> GetBillingUsageHistorySummaryAsync(int summaryType, DateTime billMonth, string accountNumber, string msisdn, string viewName);
        Task<GetAccountOutstandingBalanceResponse> GetAccountOutstandingBalanceAsync(string banOrCrmFaId, string source, string viewName);
        /// <summary>
        /// Unlike the usage-history calls, this call passes its date and period bounds as strings,
        /// so the caller decides their format.
        /// </summary>
        Task<GetAccountFinancialSummaryResponse> GetAccountFinancialSummaryAsync(string accountNumber, string startDate, string endDate, string startPeriod, string endPeriod, string viewName);
        Task<GetInvoiceResponse> GetInvoicesAsync(string baID, string viewName);
        Task<SendInvoiceOTPResponse> SendInvoiceOTPAsync(string email, string docId, string viewName);
        /// <summary>
        /// Takes only the OTP, not the email or document id that SendInvoiceOTPAsync receives, and
        /// returns the same response type as that call.
        /// </summary>
        Task<SendInvoiceOTPResponse> SendInvoicePDFAsync(string otp, string viewName);
        Task<GetBalanceResponse> GetBalanceAsync(string msisdn, string viewName);
        Task<GetCustomerBillingAccountInformationResponse> GetCustomerBillingAccountInformationAsync(string crmCustomerId, string source, string viewName);
    }
}
