using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Managers.Settings;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Models.ViewModels;
using ZentaNo.Models;
using InternationalRoamingResponse = IxteRia.Mobile.Models.MADModels.Responses.InternationalRoamingResponse;

namespace IxteRia.Mobile.MADManagers
{
    /// <summary>
    /// Product manager methods that includes voucher and bundle purchasing,
    /// subscriber opt methods and roaming services calls.
    /// </summary>
    public interface IProductsManager
    {
        /// <summary>
        /// Gets the eligible bundles.
        /// </summary>
        Task<List<GetEligibleBundlesResponse.BundleType>> GetEligibleBundlesAsync(string msisdn, string viewName);

        /// <summary>
        /// Purchases the bundle.
        /// </summary>
        /// <returns>The bundle ASYNC.</returns>
        Task<PurchaseBundleResponse> PurchaseBundleAsync(string msisdn, string bundleRef, string viewName);

        /// <summary>
        /// Redeems the voucher async.
        /// </summary>
        Task<RedeemVoucherResponse> RedeemVoucherAsync(string msisdn, string voucherNumber, string viewName);

        /// <summary>
        /// Get a users account details for a specific product by product id
        /// </summary>
        /// <param name="productId">The users account id, or product id</param>
        Task<AccountDetailsModel> GetAccountDetailsAsync(string productId, string viewName);

        /// <summary>
        /// Roaming status is read through a product configuration response.
        /// </summary>
        Task<GetProductConfigurationResponse> GetRoamingStatusProductsAsync(string msisdn, string viewName);

        /// <summary>
        /// roamingOption and action are free strings passed through as given.
        /// </summary>
        Task<InternationalRoamingResponse> InternationalRoamingAsync(string serviceId, string roamingOption, string action, string viewName);

        /// <summary>
        /// Limits are looked up by CRM customer, while the setters below use an MSISDN.
        /// </summary>
        Task<MaxCreditSpendLimitResponse> GetMaxCreditSpendLimitAsync(string crmCustomerId, string viewName);

        /// <summary>
        /// The amount is a double, with the same signature as the permanent limit setter below.
        /// </summary>
        Task<string> SetAdditionalSpendLimitAsync(string msisdn, double amount, string viewName);

        /// <summary>
        /// Permanent limit, as distinct from the additional limit above.
        /// </summary>
        Task<string> SetPermanentSpendLimitAsync(string msisdn, double amount, string viewName);

        /// <summary>
        /// serviceName chooses which usage is returned.
        /// </summary>
        Task<BaseResourceModel> GetPrirodexInternetServiceUsageAsync(string serviceId, ServiceName serviceName, string viewName);

        /// <summary>
        /// Gets the current additional and permanent spend limit amounts for the given MSISDN.
        /// </summary>
        Task<SpendLimitsModel> GetSpendLimitsAsync(string msisdn, string viewName);

        /// <summary>
        /// Queries transferable resources async.
        /// </summary>
        Task<QueryTransferableResourcesResponse> GetQueryTransferableResourcesAsync(string donorMsisdn, string recipientMsisdn, string viewName);

        /// <summary>
        /// Intiates query transferable gb resources async.
        /// </summary>
        Task<InitiateQueryTransferableResourcesResponse> InitiateQueryTransferableResourcesAsync(string requestor, string donor,string recipient, int amount, string viewName);

        /// <summary>
        /// Returns the Complete response type, not the Initiate type of the method above.
        /// </summary>
        Task<CompleteQueryTransferableResourcesResponse> InitiateQueryTransferableResourcesPublicAsync(string requestor, string donor, string recipient, int amount, string viewName);

        /// <summary>
        /// Gets the free resources async.
        /// </summary>
        /// <returns>The free resources async.</returns>
        Task<List<GetFreeResourceModel>> GetFreeResourcesAsync(string msisdn, string viewName);

        /// <summary>
        /// Intiates transfer air time async.
        /// </summary>
        Task<InitiateTransferAirtimeResponse> InitiateTransferAirtimeAsync(string requestor, string donor, string recipient, int amount, string viewName);
        /// <summary>
        /// Returns CompleteTransferAirtimeResponse even though its name says Initiate.
        /// </summary>
        Task<CompleteTransferAirtimeResponse> InitiateTransferAirtimePublicAsync(string requestor, string donor, string recipient, int amount, string viewName);

        /// <summary>
        /// Takes no requestor or amount; the resource and denomination strings describe the
        /// transfer.
        /// </summary>
        Task<CompleteTransferDataResponse> InitiateTransferDataAsync(string donor, string recipient, string resource, string denomination, string viewName);

