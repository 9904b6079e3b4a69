/*
 * Declares product operations: advances and emergency top-up, bundles and vouchers, spend limits,
 * free resources and usage, airtime and data transfers, device or SIM blacklisting, opt-outs,
 * coverage, roaming and out-of-bundle behaviour. Every method takes the calling view's name. Each
 * returns a typed response model except BlacklistDeviceSimAsync, which returns a string. Amounts
 * are double for airtime and spend limits, int for transferable-resource queries and a string for
 * advance loans.
 */
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Models.MADModels.Responses;
using System.Threading.Tasks;

namespace IxteRia.Mobile.Services.MADServices
{
    public interface IProductsService
    {
        /// <summary>
        /// loanAmount and simulation are strings, so the caller must produce any numeric or flag
        /// format.
        /// </summary>
        Task<PurchaseAdvanceResponse> getAdvanceAsync(string msisdn, int indicator, string loanAmount, string bundleName, string simulation, string viewName);    
        Task<HistoryResponse> EmergencyTopUpHistoryAsync(string msisdn, string startDate, string endDate, string viewName);
        /// <summary>
        /// Its name says "register", yet it returns the same eligibility response type as
        /// GetEmergencyTopUpEligibilityAsync.
        /// </summary>
        Task<GetEmergencyTopUpEligibilityResponse> RegisterEmergencyTopUpAsync(string msisdn, string viewName);
        Task<GetEmergencyTopUpEligibilityResponse> GetEmergencyTopUpEligibilityAsync(string msisdn, double rechargeType, string viewName);
        Task<GetEligibleBundlesResponse> GetEligibleBundlesAsync(string msisdn, string viewName);
        Task<PurchaseBundleResponse> PurchaseBundleAsync(string msisdn, string bundleRef, string viewName);
        Task<RedeemVoucherResponse> RedeemVoucherAsync(string msisdn, string voucherNumber, string viewName);
        Task<SubscriptionDetailsResponse> GetSubscriptionDetailsAsync(string msisdn, string viewName);
        Task<MaxCreditSpendLimitResponse> GetMaxCreditSpendLimitAsync(string crmCustomerId, string viewName);
        /// <summary>
        /// The additional and permanent limit setters take the same msisdn and amount but return
        /// different response types. The limit reads, GetMaxCreditSpendLimitAsync and
        /// GetSpendLimitsAsync, are keyed by crmCustomerId instead of msisdn.
        /// </summary>
        Task<SetAdditionalSpendLimitResponse> SetAdditionalSpendLimitAsync(string msisdn, double amount, string viewName);
        Task<SetPermanentSpendLimitResponse> SetPermanentSpendLimitAsync(string msisdn, double amount, string viewName);
        Task<CustomerAssignedProductsResponse> GetCustomerAssignedProductsAsync(string msisdn, string viewName);
        /// <summary>
        /// serviceName is typed by the ServiceName enumeration rather than free text.
        /// </summary>
        Task<PrirodexInternetServiceUsageResponse> GetPrirodexInternetServiceUsageAsync(string serviceId, ServiceName serviceName, string viewName);
        Task<GetSpendLimitsResponse> GetSpendLimitsAsync(string crmCustomerId, string viewName);
        Task<GetFixedVoiceFreeResourcesResponse> GetFixedVoiceFreeResourcesAsync(string customerId, string ban, string viewName);
        Task<GetFreeResourcesResponse> GetFreeResourcesAsync(string msisdn, string viewName);
        /// <summary>
        /// The private initiation returns InitiateTransferAirtimeResponse. The public variant
        /// returns CompleteTransferAirtimeResponse, the same type as the completion calls.
        /// </summary>
        Task<InitiateTransferAirtimeResponse> InitiateTransferAirtimeAsync(string requestorMsisdn, string donorMsisdn, string recipientMsisdn, double amount, string viewName);
        Task<CompleteTransferAirtimeResponse> InitiateTransferAirtimePublicAsync(string requestorMsisdn, string donorMsisdn, string recipientMsisdn, double amount, string viewName);
        /// <summary>
        /// Completion takes the OTP and one msisdn. Data completion also returns
        /// CompleteTransferAirtimeResponse, while InitiateTransferDataAsync returns
        /// CompleteTransferDataResponse.
        /// </summary>
        Task<CompleteTransferAirtimeResponse> CompleteTransferAirtimeAsync(string otp, string msisdn, string viewName);
        Task<CompleteTransferAirtimeResponse> CompleteTransferDataAsync(string otp, string msisdn, string viewName);
        Task<CompleteTransferDataResponse> InitiateTransferDataAsync(string donorMsisdn, string recipientMsisdn, string resource, string denomination, string viewName);
        /// <summary>
        /// amount is an int here, unlike the double used for airtime transfers. The public variant
        /// returns the completion response type.
        /// </summary>
        Task<InitiateQueryTransferableResourcesResponse> InitiateQueryTransferableResourcesAsync(string requestor, string donor, string recipient, int amount, string viewName);
        Task<CompleteQueryTransferableResourcesResponse> InitiateQueryTransferableResourcesPublicAsync(string requestor, string donor, string recipient, int amount, string viewName);
        /// <summary>
        /// blacklistDevice and blacklistSim are adjacent bools, so swapping them still compiles.
        /// additionalInformation is optional and comes after viewName.
        /// </summary>
        Task<string> BlacklistDeviceSimAsync(bool blacklistDevice, bool blacklistSim, string simNumber, string reasonForBlackListing, string contactNumber, bool requiresSimSwap, string viewName, string additionalInformation = "");
        Task<GetDoubleOptInHistoryResponse> GetDoubleOptInHistoryAsync(string subscriberMsisdn, string viewName);
        Task<RequestSubscriberOptOutResponse> RequestSubscriberOptOutAsync(string subscriberMsisdn, string partnerMsisdn, string partnerId, string tokenId, string viewName);

        Task<CheckCoverageResponse> CheckAddressCoverageAsync(string toAddress, IxteRia.Mobile.Models.MADModels.LatLong latLong, string viewName);
        Task<GetProductResponse> GetProductAsync(string productId, string viewName);
        Task<GetISPRechargeEligibilityResponse> GetISPRechargeEligibilityAsync(string ispAccessUserName, System.DateTime startDate, string viewName);
        /// <summary>
        /// Feasibility is looked up per msisdn for one ProductType and PlanType pair.
        /// </summary>
        Task<FeasibilityMatrixResponse> GetFeasibilityMatrixAsync(string msisdn, ProductType productType, PlanType planType, string viewName);
        Task<GetBundleBehaviourResponse> GetOutOfBundleBehaviourAsync(string msisdn, string viewName);
        /// <summary>
        /// The new out-of-bundle option is a plain string, and no enumeration limits its values.
        /// </summary>
        Task<SetBundleBehaviourResponse> SetOutOfBundleBehaviourAsync(string msisdn, string newOOBoption, string viewName);

        Task<QueryTransferableResourcesResponse> GetQueryTransferableResourcesAsync(string donorMsisdn, string recipientMsisdn, string viewName);
        
        /// <summary>
        /// This method lacks the Async suffix but still returns a Task, so it must be awaited like
        /// the rest.
        /// </summary>
        Task<GetProductConfigurationResponse> RoamingStatusProducts(string msisdn, string viewName);

        Task<InternationalRoamingResponse> InternationalRoamingAsync(string serviceId, string roamingOption, string action, string viewName);

        }
}
