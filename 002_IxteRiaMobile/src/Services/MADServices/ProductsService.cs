/*
 * Wraps a set of remote product, bundle, airtime, transfer, spend-limit and coverage calls in
 * async methods that return typed responses. Most methods build a parameter dictionary, stamp it
 * with AddParamsVersion, post it through the inherited HttpService and return the Response
 * property of the result. Endpoint addresses come either from fixed absolute URL strings or from
 * properties built on BaseService's public and protected ONNET base addresses. Many methods call
 * ShouldUsePublicEndpoint on each invocation: the public branch passes false as PostAsync's second
 * argument and the other branch passes true. The rest always use one fixed endpoint, two delegate
 * to dedicated HttpService helpers, and the coverage lookup issues a GET to a URL built locally;
 * only the roaming request catches exceptions.
 */
using System;
using System.Threading.Tasks;
using System.Globalization;
using IxteRia.Mobile.Services.Base;
using System.Collections.Generic;
using IxteRia.Mobile.Services.Http;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Models.MADModels;

namespace IxteRia.Mobile.Services.MADServices
{
    /// <summary>
    /// Implements IProductsService on top of BaseService, which supplies the HttpService instance,
    /// the ShouldUsePublicEndpoint check, AddParamsVersion and the ONNET base addresses used below.
    /// </summary>
    public class ProductsService : BaseService, IProductsService
    {
        /// <summary>
        /// These const endpoints are absolute URLs fixed at compile time. Each one is used by
        /// exactly one method, with a single fixed PostAsync flag and without consulting
        /// ShouldUsePublicEndpoint.
        /// </summary>
        protected const string GET_CREDIT_LIMIT = "https://apps.carrier.example/eportal/Public/api/getCreditLimit";
        protected const string ADDITIONAL_SPEND_LIMIT = "https://apps.carrier.example/eportal/eCustomer/api/setAdditionalSpendLimit";
        protected const string PERMANENT_SPEND_LIMIT = "https://apps.carrier.example/eportal/eCustomer/api/setPermanentSpendLimit";
        protected const string CUSTOMER_ASSIGNED_PRODUCTS = "https://apps.carrier.example/eportal/Public/api/getCustomerAssignedProducts";
        protected const string INTERNET_SERVICE_USAGE = "https://apps.carrier.example/eportal/eBilling/api/getPrirodexInternetServiceUsage";
        protected const string GET_SPEND_LIMITS = "https://apps.carrier.example/eportal/eCustomer/api/getSpendLimit";
        protected const string GET_FIXED_VOICE_FREE_RESOURCES = "https://apps.carrier.example/eportal/eBilling/api/getFixedVoiceFreeResources";
        protected const string GET_DOUBLE_OPT_IN_HISTORY = "https://apps.carrier.example/eportal/eFulfilment/api/getDoubleOptInHistory";
        protected const string REQUEST_SUBSCRIBER_OPT_OUT = "https://apps.carrier.example/eportal/eFulfilment/api/requestSubscriberOptOut";
        protected const string GET_PRODUCT = "https://apps.carrier.example/eportal/eCustomer/api/getProduct";
        protected const string GET_ISP_RECHARGE_ELIGIBILITY = "https://apps.carrier.example/eportal/eBilling/api/getISPRechargeEligibility";