        /// <summary>
        /// Completes the transfer air time async.
        /// </summary>
        Task<CompleteTransferAirtimeResponse> CompleteTransferAirtimeAsync(string otp, string msisdn, string viewName);
        /// <summary>
        /// The data completion call returns the airtime response type.
        /// </summary>
        Task<CompleteTransferAirtimeResponse> CompleteTransferDataAsync(string otp, string msisdn, string viewName);

        /// <summary>
        /// type says whether banOrServiceNumber holds a BAN or a service number.
        /// </summary>
        Task UpdateAccountServiceFriendlyNameAsync(string type, string banOrServiceNumber, string friendlyName, string viewName);

        /// <summary>
        /// Gets the associated products async.
        /// </summary>
        /// <returns>The associated products async.</returns>
        Task<List<MyProductItemViewModel>> GetAssociatedProductsAsync(List<GetCustomerAssociatedServicesResponse.AssociatedServices> associatedServices);
        
        /// <summary>
        /// Gets the nearest usage or top up resource ASYNC.
        /// </summary>
        Task<MyProductItemSummary> GetNearestUseOrDoneResourceAsync(ProductType type, string msisdn, string viewName, string customerId = "", string ban = "", string productId = "");

        /// <summary>
        /// Requests the subscriber opt out async.
        /// </summary>
        /// <returns>NoResponse or Exception</returns>
        Task<Object> RequestSubscriberOptOutAsync(string subscriberMsisdn, string partnerMsisdn, string partnerId, string tokenId, string viewName);


        /// <summary>
        /// Gets pukcode
        /// </summary>
        /// <param name="msisdn"></param>
        /// <param name="password"></param>
        /// <param name="viewName"></param>
        /// <returns></returns>
        Task<string> GetPukAsync(string msisdn, string password, string viewName);

        /// <summary>
        /// The coverage check takes both an address string and coordinates.
        /// </summary>
        Task<CoverageDetail> CheckAddressCoverageAsync(string toAddress, LatLong latLong, string viewName);

        /// <summary>
        /// Looked up by customer and BAN, not by MSISDN.
        /// </summary>
        Task<BaseResourceModel> GetFixedVoiceFreeResourcesAsync(string customerId, string ban, string viewName);

        /// <summary>
        /// Gets the subscription details for MSISDN.
        /// </summary>
        Task<SubscriptionDetailsResponse> GetSubscriptionDetailsAsync(string msisdn, string viewName);

        /// <summary>
        /// Returns the email address as a plain string.
        /// </summary>
        Task<string> GetProductEmailAddressAsync(string productId, string viewName);

        /// <summary>
        /// Opt-in history for the subscriber MSISDN.
        /// </summary>
        Task<GetDoubleOptInHistoryResponse> GetDoubleOptInHistoryAsync(string subscriberMsisdn, string viewName);

        /// <summary>
        /// Returns the nested Product payload directly.
        /// </summary>
        Task<GetProductResponse.Product> GetProductAsync(string productId, string viewName);
        /// <summary>
        /// Eligibility is checked from startDate for an ISP access user name.
        /// </summary>
        Task<GetISPRechargeEligibilityResponse.GetISPRechargeEligibilityPayload> GetISPRechargeEligibilityAsync(string ispAccessUserName, DateTime startDate, string viewName);

        /// <summary>
        /// The result depends on both product type and plan type.
        /// </summary>
        Task<FeasibilityMatrixResponse> GetFeasibilityMatrixAsync(string msisdn, ProductType productType, PlanType planType, string viewName);
        /// <summary>
        /// The current option is returned as a string.
        /// </summary>
        Task<string> GetOutOfBundleBehaviour(string msisdn, string viewname);
        /// <summary>
        /// The new option is sent as a free string, and a string comes back.
        /// </summary>
        Task<string> SetOutOfBundleBehaviour(string msisdn, string newOOBoption, string viewname);

        /// <summary>
        /// rechargeType is passed as a double.
        /// </summary>
        Task<GetEmergencyTopUpEligibilityResponse> GetEmergencyTopUpEligibilityAsync(string msisdn, double rechargeType, string viewname);
        /// <summary>
        /// Uses the same response type as the eligibility check above.
        /// </summary>
        Task<GetEmergencyTopUpEligibilityResponse> RegisterEmergencyTopUpAsync(string msisdn, string viewname);
        /// <summary>
        /// Dates are passed as strings; their format is up to the caller.
        /// </summary>
        Task<HistoryResponse> EmergencyTopUpHistoryAsync(string msisdn, string startDate, string endDate, string viewname);
        /// <summary>
        /// The indicator is an int, while loanAmount and simulation are strings.
        /// </summary>
        Task<PurchaseAdvanceResponse> getAdvanceAsync(string msisdn,int indicator,string loanAmount,string bundleName,string simulation,string viewName);
    }
}
