/*
 * Wraps a set of billing and account endpoints. Most methods copy their arguments into a key/value
 * body, call AddParamsVersion with a version number, post through the inherited IHttpService and
 * return the Response property of the result. Dates are formatted with the invariant culture, so
 * the wire text does not depend on device settings. GetBalanceAsync leaves this path: it delegates
 * to a dedicated balance call on the HTTP service and returns that result as is.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Models.MADModels.Requests;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Services.Base;
using IxteRia.Mobile.Services.Http;

namespace IxteRia.Mobile.Services.MADServices
{
    public class BillingService : BaseService, IBillingService
    {
        #region API URL
        public const string GET_CUSTOMER_ACCOUNTS = "https://apps.provider.example/eportal/eCustomer/api/getAssociatedCustomerAccounts";
        public const string GET_BILLING_HISTORY =   "https://apps.provider.example/eportal/eBilling/api/getBillingUsageHistoryDetail";
        public const string GET_BILLING_HISTORY_SUMMARY = "https://apps.provider.example/eportal/eBilling/api/getBillingUsageHistorySummary";
        public const string GET_INVOICES = "https://apps.provider.example/eportal/eBilling/api/getInvoices";
        public const string SEND_INVOICE_OTP = "https://apps.provider.example/eportal/eBilling/api/sendInvoiceOTP";
        public const string SEND_INVOICE_PDF = "https://apps.provider.example/eportal/eBilling/api/sendInvoicePDF";
        public const string GET_ACCOUNT_OUTSTANDING_BALANCE = "https://apps.provider.example/eportal/eCustomer/api/getAccountOutstandingBalance";
        public const string GET_ACCOUNT_FINANCIAL_SUMMARY = "https://apps.provider.example/eportal/eBilling/api/getAccountFinancialSummary";
        public const string GET_CUSTOMER_BILLING_INFORMATION = "https://apps.provider.example/eportal/eCustomer/api/getCustomerBillingAccountInformation";
        /// <summary>
        /// Built on each read by appending to a base-class prefix rather than stored as a constant.
        /// </summary>
        public string GET_BALANCE_PUBLIC => ONNET_PUBLIC_HTTPS + "getBalance";
        public string GET_BALANCE_PROTECTED => ONNET_PROTECTED_HTTPS + "getBalance";
        #endregion

        #region Constructor
        public BillingService(IHttpService HttpService) : base(HttpService)
        {

        }
        #endregion

        #region BillingService
        public async Task<GetCustomerAssociatedAccountResponse> GetCustomerAccountsAsync(string viewName)
        {
            // No body is sent; only the endpoint, the flag and the view name go to PostAsync.
            // Every PostAsync call in this class passes true as its second argument.
            var response = await HttpService.PostAsync<GetCustomerAssociatedAccountResponse>(GET_CUSTOMER_ACCOUNTS, true, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<GetBillingUsageHistoryDetailResponse> GetBillingUsageHistoryDetailAsync(string serviceId, DateTime startDate, DateTime endDate, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            serviceData.Add("serviceid", serviceId);
            // The K specifier writes the offset from the DateTime's Kind: "Z" for Utc, the local
            // offset such as +02:00 for Local, and nothing for Unspecified. The same moment can
            // therefore reach the server in three shapes.
            serviceData.Add("startdate", startDate.ToString("yyyy-MM-ddTHH:mm:ssK", CultureInfo.InvariantCulture));
            serviceData.Add("enddate", endDate.ToString("yyyy-MM-ddTHH:mm:ssK", CultureInfo.InvariantCulture));
            AddParamsVersion(serviceData, 1);

            var response = await HttpService.PostAsync<GetBillingUsageHistoryDetailResponse>(GET_BILLING_HISTORY, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<GetBillingUsageHistorySummaryResponse> GetBillingUsageHistorySummaryAsync(int summaryType, DateTime billMonth, string accountNumber, string msisdn, string viewName)
        {

            var serviceData = new Dictionary<string, object>();
            serviceData.Add("summaryType", summaryType);
            // Moves billMonth back to the first of its month, keeping the time of day. For
            // example, day 17 gives AddDays(-16), and day 1 gives AddDays(0).
            billMonth = billMonth.AddDays(1-billMonth.Day);
            // Formats and upper-cases the month, e.g. 01/MAR/2024; the invariant culture keeps
            // the month name and separator the same on every device.
            serviceData.Add("billMonth", billMonth.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture).ToUpperInvariant());
            serviceData.Add("accountNumber", accountNumber);
            // msisdn is optional and skipped when null or empty, while accountNumber is sent even
            // when null.
            if (!string.IsNullOrEmpty(msisdn))
            {
                serviceData.Add("msisdn", msisdn);
            }

            // This endpoint gets version 2, unlike the version 1 used by every other call in this
            // class.
            AddParamsVersion(serviceData, 2);

            var response = await HttpService.PostAsync<GetBillingUsageHistorySummaryResponse>(GET_BILLING_HISTORY_SUMMARY, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<GetAccountOutstandingBalanceResponse> GetAccountOutstandingBalanceAsync(string banOrCrmFaId, string source, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            // banOrCrmFaId and source are sent unchecked, null included.
            serviceData.Add("banOrCrmFaId", banOrCrmFaId);
            serviceData.Add("source", source);
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<GetAccountOutstandingBalanceResponse>(GET_ACCOUNT_OUTSTANDING_BALANCE, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<GetAccountFinancialSummaryResponse> GetAccountFinancialSummaryAsync(string accountNumber, string startDate, string endDate, string startPeriod, string endPeriod, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            serviceData.Add("accountNumber", accountNumber);
            // The four date and period values are passed through as given strings, so the caller
            // owns their format.
            serviceData.Add("startDate", startDate);
            serviceData.Add("endDate", endDate);
            serviceData.Add("startPeriod", startPeriod);
            serviceData.Add("endPeriod", endPeriod);
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<GetAccountFinancialSummaryResponse>(GET_ACCOUNT_FINANCIAL_SUMMARY, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<GetInvoiceResponse> GetInvoicesAsync(string baID, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            serviceData.Add("baID", baID);
            // The window is fixed at six months back from today's local date. AddMonths clamps the
            // day, so from day 31 into a 30-day month it lands on day 30.
            serviceData.Add("fromdate", DateTime.Today.AddMonths(-6).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            serviceData.Add("todate", DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<GetInvoiceResponse>(GET_INVOICES, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<SendInvoiceOTPResponse> SendInvoiceOTPAsync(string email, string docId, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            serviceData.Add("emailAddress", email);
            serviceData.Add("docID", docId);
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<SendInvoiceOTPResponse>(SEND_INVOICE_OTP, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<SendInvoiceOTPResponse> SendInvoicePDFAsync(string otp, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            // Only the otp goes in this body. The result is read as SendInvoiceOTPResponse, the
            // same type SendInvoiceOTPAsync returns.
            serviceData.Add("otp", otp);
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<SendInvoiceOTPResponse>(SEND_INVOICE_PDF, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<GetBalanceResponse> GetBalanceAsync(string msisdn, string viewName)
        {
            // Skips the body and version steps and returns the HTTP service's result directly,
            // with no Response property to unwrap. msisdn is the only value passed.
            var response = await HttpService.getBalanceONNET(msisdn).ConfigureAwait(false);
            return response;
        }

        public async Task<GetCustomerBillingAccountInformationResponse> GetCustomerBillingAccountInformationAsync(string crmCustomerId, string source, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            // crmCustomerId and source are sent as given, with no empty check.
            serviceData.Add("crmCustomerId", crmCustomerId);
            serviceData.Add("source", source);
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<GetCustomerBillingAccountInformationResponse>(GET_CUSTOMER_BILLING_INFORMATION, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        #endregion
    }
}