        //ONNET
        protected string INTERNATIONAL_ROAMING_PUBLIC => $"{BaseService.ONNET_PUBLIC_HTTPS}processWirelessSubscriberRoamingRequest";
        /// <summary>
        /// From here the endpoints are expression-bodied properties, so each read rebuilds the
        /// string from the current BaseService base address plus an operation name, for example the
        /// public base followed by processWirelessSubscriberRoamingRequest.
        /// </summary>
        protected string INTERNATIONAL_ROAMING_PROTECTED => $"{BaseService.ONNET_PROTECTED_HTTPS}processWirelessSubscriberRoamingRequest";
        protected string PURCHASE_ADVANCE_PROTECTED => $"{BaseService.ONNET_PROTECTED_HTTPS}purchaseAirtimeAdvance";
        protected string PURCHASE_ADVANCE_PUBLIC => $"{BaseService.ONNET_PUBLIC_HTTPS}purchaseAirtimeAdvance";
        protected string EMERGENCY_TOPUP_HISTORY_PROTECTED => $"{BaseService.ONNET_PUBLIC_HTTPS}getAirtimeAdvanceHistory";
        protected string REGISTER_EMERGENCY_TOPUP_ELIGIBILITY_PUBLIC => $"{BaseService.ONNET_PROTECTED_HTTPS}registerForEmergencyTopup";
        protected string GET_EMERGENCY_TOPUP_ELIGIBILITY_PUBLIC => $"{BaseService.ONNET_PUBLIC_HTTPS}getEmergencyTopUpEligibility";
        protected string GET_EMERGENCY_TOPUP_ELIGIBILITY_PROTECTED => $"{BaseService.ONNET_PROTECTED_HTTPS}getEmergencyTopUpEligibility";
        protected string GET_ELIGIBLE_BUNDLES_PUBLIC => $"{BaseService.ONNET_PUBLIC_HTTPS}getEligibleBundles";
        protected string GET_ELIGIBLE_BUNDLES_PROTECTED => $"{BaseService.ONNET_PROTECTED_HTTPS}getEligibleBundles";
        protected string PURCHASE_BUNDLE_PUBLIC=> $"{BaseService.ONNET_PUBLIC_HTTPS}purchaseBundle";
        protected string PURCHASE_BUNDLE_PROTECTED => $"{BaseService.ONNET_PROTECTED_HTTPS}purchaseBundle";
        protected string REDEEM_VOUCHER_PUBLIC => $"{BaseService.ONNET_PUBLIC_HTTPS}redeemVoucher";
        protected string REDEEM_VOUCHER_PROTECTED => $"{BaseService.ONNET_PROTECTED_HTTPS}redeemVoucher";
        protected string GET_SUBSCRIPTION_DETAILS_PUBLIC => $"{BaseService.ONNET_PUBLIC_HTTPS}getSubscriptionDetails";
        protected string GET_SUBSCRIPTION_DETAILS_PROTECTED => $"{BaseService.ONNET_PROTECTED_HTTPS}getSubscriptionDetails";
        protected string GET_FREE_RESOURCES_PUBLIC => $"{BaseService.ONNET_PUBLIC_HTTPS}getFreeResources";
        protected string GET_FREE_RESOURCES_PROTECTED => $"{BaseService.ONNET_PROTECTED_HTTPS}getFreeResources";
        protected string QUERY_TRANSFERABLE_RESOURCES_PROTECTED => $"{BaseService.ONNET_PUBLIC_HTTPS}queryTransferableResources";
        protected string INITIATE_TRANSFER_AIRTIME_PUBLIC => $"{BaseService.ONNET_PUBLIC_HTTPS}initiateTransferAirtime";
        protected string INITIATE_TRANSFER_DATA_PUBLIC => $"{BaseService.ONNET_PUBLIC_HTTPS}initiateTransferData";
        protected string TRANSFER_DATA => $"{BaseService.ONNET_PROTECTED_HTTPS}transferData";
        protected string INITIATE_TRANSFER_AIRTIME_PROTECTED => $"{BaseService.ONNET_PROTECTED_HTTPS}initiateTransferAirtime";
        protected string INITIATE_QUERYTRANSFERABLERESOURCES_PROTECTED => $"{BaseService.ONNET_PROTECTED_HTTPS}initiateQueryTransferableResources";
        protected string COMPLETE_QUERYTRANSFERABLERESOURCES_PUBLIC => $"{BaseService.ONNET_PUBLIC_HTTPS}CompleteQueryTransferableResourcesResponse";
        protected string COMPLETE_TRANSFER_AIRTIME_PUBLIC => $"{BaseService.ONNET_PUBLIC_HTTPS}completeTransferAirtime";
        protected string COMPLETE_TRANSFER_DATA_PUBLIC => $"{BaseService.ONNET_PUBLIC_HTTPS}completeTransferData";
        protected string COMPLETE_TRANSFER_AIRTIME_PROTECTED => $"{BaseService.ONNET_PROTECTED_HTTPS}completeTransferAirtime";
        protected string COMPLETE_TRANSFER_DATA_PROTECTED => $"{BaseService.ONNET_PROTECTED_HTTPS}completeTransferData";
        protected string GET_FEASIBILITY_MATRIX_PROTECTED => $"{BaseService.ONNET_PROTECTED_HTTPS}feasibilityMatrix";
        protected string GET_FEASIBILITY_MATRIX_PUBLIC => $"{BaseService.ONNET_PUBLIC_HTTPS}feasibilityMatrix";
        /// <summary>
        /// Unlike the surrounding properties, these two are field initializers holding fixed
        /// absolute URLs. They do not follow the ONNET base addresses, and as non-const fields they
        /// are set once per instance.
        /// </summary>
        protected string GET_OUT_OF_BUNDLE_BEHAVIOUR = "https://apps.carrier.example/fulfilment/protected/api/getOutOfBundleBehaviour";
        protected string SET_OUT_OF_BUNDLE_BEHAVIOUR = "https://apps.carrier.example/fulfilment/protected/api/setOutOfBundleBehaviour";
        protected string GET_ROAMING_STATUS => $"{BaseService.ONNET_PUBLIC_HTTPS}getProductConfiguration";

