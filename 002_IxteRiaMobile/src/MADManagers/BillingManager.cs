/*
 * Builds billing data for the mobile app by combining the billing and customer services with the
 * accounts and services that the user account manager reports for the signed-in user. Some calls
 * return the service response almost as is. Others turn raw payloads into view models: usage
 * totals per month for each charge type, a six-month bill history, and one bill item per billing
 * account, fetched at the same time. Contact details and a selected bill item are kept in
 * PrirodexCache under fixed keys, and InvalidateMyBillItemAsync clears both.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using IxteRia.Mobile.Exceptions;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Models.MADModels.Changes;
using IxteRia.Mobile.Helpers;
using System.Runtime.CompilerServices;
using IxteRia.Mobile.Services.MADServices;

namespace IxteRia.Mobile.MADManagers
{
    /// <summary>
    /// Some methods run the inherited CheckServiceResponse on a service result before using it; the
    /// balance, financial summary, invoice, OTP and account-information calls return or read the
    /// response without it.
    /// </summary>
    public class BillingManager : BaseManager, IBillingManager
    {
        private readonly IBillingService _billingService;
        private readonly ICustomerService _customerService;
        private readonly IUserAccountManager _userAccountManager;

        public BillingManager(IBillingService billingService, ICustomerService customerService, IUserAccountManager userAccountManager)
        {
            _billingService = billingService;
            _customerService = customerService;
            _userAccountManager = userAccountManager;
        }

        /// <summary>
        /// Keeps only the associated services whose AccountNumber equals accountId and requests a
        /// usage detail page for each one in turn. The list keeps the order of the associated
        /// services.
        /// </summary>
        public async Task<List<GetBillingUsageHistoryDetailResponse>> GetBillingUsageHistoryDetailsForAccountAsync(
            string accountId, 
            DateTime startDate, 
            DateTime endDate, 
            string viewName)
        {
            var associatedServices = await _userAccountManager.GetAssociatedServicesAsync(viewName, nameof(GetBillingUsageHistoryDetailsForAccountAsync));
            var resp = new List<GetBillingUsageHistoryDetailResponse>();

            // The Where and ToList run here, before the try block; the projection runs later, as
            // the loop enumerates it.
            var serviceNumbers = associatedServices
                .Where(x => x.AccountNumber == accountId)
                .ToList()
                .Select(x => new
                {
                    x.BanNumber,
                    x.Source,
                    x.FinancialAccountId,
                    x.FriendlyName,
                    x.ServiceNumber
                });

            // Each request is awaited before the next one starts. If any request throws, the loop
            // stops, the exception is swallowed and the pages already collected are returned, so
            // callers can get a short list or an empty one.
            try
            {
                foreach (var serviceNumber in serviceNumbers)
                {
                    var page = await GetBillingUsageHistoryDetailAsync(serviceNumber.ServiceNumber, startDate, endDate, viewName);
                    resp.Add(page);
                }
            }
            catch (ExceptionWithPrirodexResponseCodes)
            {
            }
            catch (Exception)
            {

            }
            return resp;
        }

        /// <summary>
        /// Passes the response through CheckServiceResponse before returning it, so whatever that
        /// check does on a failed result happens before the caller sees the data.
        /// </summary>
        public async Task<GetBillingUsageHistoryDetailResponse> GetBillingUsageHistoryDetailAsync(
            string serviceId, 
            DateTime startDate,
            DateTime endDate, 
            string viewName)
        {
            var resp = await _billingService.GetBillingUsageHistoryDetailAsync(
                serviceId, 
                startDate, 
                endDate, 
                viewName)
                .ConfigureAwait(false);

            CheckServiceResponse(resp);

            return resp;
        }

        /// <summary>
        /// Turns the summary's generic rows of named columns into typed models, one model per row,
        /// in row order.
        /// </summary>
        public async Task<List<BillingUsageSummaryItemModel>> GetBillingUsageHistorySummaryAsync(
            int summaryType,
            DateTime billMonth, 
            string accountNumber,
            string msisdn,
            string viewName)
        {
            var resp = await _billingService.GetBillingUsageHistorySummaryAsync(
                summaryType,
                billMonth, 
                accountNumber, 
                msisdn, 
                viewName)
                .ConfigureAwait(false);

            CheckServiceResponse(resp);

            var result = new List<BillingUsageSummaryItemModel>();

            // A missing payload or missing row list gives an empty list rather than an exception.
            if (resp?.Payload?.ResultRow == null)
            {
                return result;
            }

            foreach (var row in resp?.Payload?.ResultRow)
            {
                // Columns are found by name regardless of case, because each name is upper-cased
                // before the match. A column that is absent makes FirstOrDefault return null, so
                // reading ColumnValue throws. For CALL_DURATION, USAGE_MB, CHARGE_AMT and TOTAL a
                // value of "-" becomes 0. CHARGE_AMT is parsed with the invariant culture, so
                // "12.50" gives 12.5 on any device locale. The dates and the other numbers use the
                // current culture.
                var viewModel = new BillingUsageSummaryItemModel
                {
                    BillMonth = DateTime.Parse(row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "BILL_MONTH").ColumnValue),
                    ReportNumber = int.Parse(row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "REPORT_NO").ColumnValue),
                    BaNumber = row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "BA_NO").ColumnValue,
                    CustomerId = row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "CUSTOMER_ID").ColumnValue,
                    StartDate = DateTime.Parse(row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "START_DATE_TIME").ColumnValue),
                    Product = row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "PRODUCT").ColumnValue,
                    OriginatingMsisdn = row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "ORIGINATING_MSISDN").ColumnValue,
                    DestinationMsisdn = row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "DESTINATION_MSISDN").ColumnValue,
                    CallDuration = row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "CALL_DURATION").ColumnValue == "-" ? 0 : int.Parse(row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "CALL_DURATION").ColumnValue),
                    UsageMb = row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "USAGE_MB").ColumnValue == "-" ? 0 : int.Parse(row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "USAGE_MB").ColumnValue),
                    EventType = row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "EVENT_TYPE").ColumnValue,
                    Duration = row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "DURATION").ColumnValue,
                    ChargeAmount = row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "CHARGE_AMT").ColumnValue == "-" ? 0 : double.Parse(row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "CHARGE_AMT").ColumnValue, CultureInfo.InvariantCulture),
                    Total = row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "TOTAL").ColumnValue == "-" ? 0 : int.Parse(row.Column.FirstOrDefault(x => x.ColumnName?.ToUpper() == "TOTAL").ColumnValue)
                };

                result.Add(viewModel);
            }

            return result;
        }

        /// <summary>
        /// Makes the same service call as GetBillingUsageHistoryDetailAsync, then folds
        /// Payload.BillingUsage into monthly totals per usage type through Map.
        /// </summary>
        public async Task<UsageHistoryTypeViewModel> GetBillingUsageHistoryDetailMonthlyAsync(
            string serviceId,
            DateTime startDate,
            DateTime endDate,
            string viewName,
            [CallerMemberName] string callerName = "")
        {
            var resp = await _billingService.GetBillingUsageHistoryDetailAsync(
                serviceId,
                startDate,
                endDate,
                viewName)
                .ConfigureAwait(false);

            CheckServiceResponse(resp);

            return Map(resp.Payload.BillingUsage);
        }

        /// <summary>
        /// Returns the service response unchanged.
        /// </summary>
        public async Task<GetAccountOutstandingBalanceResponse> GetAccountOutstandingBalanceAsync(string customerId, string source, string viewName)
        {
            var response = await _billingService.GetAccountOutstandingBalanceAsync(customerId, source, viewName).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Returns the service response unchanged; the dates and periods are passed on as strings,
        /// exactly as given.
        /// </summary>
        public async Task<GetAccountFinancialSummaryResponse> GetAccountFinancialSummaryAsync(string accountNumber, string startDate, string endDate, string startPeriod, string endPeriod, string viewName)
        {           
            var response = await _billingService.GetAccountFinancialSummaryAsync(accountNumber, startDate, endDate, startPeriod, endPeriod, viewName).ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// Reuses the financial summary call and reshapes its payload into the six months before
        /// the current one.
        /// </summary>
        public async Task<CurrentBillHistory> GetCurrentBillMonthlySummaryAsync(string accountNumber, string startDate, string endDate, string startPeriod, string endPeriod, string viewName)
        {
            var response = await _billingService.GetAccountFinancialSummaryAsync(accountNumber, startDate, endDate, startPeriod, endPeriod, viewName).ConfigureAwait(false);
            
            return Map(response.Payload);
        }

        /// <summary>
        /// True only when ResultCode is 0; any other code gives false.
        /// </summary>
        public async Task<bool> SendInvoiceOTPAsync(string email, string docId, string viewName)
        {
            var response = await _billingService.SendInvoiceOTPAsync(email, docId, viewName).ConfigureAwait(false);
            return response.ResultCode == 0 ? true : false;
        }

        /// <summary>
        /// Only the OTP and view name go to the service, not the email or document id used to
        /// request the OTP.
        /// </summary>
        public async Task<bool> SendInvoicePDFAsync(string otp, string viewName)
        {
            var response = await _billingService.SendInvoicePDFAsync(otp, viewName).ConfigureAwait(false);
            return response.ResultCode == 0 ? true : false;
        }

        /// <summary>
        /// Builds one bill item per distinct billing account that has at least one associated
        /// service and fetches their balances at the same time. Accounts and services are loaded
        /// before the try block, so a failure there reaches the caller.
        /// </summary>
        public async Task<MyBillingAccountResult?> GetCustomerBillsAsync(string viewName)
        {
            var accounts = await _userAccountManager.GetAssociatedAccountsAsync(viewName, nameof(GetCustomerBillsAsync));
            var services = await _userAccountManager.GetAssociatedServicesAsync(viewName, nameof(GetCustomerBillsAsync));

            var billItemTasks = new List<Task<MyBillItemViewModel?>>();

            // Keeps the first account seen for each BanNumber. It then drops accounts whose
            // PayType is "PR" and those with DomainIndicator "M" that also have BilledOnCMSS "Y".
            // For example, accounts A, A, B give the first A and B.
            var distinctAccounts = accounts
                .Select(x => x.BanNumber)
                .GroupBy(x => x)
                .Select(x => x.FirstOrDefault())
                .ToList()
                .Select(x => accounts.FirstOrDefault(y => y.BanNumber == x))
                .ToList()
                .Where(x => x.PayType != "PR" 
                                        && 
                                        !(x.DomainIndicator == "M" && x.BilledOnCMSS == "Y"))
                .ToList();

            try
            {
                foreach (var account in distinctAccounts)
                {
                    // Accounts with no matching services produce no task, so they never appear in
                    // the result.
                    var accountServices = services.ToList().Where(x => x.BanNumber == account.BanNumber).ToList();

                    if (accountServices.Count > 0)
                    {
                        billItemTasks.Add(GetMyBillItemAsync(accountServices, account, viewName));
                    }
                }

                // WhenAll finishes only after every task has completed. That lets ProcessBillItems
                // read each task's Exception and Result without blocking.
                await Task.WhenAll(billItemTasks);

                return ProcessBillItems(billItemTasks);
            }
            catch
            {
                // WhenAll rethrows when any task faults. Building the result here keeps the
                // accounts that succeeded and flags HasErrors for the rest.
                return ProcessBillItems(billItemTasks);
            }
        }

        /// <summary>
        /// Joins the number and name with a space, so a street number of 12 and name "Main Rd" give
        /// "12 Main Rd". When StreetAddress is null the result is null.
        /// </summary>
        public async Task<string> GetStreetAddressAsync(string crmContactId, int startIndex, int pageSize, string viewName)
        {
            var result = await GetCRMContactDetailsAsync(crmContactId, startIndex, pageSize, viewName).ConfigureAwait(false);

            return result.Payload.Addresses.StreetAddress != null ? $"{result.Payload.Addresses.StreetAddress?.StreetNumber} {result.Payload.Addresses.StreetAddress?.StreetName}" : default;
        }

        /// <summary>
        /// Reads the title from the same cached contact details as GetStreetAddressAsync.
        /// </summary>
        public async Task<string> GetProfileTitleAsync(string crmContactId, int startIndex, int pageSize, string viewName)
        {
            var result = await GetCRMContactDetailsAsync(crmContactId, startIndex, pageSize, viewName).ConfigureAwait(false);

            return result.Payload.PersonalDetails.Title;
        }

        /// <summary>
        /// The cache key is the constant BILLING_ADDRESS alone, not crmContactId. Once an entry
        /// exists, it is returned for any contact id, start index or page size until
        /// InvalidateMyBillItemAsync removes it.
        /// </summary>
        public async Task<GetCRMContactDetailsResponse> GetCRMContactDetailsAsync(string crmContactId, int startIndex, int pageSize, string viewName, [CallerMemberName] string callerName = "")
        {
            // Becomes true only when the cache has no entry and the fetch delegate runs.
            var isCleanRequest = false;

            var result = await PrirodexCache.GetOrFetchObject(Constants.BILLING_ADDRESS, async () =>
            {
                isCleanRequest = true;

                var response = await _customerService.GetCRMContactDetailsAsync(crmContactId, startIndex, pageSize, viewName).ConfigureAwait(false);
                return response;
            });

            return result;
        }

        /// <summary>
        /// Returns just the payload of the balance response.
        /// </summary>
        public async Task<GetBalanceResponse.GetBalancePayload> GetBalanceAsync(string msisdn, string viewName)
        {
            var response = await _billingService.GetBalanceAsync(msisdn, viewName).ConfigureAwait(false);

            return response.Payload;
        }

        /// <summary>
        /// Returns the service response unchanged.
        /// </summary>
        public async Task<GetCustomerBillingAccountInformationResponse> GetCustomerBillingAccountInformationAsync(string crmCustomerId, string source, string viewName)
        {
            var response = await _billingService.GetCustomerBillingAccountInformationAsync(crmCustomerId, source, viewName).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Returns the invoice list from the payload directly.
        /// </summary>
        public async Task<List<GetInvoiceResponse.Invoice>> GetInvoicesAsync(string baID, string viewName)
        {
            var response = await this._billingService.GetInvoicesAsync(baID, viewName).ConfigureAwait(false);

            return response.Payload.Invoices;
        }

        #region RetrieveCachedCardData

        /// <summary>
        /// Sorts usage records by time and adds each one to the Voice, Data, Sms or WifI bucket,
        /// depending on its charge type. The charge type is matched regardless of case against
        /// "voice", "gprs", "sms" and "wi-fi"; other types are ignored. Because the input is
        /// sorted, months are added in date order.
        /// </summary>
        private UsageHistoryTypeViewModel Map(GetBillingUsageHistoryDetailResponse.BillingUsageHistoryDetail response)
        {
            var result = new UsageHistoryTypeViewModel();

            var incomingOrdered = response.UsageHistoryDetails.OrderBy(x => x.UsageDateTime);

            foreach (var incoming in incomingOrdered)
            {
                if (incoming.ChargeType.ToLower() == "voice")
                {
                    UpdateUsage(result.Voice, incoming, UsageHistoryType.UsageHistoryTypeVoice);
                }

                if (incoming.ChargeType.ToLower() == "gprs")
                {
                    UpdateUsage(result.Data, incoming, UsageHistoryType.UsageHistoryTypeData);
                }

                if (incoming.ChargeType.ToLower() == "sms")
                {
                    UpdateUsage(result.Sms, incoming, UsageHistoryType.UsageHistoryTypeSms);
                }

                if (incoming.ChargeType.ToLower() == "wi-fi")
                {
                    UpdateUsage(result.WifI, incoming, UsageHistoryType.UsageHistoryTypeWiFi);
                }
            }

            return result;
        }

        /// <summary>
        /// Groups account summaries by invoice number and builds exactly six monthly entries, one
        /// for each of the six months before the current one. Each target uses the last day of its
        /// month, so a February target falls on the 29th in a leap year.
        /// </summary>
        private CurrentBillHistory Map(GetAccountFinancialSummaryPayload payload)
        {
            var accountSummariesGroup = payload.FinancialAccount.AccountSummaries
               .OrderBy(x => x.BillMonth)
               .GroupBy(x => x.InvoiceNumber)
               .ToList();

            var result = new CurrentBillHistory
            {
                FinancialAccount = payload.FinancialAccount,
                AccountNumber = payload.FinancialAccount.AccountNumber,
                BaNumber = payload.FinancialAccount.BaNumber,
                Invoices = new List<CurrentBillMonthlySummaryModel>()
            };

            // Starting at 1 leaves out the current month. If today is in March, i = 1..6 gives
            // February back to the previous September.
            for (int i = 1; i < 7; i++)
            {
                var forTargetDate = DateTime.Today.AddMonths(-i);
                var lastDay = DateTime.DaysInMonth(forTargetDate.Year, forTargetDate.Month);
                var targetMonth = new DateTime(forTargetDate.Year, forTargetDate.Month, lastDay);


                // Comparing "MMyy" strings matches month and two-digit year, so the day is
                // ignored. A group qualifies only if every summary in it falls in that month; a
                // group that spans two months matches none. The first matching group wins, and its
                // first summary supplies the totals.
                var accSummary = accountSummariesGroup.FirstOrDefault(x => x.All(y => y.BillMonth.ToString("MMyy") == targetMonth.ToString("MMyy")))?.FirstOrDefault();

                if (accSummary is not null)
                {

                    result.Invoices.Add(
                new CurrentBillMonthlySummaryModel
                {
                    ForDate = accSummary.BillMonth,
                    PaymentDueDate = accSummary.PaymentDueDate,
                    Value = accSummary.TotalOutstandingAmt,
                    IsOutstanding = IsOutstanding(accSummary),
                    AccountSummaries = accountSummariesGroup.FirstOrDefault(x => x.All(y => y.BillMonth.ToString("MMyy") == targetMonth.ToString("MMyy")))?.ToList() ?? new List<AccountSummary>() { new AccountSummary() }
                });
                }
                else
                {
                    // Months with no invoice still get an entry, with value 0 and a single empty
                    // AccountSummary. That keeps the count at six.
                    result.Invoices.Add(
                        new CurrentBillMonthlySummaryModel
                        {
                            ForDate = targetMonth,
                            PaymentDueDate = targetMonth,
                            Value = 0,
                            IsOutstanding = false,
                            AccountSummaries = new List<AccountSummary>() { new AccountSummary() }
                        });
                }

            }

            // The loop produced the newest month first; this puts the entries in oldest-to-newest
            // order.
            result.Invoices = result.Invoices.OrderBy(x => x.ForDate).ToList();

            return result;
        }



        /// <summary>
        /// Finds the month entry with the same month and two-digit year as the record and adds to
        /// it, or creates a new entry with this record's amount. For example, voice records of 60
        /// and 30 in one month give a single entry of 90 Seconds.
        /// </summary>
        private void UpdateUsage(UsageHistoryDetailViewModel usageDetail, GetBillingUsageHistoryDetailResponse.UsageHistoryDetailModel usageItem, UsageHistoryType type)
        {
            var month = usageDetail.Months.FirstOrDefault(x => x.MonthDate.ToString("MMyy") == usageItem.UsageDateTime.ToString("MMyy"));
            if (month == null)
            {
                usageDetail.Months.Add(new UsageHistoryMonthViewModel { MonthDate = usageItem.UsageDateTime, UsageAmount = CalculateUsage(type, usageItem), UnitOfMeasure = CalculateUnitOfMeasure(type) });
            }
            else
            {
                month.UsageAmount += CalculateUsage(type, usageItem);
            }
        }

        /// <summary>
        /// For the source "NGBSS", matched after trimming and regardless of case, the balance is
        /// requested with CRMFinancialAccountID and Amount comes from BillAmount. Every other
        /// source uses BanNumber and CustomerAccountBalance. A service exception faults the
        /// returned task, which ProcessBillItems then counts as an error.
        /// </summary>
        private async Task<MyBillItemViewModel?> GetMyBillItemAsync(List<GetCustomerAssociatedServicesResponse.AssociatedServices> services, CustomerAssociatedAccountsModel account, string viewName)
        {
            string banOrCrmFaId = account.Source.Trim().ToUpper() == "NGBSS" ? account.CRMFinancialAccountID : account.BanNumber;
            var accountBalanceResponse = await this._billingService.GetAccountOutstandingBalanceAsync(banOrCrmFaId, account.Source, viewName);

            var billItem = new MyBillItemViewModel
            {
                AssociatedServiceList = services,
                AccountBalance = accountBalanceResponse.Payload,
                Title = account.FriendlyName,
                BanOrCrmFaId = banOrCrmFaId,
                Source = account.Source.Trim().ToUpper(),
                BanNumber = account.BanNumber,
                ContactId = account.CRMContactId,
                CrmCustomerId = account.CRMCustomerId,
                AccountType = MapToAccountType(account.DomainIndicator),
                DomainIndicator = account.DomainIndicator
            };

            if (account.Source.Trim().ToUpper() == "NGBSS")
            {
                billItem.Amount = accountBalanceResponse.Payload.BillAmount;
            }
            else
            {
                billItem.Amount = accountBalanceResponse.Payload.CustomerAccountBalance;
            }

            return billItem;
        }

        #endregion RetrieveCachedCardData

        #region Private Mapping Methods

        /// <summary>
        /// Data and Wi-Fi totals add up the record's Cost; voice and SMS add up its UsageAmount.
        /// </summary>
        private double CalculateUsage(UsageHistoryType type, GetBillingUsageHistoryDetailResponse.UsageHistoryDetailModel usageItem)
        {
            return type == UsageHistoryType.UsageHistoryTypeData || type == UsageHistoryType.UsageHistoryTypeWiFi ? usageItem.Cost : usageItem.UsageAmount;
        }

        /// <summary>
        /// Gives the unit label stored on a newly created month entry; later additions to that
        /// month keep it.
        /// </summary>
        private string CalculateUnitOfMeasure(UsageHistoryType type)
        {
            switch (type)
            {
                case UsageHistoryType.UsageHistoryTypeData: return "MB";
                case UsageHistoryType.UsageHistoryTypeSms: return "SMSs";
                case UsageHistoryType.UsageHistoryTypeVoice: return "Seconds";
                case UsageHistoryType.UsageHistoryTypeWiFi: return "MB";
                default: return "Unknown";
            }
        }
        private bool IsOutstanding(AccountSummary invoice)
        {
            return false;
        }

        /// <summary>
        /// Called with the account's DomainIndicator. The match is exact and case-sensitive: "B"
        /// maps to Fixed, "M" to Mobile, and anything else, including null, to Unknown.
        /// </summary>
        private AccountType MapToAccountType(string source)
        {
            switch (source)
            {
                case "B": return AccountType.Fixed;
                case "M": return AccountType.Mobile;
            }

            return AccountType.Unknown;
        }

        /// <summary>
        /// Collects the results of tasks that finished without an exception, in task order. Any
        /// faulted task sets HasErrors but leaves the other items in place. An empty task list
        /// gives an empty item list with HasErrors false.
        /// </summary>
        private MyBillingAccountResult ProcessBillItems(List<Task<MyBillItemViewModel?>> billTasks)
        {
            var results = new MyBillingAccountResult();

            var billItems = new List<MyBillItemViewModel>();
            foreach (var billTask in billTasks)
            {
                if (billTask.Exception == null)
                {
                    billItems.Add(billTask.Result);
                }
                else
                {
                    results.HasErrors = true;
                }
            }

            results.BillingItems = billItems;
            return results;
        }

        /// <summary>
        /// Reads the bill item that SetMyBillItemModelAsync stored under BILLING_ITEM.
        /// </summary>
        public async Task<MyBillItemViewModel?> GetMyBillItemModelAsync()
        {
            return await PrirodexCache.GetObject<MyBillItemViewModel>(Constants.BILLING_ITEM);
        }

        public async Task SetMyBillItemModelAsync(MyBillItemViewModel myBillItemModel)
        {
            await PrirodexCache.InsertObject(Constants.BILLING_ITEM, myBillItemModel);
        }

        /// <summary>
        /// Clears the stored bill item and the cached contact details together, so the next
        /// GetCRMContactDetailsAsync call fetches from the customer service again.
        /// </summary>
        public async Task InvalidateMyBillItemAsync()
        {
            await PrirodexCache.Invalidate(Constants.BILLING_ITEM);
            await PrirodexCache.Invalidate(Constants.BILLING_ADDRESS);
        }

        #endregion Private Mapping Methods
    }
}