        /// <summary>
        /// The HTTP client is handed straight to BaseService; every method below reaches it through
        /// the inherited HttpService member rather than through a field of its own.
        /// </summary>
        public ProductsService(IHttpService HttpService) : base(HttpService)
        {

        }

        /// <summary>
        /// Sends a roaming change for serviceId and returns the deserialized response, or null when
        /// any exception is raised during the request or while reading response.Response.
        /// </summary>
        public async Task<InternationalRoamingResponse> InternationalRoamingAsync(string serviceId, string roamingOption, string action, string viewName)
        {
            // Only serviceId, roamingOption and action go into the body; viewName is passed
            // separately to PostAsync as a named argument, the same pattern every PostAsync call
            // in this class follows.
            var _params = new Dictionary<string, object>
            {
                { "serviceId",      serviceId },
                { "roamingOption",         roamingOption },
                { "action",       action },
            };
            // AddParamsVersion mutates this same dictionary, so it has to run after the keys are
            // added and before the dictionary is handed to PostAsync.
            AddParamsVersion(_params, 1);
            try
            {
                // ShouldUsePublicEndpoint is evaluated per call, so consecutive requests can take
                // different branches if its result changes between them; the public branch passes
                // false as PostAsync's second argument and the other passes true.
                if (ShouldUsePublicEndpoint())
                {
                    var response = await HttpService.PostAsync<InternationalRoamingResponse>(INTERNATIONAL_ROAMING_PUBLIC, false, _params, viewName:viewName).ConfigureAwait(false);
                    // PostAsync returns a wrapper; only its Response property, the deserialized
                    // InternationalRoamingResponse, is handed back to the caller.
                    return response.Response;
                }
                else
                {
                    var response = await HttpService.PostAsync<InternationalRoamingResponse>(INTERNATIONAL_ROAMING_PROTECTED, true, _params, viewName:viewName).ConfigureAwait(false);
                    return response.Response;
                }
            }
            catch (Exception ex)
            {
                // The exception message is written to the console and control falls through to the
                // final return null, so callers receive null instead of the exception.
                System.Console.WriteLine($"Error message{ex.Message}");

            }
            finally
            {
                // The finally block runs on every exit path, including a successful return from
                // either branch, so this console line is written once for each call.
                System.Console.WriteLine($"Error message");
            }

            return null;
        }

        /// <summary>
        /// Fetches product configuration for msisdn. Unlike InternationalRoamingAsync there is no
        /// try block, so an exception from PostAsync reaches the caller.
        /// </summary>
        public async Task<GetProductConfigurationResponse> RoamingStatusProducts(string msisdn, string viewName)
        {
            var _params = new Dictionary<string, object>
            {
                { "msisdn",  msisdn }
            };
            AddParamsVersion(_params, 1);
            if (ShouldUsePublicEndpoint())
            {
                var response = await HttpService.PostAsync<GetProductConfigurationResponse>(GET_ROAMING_STATUS, false, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
            else
            {
                var response = await HttpService.PostAsync<GetProductConfigurationResponse>(GET_ROAMING_STATUS, true, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
        }

        public async Task<PurchaseAdvanceResponse> getAdvanceAsync(string msisdn, int indicator, string loanAmount, string bundleName, string simulation, string viewName)
        {
            // An indicator of 1 keeps the default "Voice". Any other value, for example 2 or 0,
            // sends bundleName instead, even when bundleName is null or empty.
            string nameOfPurchase = "Voice";
            if (indicator != 1)
            {
                nameOfPurchase = bundleName;
            }
            // indicator goes out as an int under airtimeIndicator, while loanAmount stays a
            // string, so any numeric formatting of the amount has to be done by the caller.
            var _params = new Dictionary<string, object>
            {
                { "msisdn",         msisdn },
                { "airtimeIndicator",    indicator },
                { "loanAmount",     loanAmount },
                { "nameOfPurchase", nameOfPurchase },
                { "Simulation",     "false" }
            };
            AddParamsVersion(_params, 1);

            if (ShouldUsePublicEndpoint())
            {
                var response = await HttpService.PostAsync<PurchaseAdvanceResponse>(PURCHASE_ADVANCE_PUBLIC, false, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
            else
            {
                var response = await HttpService.PostAsync<PurchaseAdvanceResponse>(PURCHASE_ADVANCE_PUBLIC, true, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
        }

        /// <summary>
        /// startDate and endDate are forwarded as the caller's strings, with no parsing or
        /// validation, so their format must already match what the history endpoint accepts.
        /// </summary>
        public async Task<HistoryResponse> EmergencyTopUpHistoryAsync(string msisdn, string startDate, string endDate, string viewName)
        {
            var _params = new Dictionary<string, object>
            {
                { "msisdn",         msisdn },
                { "startDate",      startDate },
                { "endDate",        endDate }
            };
            AddParamsVersion(_params, 1);
            if (ShouldUsePublicEndpoint())
            {
                var response = await HttpService.PostAsync<HistoryResponse>(EMERGENCY_TOPUP_HISTORY_PROTECTED, false, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
            else
            {
                var response = await HttpService.PostAsync<HistoryResponse>(EMERGENCY_TOPUP_HISTORY_PROTECTED, true, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
        }

        /// <summary>
        /// Posts only msisdn and reads the reply into the same response type that the eligibility
        /// query below uses.
        /// </summary>
        public async Task<GetEmergencyTopUpEligibilityResponse> RegisterEmergencyTopUpAsync(string msisdn, string viewName)
        {
            var _params = new Dictionary<string, object>
            {
                { "msisdn", msisdn },
            };
            AddParamsVersion(_params, 1);
            if (ShouldUsePublicEndpoint())
            {
                var response = await HttpService.PostAsync<GetEmergencyTopUpEligibilityResponse>(REGISTER_EMERGENCY_TOPUP_ELIGIBILITY_PUBLIC, false, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
            else
            {
                var response = await HttpService.PostAsync<GetEmergencyTopUpEligibilityResponse>(REGISTER_EMERGENCY_TOPUP_ELIGIBILITY_PUBLIC, true, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
        }

        /// <summary>
        /// rechargeType is stored as a boxed double rather than a string, so its text form in the
        /// request is left to HttpService's serializer.
        /// </summary>
        public async Task<GetEmergencyTopUpEligibilityResponse> GetEmergencyTopUpEligibilityAsync(string msisdn, double rechargeType, string viewName)
        {
            var _params = new Dictionary<string, object>
            {
                { "msisdn",         msisdn },
                { "rechargeType",   rechargeType },
            };
            AddParamsVersion(_params, 1);
            if (ShouldUsePublicEndpoint())
            {
                var response = await HttpService.PostAsync<GetEmergencyTopUpEligibilityResponse>(GET_EMERGENCY_TOPUP_ELIGIBILITY_PUBLIC, false, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
            else
            {
                var response = await HttpService.PostAsync<GetEmergencyTopUpEligibilityResponse>(GET_EMERGENCY_TOPUP_ELIGIBILITY_PUBLIC, true, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
        }

        public async Task<GetEligibleBundlesResponse> GetEligibleBundlesAsync(string msisdn, string viewName)
        {
            var _params = new Dictionary<string, object>
            {
                { "msisdn", msisdn },
            };
            // This is the only request in the class that passes 3 to AddParamsVersion; every other
            // call passes 1.
            AddParamsVersion(_params, 3);
            if (ShouldUsePublicEndpoint())
            {
                var response = await HttpService.PostAsync<GetEligibleBundlesResponse>(GET_ELIGIBLE_BUNDLES_PUBLIC, false, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
            else
            {
                var response = await HttpService.PostAsync<GetEligibleBundlesResponse>(GET_ELIGIBLE_BUNDLES_PROTECTED, true, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
        }

        /// <summary>
        /// The two numbers are sent under the shorter keys donor and recipient, which the transfer
        /// methods further down also use.
        /// </summary>
        public async Task<QueryTransferableResourcesResponse> GetQueryTransferableResourcesAsync(string donorMsisdn, string recipientMsisdn, string viewName)
        {
            var _params = new Dictionary<string, object>
            {
                { "donor", donorMsisdn },
                { "recipient", recipientMsisdn },
            };
            AddParamsVersion(_params, 1);
            if (ShouldUsePublicEndpoint())
            {
                var response = await HttpService.PostAsync<QueryTransferableResourcesResponse>(QUERY_TRANSFERABLE_RESOURCES_PROTECTED, false, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
            else
            {
                var response = await HttpService.PostAsync<QueryTransferableResourcesResponse>(QUERY_TRANSFERABLE_RESOURCES_PROTECTED, true, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
        }

        /// <summary>
        /// bundleRef is sent under a key that differs from the parameter name, so renaming either
        /// one does not change the other.
        /// </summary>
        public async Task<PurchaseBundleResponse> PurchaseBundleAsync(string msisdn, string bundleRef, string viewName)
        {
            var _params = new Dictionary<string, object>
            {
                { "msisdn", msisdn },
                { "huaweiRef", bundleRef },
            };
            AddParamsVersion(_params, 1);
            if (ShouldUsePublicEndpoint())
            {
                var response = await HttpService.PostAsync<PurchaseBundleResponse>(PURCHASE_BUNDLE_PUBLIC, false, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
            else
            {
                var response = await HttpService.PostAsync<PurchaseBundleResponse>(PURCHASE_BUNDLE_PROTECTED, true, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
        }

        /// <summary>
        /// Skips ShouldUsePublicEndpoint and always posts to the public redeem address, with false
        /// as the flag.
        /// </summary>
        public async Task<RedeemVoucherResponse> RedeemVoucherAsync(string msisdn, string voucherNumber, string viewName)
        {
            var _params = new Dictionary<string, object>
            {
                { "msisdn", msisdn },
                { "voucher", voucherNumber },
            };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<RedeemVoucherResponse>(REDEEM_VOUCHER_PUBLIC, false, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// Delegates entirely to HttpService.getSubscriberONNET and returns its result directly. No
        /// parameter dictionary is built, AddParamsVersion is not called, and there is no Response
        /// property to unwrap.
        /// </summary>
        public async Task<SubscriptionDetailsResponse> GetSubscriptionDetailsAsync(string msisdn, string viewName)
        {
            var response = await HttpService.getSubscriberONNET(msisdn).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Keyed by CRM customer id rather than msisdn and posted with false as the flag, unlike
        /// the spend-limit setters below, which pass true.
        /// </summary>
        public async Task<MaxCreditSpendLimitResponse> GetMaxCreditSpendLimitAsync(string crmCustomerId, string viewName)
        {
            var _params = new Dictionary<string, object>
                {
                    { "crmCustomerId", crmCustomerId }
                };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<MaxCreditSpendLimitResponse>(GET_CREDIT_LIMIT, false, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// amount goes into the body as a boxed double. SetPermanentSpendLimitAsync builds an
        /// identical body and differs only in its endpoint and response type.
        /// </summary>
        public async Task<SetAdditionalSpendLimitResponse> SetAdditionalSpendLimitAsync(string msisdn, double amount, string viewName)
        {
            var _params = new Dictionary<string, object>
                {
                    { "msisdn", msisdn },
                { "amount", amount }
                };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<SetAdditionalSpendLimitResponse>(ADDITIONAL_SPEND_LIMIT, true, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<SetPermanentSpendLimitResponse> SetPermanentSpendLimitAsync(string msisdn, double amount, string viewName)
        {
            var _params = new Dictionary<string, object>
                {
                    { "msisdn", msisdn },
                { "amount", amount }
                };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<SetPermanentSpendLimitResponse>(PERMANENT_SPEND_LIMIT, true, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// Posts msisdn to the fixed assigned-products address with false as the flag, so
        /// ShouldUsePublicEndpoint has no effect on this call.
        /// </summary>
        public async Task<CustomerAssignedProductsResponse> GetCustomerAssignedProductsAsync(string msisdn, string viewName)
        {
            var _params = new Dictionary<string, object>
                {
                    { "msisdn", msisdn },
                };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<CustomerAssignedProductsResponse>(CUSTOMER_ASSIGNED_PRODUCTS, false, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// The enum is turned into a string by its ToServiceStringName extension before sending.
        /// Both keys are lowercase, unlike the camelCase keys used elsewhere in this class.
        /// </summary>
        public async Task<PrirodexInternetServiceUsageResponse> GetPrirodexInternetServiceUsageAsync(string serviceId, ServiceName serviceName, string viewName)
        {
            var _params = new Dictionary<string, object>
                {
                    { "serviceid", serviceId },
                    { "servicename", serviceName.ToServiceStringName() },
                };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<PrirodexInternetServiceUsageResponse>(INTERNET_SERVICE_USAGE, true, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// Reads spend limits by msisdn with true as the flag, the same flag that the two
        /// spend-limit setters pass.
        /// </summary>
        public async Task<GetSpendLimitsResponse> GetSpendLimitsAsync(string msisdn, string viewName)
        {
            var _params = new Dictionary<string, object>
                {
                    { "msisdn", msisdn }
                };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<GetSpendLimitsResponse>(GET_SPEND_LIMITS, true, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// Identified by customer id plus ban, both under lowercase keys, rather than by msisdn.
        /// </summary>
        public async Task<GetFixedVoiceFreeResourcesResponse> GetFixedVoiceFreeResourcesAsync(string customerId, string ban, string viewName)
        {
            var _params = new Dictionary<string, object>
                {
                    { "customerid", customerId },
                    { "ban", ban },
                };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<GetFixedVoiceFreeResourcesResponse>(GET_FIXED_VOICE_FREE_RESOURCES, true, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// Same shape as GetSubscriptionDetailsAsync: the call goes to
        /// HttpService.getFreeResourcesONNET and its result is returned as is.
        /// </summary>
        public async Task<GetFreeResourcesResponse> GetFreeResourcesAsync(string msisdn, string viewName)
        {
            var response = await HttpService.getFreeResourcesONNET(msisdn).ConfigureAwait(false);
            return response;
        }

        /// <summary>
        /// Starts an airtime transfer with three separate numbers (requestor, donor and recipient)
        /// plus a double amount. It always uses the protected address with true as the flag.
        /// </summary>
        public async Task<InitiateTransferAirtimeResponse> InitiateTransferAirtimeAsync(string requestorMsisdn, string donorMsisdn, string recipientMsisdn, double amount, string viewName)
        {
            var _params = new Dictionary<string, object>
                {
                    { "requestor", requestorMsisdn },
                    { "donor", donorMsisdn },
                    { "recipient", recipientMsisdn },
                    { "amount", amount },
                };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<InitiateTransferAirtimeResponse>(INITIATE_TRANSFER_AIRTIME_PROTECTED, true, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// Uses the same four keys as the airtime initiation, but amount is an int here, so a
        /// fractional amount cannot be passed.
        /// </summary>
        public async Task<InitiateQueryTransferableResourcesResponse> InitiateQueryTransferableResourcesAsync(string requestorMsisdn, string donorMsisdn, string recipientMsisdn, int amount, string viewName)
        {
            var _params = new Dictionary<string, object>
                {
                    { "requestor", requestorMsisdn },
                    { "donor", donorMsisdn },
                    { "recipient", recipientMsisdn },
                    { "amount", amount },
                };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<InitiateQueryTransferableResourcesResponse>(INITIATE_QUERYTRANSFERABLERESOURCES_PROTECTED, true, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// Data transfers name a resource and a string denomination instead of an amount, and the
        /// body has no requestor key.
        /// </summary>
        public async Task<CompleteTransferDataResponse> InitiateTransferDataAsync(string donorMsisdn, string recipientMsisdn, string resource, string denomination, string viewName)
        {
            var _params = new Dictionary<string, object>
                {
                    { "donor", donorMsisdn },
                    { "recipient", recipientMsisdn },
                    { "resource", resource },
                    { "denomination", denomination },
                };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<CompleteTransferDataResponse>(INITIATE_TRANSFER_DATA_PUBLIC, true, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// Public counterpart of InitiateTransferAirtimeAsync with the same four-key body, posted
        /// with false as the flag; the reply is read as a CompleteTransferAirtimeResponse.
        /// </summary>
        public async Task<CompleteTransferAirtimeResponse> InitiateTransferAirtimePublicAsync(string requestorMsisdn, string donorMsisdn, string recipientMsisdn, double amount, string viewName)
        {
            var _params = new Dictionary<string, object>
                {
                    { "requestor", requestorMsisdn },
                    { "donor", donorMsisdn },
                    { "recipient", recipientMsisdn },
                    { "amount", amount },
                };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<CompleteTransferAirtimeResponse>(INITIATE_TRANSFER_AIRTIME_PUBLIC, false, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// Public counterpart of InitiateQueryTransferableResourcesAsync with the same body and int
        /// amount, posted with false as the flag to COMPLETE_QUERYTRANSFERABLERESOURCES_PUBLIC.
        /// </summary>
        public async Task<CompleteQueryTransferableResourcesResponse> InitiateQueryTransferableResourcesPublicAsync(string requestorMsisdn, string donorMsisdn, string recipientMsisdn, int amount, string viewName)
        {
            var _params = new Dictionary<string, object>
                {
                    { "requestor", requestorMsisdn },
                    { "donor", donorMsisdn },
                    { "recipient", recipientMsisdn },
                    { "amount", amount },
                };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<CompleteQueryTransferableResourcesResponse>(COMPLETE_QUERYTRANSFERABLERESOURCES_PUBLIC, false, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// Sends the otp together with msisdn. The one-time code is forwarded exactly as given,
        /// with no trimming or length check.
        /// </summary>
        public async Task<CompleteTransferAirtimeResponse> CompleteTransferAirtimeAsync(string otp, string msisdn, string viewName)
        {
            var _params = new Dictionary<string, object>
                {
                    { "otp", otp },
                    { "msisdn", msisdn },
                };
            AddParamsVersion(_params, 1);
            if (ShouldUsePublicEndpoint())
            {
                var response = await HttpService.PostAsync<CompleteTransferAirtimeResponse>(COMPLETE_TRANSFER_AIRTIME_PUBLIC, false, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
            else
            {
                var response = await HttpService.PostAsync<CompleteTransferAirtimeResponse>(COMPLETE_TRANSFER_AIRTIME_PROTECTED, true, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
        }

        /// <summary>
        /// Same body as CompleteTransferAirtimeAsync; only the two data addresses differ, and the
        /// reply is read into the same response type.
        /// </summary>
        public async Task<CompleteTransferAirtimeResponse> CompleteTransferDataAsync(string otp, string msisdn, string viewName)
        {
            var _params = new Dictionary<string, object>
                {
                    { "otp", otp },
                    { "msisdn", msisdn },
                };
            AddParamsVersion(_params, 1);
            if (ShouldUsePublicEndpoint())
            {
                var response = await HttpService.PostAsync<CompleteTransferAirtimeResponse>(COMPLETE_TRANSFER_DATA_PUBLIC, false, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
            else {
                var response = await HttpService.PostAsync<CompleteTransferAirtimeResponse>(COMPLETE_TRANSFER_DATA_PROTECTED, true, _params, viewName:viewName).ConfigureAwait(false);
                return response.Response;
            }
        }
        public async Task<string> BlacklistDeviceSimAsync(bool blacklistDevice, bool blacklistSim, string simNumber, string reasonForBlackListing,
            string contactNumber, bool requiresSimSwap, string viewName, string additionalInformation = "")
        {
            return "";
        }

        public async Task<GetBundleBehaviourResponse> GetOutOfBundleBehaviourAsync(string msisdn, string viewName)
        {
            // The out-of-bundle endpoints take the number under "prirodexMSISDN", not "msisdn".
            var _params = new Dictionary<string, object>
            {
                { "prirodexMSISDN", msisdn }
            };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<GetBundleBehaviourResponse>(GET_OUT_OF_BUNDLE_BEHAVIOUR, true, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// newOOBoption is passed through unchanged. Both out-of-bundle calls always send true as
        /// the flag and ignore ShouldUsePublicEndpoint.
        /// </summary>
        public async Task<SetBundleBehaviourResponse> SetOutOfBundleBehaviourAsync(string msisdn, string newOOBoption, string viewName)
        {
            var _params = new Dictionary<string, object>
            {
                { "prirodexMSISDN", msisdn },
                { "newOOBoption", newOOBoption }
            };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<SetBundleBehaviourResponse>(SET_OUT_OF_BUNDLE_BEHAVIOUR, true, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// Posts subscriberMsisdn to the fixed double opt-in history address with true as the flag.
        /// </summary>
        public async Task<GetDoubleOptInHistoryResponse> GetDoubleOptInHistoryAsync(string subscriberMsisdn, string viewName)
        {
            var _params = new Dictionary<string, object>
            {
                { "subscriberMsisdn", subscriberMsisdn }
            };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<GetDoubleOptInHistoryResponse>(GET_DOUBLE_OPT_IN_HISTORY, true, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// All four identifiers are sent as given, under keys matching their parameter names; none
        /// is checked for null or empty.
        /// </summary>
        public async Task<RequestSubscriberOptOutResponse> RequestSubscriberOptOutAsync(string subscriberMsisdn, string partnerMsisdn, string partnerId, string tokenId, string viewName)
        {
            var _params = new Dictionary<string, object>
            {
                { "subscriberMsisdn", subscriberMsisdn },
                { "partnerMsisdn", partnerMsisdn },
                { "partnerId", partnerId },
                { "tokenId", tokenId }
            };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<RequestSubscriberOptOutResponse>(REQUEST_SUBSCRIBER_OPT_OUT, true, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// Looks up a single product by productId through the fixed address, with true as the flag.
        /// </summary>
        public async Task<GetProductResponse> GetProductAsync(string productId, string viewName)
        {
            var _params = new Dictionary<string, object>
            {
                { "productId", productId }
            };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<GetProductResponse>(GET_PRODUCT, true, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// Uses GetAsync rather than PostAsync: the inputs travel in the query string built by
        /// FormatCoverageRequest, no body or version is added, and false is passed as the flag.
        /// </summary>
        public async Task<CheckCoverageResponse> CheckAddressCoverageAsync(string toAddress, LatLong latLong, string viewName)
        {
            // FormatCoverageRequest runs before the request is sent, so a null toAddress throws
            // here before any network call is made.
            var response = await HttpService.GetAsync<CheckCoverageResponse>(FormatCoverageRequest(toAddress, latLong), false).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// startDate is stored as a DateTime object rather than a formatted string, so its text
        /// form on the wire is decided by HttpService's serializer.
        /// </summary>
        public async Task<GetISPRechargeEligibilityResponse> GetISPRechargeEligibilityAsync(string ispAccessUserName, DateTime startDate, string viewName)
        {
            var _params = new Dictionary<string, object>
                {
                    { "ispAccessUserName", ispAccessUserName },
                    { "startDate", startDate }
                };
            AddParamsVersion(_params, 1);
            var response = await HttpService.PostAsync<GetISPRechargeEligibilityResponse>(GET_ISP_RECHARGE_ELIGIBILITY, true, _params, viewName:viewName).ConfigureAwait(false);
            return response.Response;
        }


        /// <summary>
        /// Builds the coverage query URL by hand. The address is trimmed, commas are dropped and
        /// the rest is escaped. For example, " 12 Main St, Town " becomes "12%20Main%20St%20Town".
        /// toAddress must not be null, since Trim is called on it directly.
        /// </summary>
        private static string FormatCoverageRequest(string toAddress, LatLong latLong)
        {
            string address = Uri.EscapeDataString(toAddress.Trim().Replace(",", ""));
            // InvariantCulture fixes the decimal separator as a dot regardless of device locale,
            // so a numeric latitude of -33.9 becomes "-33.9" rather than "-33,9" on a
            // comma-decimal locale.
            string lat = latLong.Lat.ToString(CultureInfo.InvariantCulture);
            string lon = latLong.Long.ToString(CultureInfo.InvariantCulture);

            lat = lat.Replace(",", ".");
            lon = lon.Replace(",", ".");

            // Latitude and longitude are inserted unescaped next to the escaped address, and
            // GCACCURACY and SEQUENCE_ID are constants. With lat -33.9, lon 18.4 and " 12 Main St,
            // Town ", the query reads
            // LAT=-33.9&LON=18.4&ADDRESS=12%20Main%20St%20Town&GCACCURACY=ROOFTOP&SEQUENCE_ID=1.
            string uri = $"http://gis.carrier.example/apps/api/ucmTechAPI?LAT={lat}&LON={lon}&ADDRESS={address}&GCACCURACY=ROOFTOP&SEQUENCE_ID=1";

            return uri;
        }

        /// <summary>
        /// Builds a body whose keys encode the product and plan choice, then sends it to the public
        /// or protected feasibility address.
        /// </summary>
        public async Task<FeasibilityMatrixResponse> GetFeasibilityMatrixAsync(string msisdn, ProductType productType, PlanType planType, string viewName)
        {
            var _params = new Dictionary<string, object>
            {
                { "msisdn", msisdn }
            };

            // Each recognised product type adds a key with an empty string value, so the choice is
            // carried by which key is present; any other ProductType adds nothing.
            switch (productType)
            {
                case ProductType.Mobile:
                    _params.Add("mobile", "");
                    break;
                case ProductType.Fixed:
                    _params.Add("fixed", "");
                    break;
                case ProductType.ISP:
                    _params.Add("isp", "");
                    break;
                default:
                    break;

            }

            // This switch has no default case, so a PlanType other than these three leaves the
            // body without a plan key. With Mobile and Prepaid, the body holds msisdn, mobile and
            // prepaid, followed by whatever AddParamsVersion adds.
            switch (planType)
            {
                case PlanType.Prepaid:
                    _params.Add("prepaid", "");
                    break;
                case PlanType.Postpaid:
                    _params.Add("postpaid", "");
                    break;
                case PlanType.Hybrid:
                    _params.Add("hybrid", "");
                    break;
            }

            AddParamsVersion(_params, 1);

            if (ShouldUsePublicEndpoint())
            {
                // These awaits omit ConfigureAwait(false), unlike the other methods, so the
                // continuation resumes on the caller's captured synchronization context if one
                // exists.
                var response = await HttpService.PostAsync<FeasibilityMatrixResponse>(GET_FEASIBILITY_MATRIX_PUBLIC, false, _params, viewName:viewName);
                return response.Response;
            }
            else
            {
                var response = await HttpService.PostAsync<FeasibilityMatrixResponse>(GET_FEASIBILITY_MATRIX_PROTECTED, true, _params, viewName:viewName);
                return response.Response;
            }
        }
    }
}
