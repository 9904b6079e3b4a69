/*
 * Wraps the products and customer services for the mobile app and turns their raw replies into
 * models the screens use. Most public methods pass their arguments and a view name to the products
 * service, hand the reply to the inherited CheckServiceResponse, and return the reply or one field
 * of it. A few methods reshape data: eligible bundles are deserialized from nested node children,
 * contract months are counted from flexible attributes, and free-resource replies are summed into
 * usage figures through the two private Map overloads and the data size formatter.
 * GetNearestUseOrDoneResourceAsync builds one usage summary per product type, and for mobile
 * numbers it takes the first matching service in the order data, voice, WLAN, SMS. PrirodexCache
 * is touched twice: associated service and account entries are invalidated after a friendly-name
 * update, and the feasibility matrix options are stored after they are fetched.
 */
using Autofac;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Models.MADModels.Requests;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Exceptions;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces;
using IxteRia.Mobile.Managers.Settings;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Models.ViewModels;
using IxteRia.Mobile.Services.MADServices;
using ZentaNo.Helpers;
using ZentaNo.Models;
using ResourceModel = IxteRia.Mobile.Models.MADModels.ResourceModel;

namespace IxteRia.Mobile.MADManagers
{
    /// <summary>
    /// Holds no mutable state of its own, so every call works only from its arguments, the injected
    /// services and PrirodexCache.
    /// </summary>
    public class ProductsManager : BaseManager, IProductsManager
    {
        /// <summary>
        /// Backs almost every public method; the customer service field below is used only by the
        /// friendly-name update and the PUK lookup.
        /// </summary>
        private readonly IProductsService _productsService;
        private readonly ICustomerService _customerService;
        /// <summary>
        /// Read only inside the two private Map overloads, where it formats minute and data totals
        /// and picks their display units.
        /// </summary>
        private readonly IDataSizeFormatter _dataSizeFormatter;
        private readonly ISettingsManager _settingsManager;
        private readonly IUserAccountManager _userAccountManager;

        /// <summary>
        /// Forwards to the products service and hands the reply to CheckServiceResponse before
        /// returning it whole; most of the simple wrappers below follow this same forward, check,
        /// return shape.
        /// </summary>
        public async Task<GetProductConfigurationResponse> GetRoamingStatusProductsAsync(string msisdn, string viewName)
        {
            var response = await _productsService.RoamingStatusProducts(msisdn, viewName);
            CheckServiceResponse(response);
            return response;
        }

        /// <summary>
        /// Stores the injected dependencies and does no other work, so no service call happens
        /// until a method is invoked.
        /// </summary>
        public ProductsManager(IProductsService productsService, ICustomerService customerService,
           IDataSizeFormatter dataSizeFormatter, ISettingsManager settingsManager, IUserAccountManager userAccountManager)
        {
            _productsService = productsService;
            _customerService = customerService;
            _dataSizeFormatter = dataSizeFormatter;
            _settingsManager = settingsManager;
            _userAccountManager = userAccountManager;
        }

        /// <summary>
        /// Indicator, loan amount, bundle name and simulation flag go to the service unchanged;
        /// this method does no checking or conversion of them.
        /// </summary>
        public async Task<PurchaseAdvanceResponse> getAdvanceAsync(string msisdn, int indicator, string loanAmount, string bundleName, string simulation, string viewName)
        {
            var response = await _productsService.getAdvanceAsync(msisdn, indicator, loanAmount, bundleName, simulation, viewName);
            CheckServiceResponse(response);
            return response;
        }

        /// <summary>
        /// Service id, roaming option and action are strings passed straight through, so their
        /// allowed values are defined only by the products service.
        /// </summary>
        public async Task<InternationalRoamingResponse> InternationalRoamingAsync(string serviceId, string roamingOption, string action, string viewName)
        {
            var response = await _productsService.InternationalRoamingAsync(serviceId, roamingOption, action, viewName);
            CheckServiceResponse(response);
            return response;
        }
        /// <summary>
        /// Start and end dates stay strings here with no parsing, so their format must match what
        /// the products service accepts.
        /// </summary>
        public async Task<HistoryResponse> EmergencyTopUpHistoryAsync(string msisdn, string startDate, string endDate, string viewName)
        {
            var response = await _productsService.EmergencyTopUpHistoryAsync(msisdn, startDate, endDate, viewName);
            CheckServiceResponse(response);
            return response;
        }

        /// <summary>
        /// Registration returns the same response type as the eligibility check below, so callers
        /// read both results through GetEmergencyTopUpEligibilityResponse.
        /// </summary>
        public async Task<GetEmergencyTopUpEligibilityResponse> RegisterEmergencyTopUpAsync(string msisdn, string viewName)
        {
            var response =  await _productsService.RegisterEmergencyTopUpAsync(msisdn, viewName);
            CheckServiceResponse(response);
            return response;
        }

        /// <summary>
        /// The recharge type is a double forwarded unchanged to the service.
        /// </summary>
        public async Task<GetEmergencyTopUpEligibilityResponse> GetEmergencyTopUpEligibilityAsync(string msisdn, double rechargeType, string viewName)
        {
            var response = await _productsService.GetEmergencyTopUpEligibilityAsync(msisdn, rechargeType, viewName);
            CheckServiceResponse(response);
            return response;
        }

        /// <summary>
        /// Builds a tree of bundle types from JSON text that arrives in NodeChildren, so the typed
        /// properties are empty until this method fills them in.
        /// </summary>
        public async Task<List<GetEligibleBundlesResponse.BundleType>> GetEligibleBundlesAsync(string msisdn, string viewName)
        {
            var response = await _productsService.GetEligibleBundlesAsync(msisdn, viewName);

            CheckServiceResponse(response);

            // Only the first payload entry is read; an empty Payload list makes this index throw
            // before any parsing happens.
            if (response.Payload[0] != null)
            {
                // The first entry's NodeChildren is converted to text and parsed into the
                // top-level bundle types, replacing whatever BundleTypes held.
                response.Payload[0].BundleTypes = JsonConvert.DeserializeObject<List<GetEligibleBundlesResponse.BundleType>>(response.Payload[0].NodeChildren.ToString());

                foreach (var bundleType in response.Payload[0].BundleTypes)
                {
                    // Each top-level type is first read as two levels, a group of nested types
                    // each holding bundles; if any step throws, the catch retries it as a flat
                    // bundle list.
                    try
                    {
                        bundleType.BundleTypes = JsonConvert.DeserializeObject<List<GetEligibleBundlesResponse.BundleType>>(bundleType.NodeChildren.ToString());
                        foreach (var nestedType in bundleType.BundleTypes)
                        {
                            // The third level, each nested type's NodeChildren, becomes its leaf
                            // bundles.
                            nestedType.Bundles = JsonConvert.DeserializeObject<List<GetEligibleBundlesResponse.Bundle>>(nestedType.NodeChildren.ToString());
                        }
                    }
                    catch
                    {
                        try
                        {
                            // Fallback for a type whose children are bundles directly. If the
                            // nested attempt threw after BundleTypes was already assigned, that
                            // value stays, so one type can end up with both BundleTypes and
                            // Bundles set.
                            bundleType.Bundles = JsonConvert.DeserializeObject<List<GetEligibleBundlesResponse.Bundle>>(bundleType.NodeChildren.ToString());
                        }
                        catch
                        {
                            // not all items have both bundletype and bundle, so this exception is ok here
                        }
                    }
                }
            }

            // A null first entry gives an empty result.
            return response.Payload[0] != null ? response.Payload[0].BundleTypes : new List<GetEligibleBundlesResponse.BundleType>();
        }

        /// <summary>
        /// Bundle reference is forwarded as given; the reply is returned whole after the check.
        /// </summary>
        public async Task<PurchaseBundleResponse> PurchaseBundleAsync(string msisdn, string bundleRef, string viewName)
        {
            var response = await _productsService.PurchaseBundleAsync(msisdn, bundleRef, viewName);
            CheckServiceResponse(response);
            return response;
        }

        /// <summary>
        /// Voucher number goes to the service unchanged and the full redeem reply is returned after
        /// the check.
        /// </summary>
        public async Task<RedeemVoucherResponse> RedeemVoucherAsync(string msisdn, string voucherNumber, string viewName)
        {
            var response = await _productsService.RedeemVoucherAsync(msisdn, voucherNumber, viewName);
            CheckServiceResponse(response);
            return response;
        }

        /// <summary>
        /// Counts contract months from two flexible attributes of the product; unlike most methods
        /// here the reply is not passed to CheckServiceResponse first.
        /// </summary>
        public async Task<AccountDetailsModel> GetAccountDetailsAsync(string productId, string viewName)
        {
            var response = await _productsService.GetProductAsync(productId, viewName);
            // The pattern is 19 characters long (day/month/year, a space, then hour:minute and two
            // fraction digits), which is why each value below is cut to its first 19 characters.
            var format = "dd/MM/yyyy HH:mm:ff";
            // Attribute names are lowercased before comparing, so their casing in the reply does
            // not matter. A missing attribute gives null, but a present value shorter than 19
            // characters makes Substring throw ArgumentOutOfRangeException.
            var actualEndDate = response.Payload.FlexibleAttributes.FirstOrDefault(x => x.Name.ToLower() == "rlc_commitment period end date")?.Value.Substring(0, 19);
            var contractStartDate = response.Payload.FlexibleAttributes.FirstOrDefault(x => x.Name.ToLower() == "rlc_commitment period start date")?.Value.Substring(0, 19);

            if (!string.IsNullOrEmpty(actualEndDate) && !string.IsNullOrEmpty(contractStartDate))
            {
                // ParseExact with the invariant culture throws FormatException if the first 19
                // characters do not follow the pattern exactly.
                var endDateTime = DateTime.ParseExact(actualEndDate, format, CultureInfo.InvariantCulture);
                var startDateTime = DateTime.ParseExact(contractStartDate, format, CultureInfo.InvariantCulture);

                // Month counts use only year and month, ignoring days. Start in month 11 of year Y
                // and today in month 2 of Y+1 gives 12 + 2 - 11 = 3 months complete; an end in
                // month 11 of Y+2 gives 24 months total. RenewalDate is always the start date plus
                // 22 months.
                return new AccountDetailsModel
                {
                    MonthsComplete = ((DateTime.Today.Year - startDateTime.Year) * 12) + DateTime.Today.Month - startDateTime.Month,
                    MonthsTotal = ((endDateTime.Year - startDateTime.Year) * 12) + endDateTime.Month - startDateTime.Month,
                    ExpiryDate = endDateTime,
                    RenewalDate = startDateTime.AddMonths(22)
                };
            }

            // Reached when either attribute is absent or empty, so callers get a
            // FriendlyPrirodexException rather than a partial model.
            throw new FriendlyPrirodexException("Unable to determine contract period.");
        }

        /// <summary>
        /// Returns the service reply as is, without passing it to CheckServiceResponse.
        /// </summary>
        public async Task<MaxCreditSpendLimitResponse> GetMaxCreditSpendLimitAsync(string crmCustomerId, string viewName)
        {
            return await _productsService.GetMaxCreditSpendLimitAsync(crmCustomerId, viewName);
        }

        /// <summary>
        /// Only the reply's friendly customer message is returned, so callers see text rather than
        /// the new limit value.
        /// </summary>
        public async Task<string> SetAdditionalSpendLimitAsync(string msisdn, double amount, string viewName)
        {
            var response = await _productsService.SetAdditionalSpendLimitAsync(msisdn, amount, viewName);
            CheckServiceResponse(response);
            return response.FriendlyCustomerMessage;
        }

        /// <summary>
        /// Same shape as the additional limit call: check the reply, then return only its friendly
        /// message.
        /// </summary>
        public async Task<string> SetPermanentSpendLimitAsync(string msisdn, double amount, string viewName)
        {
            var response = await _productsService.SetPermanentSpendLimitAsync(msisdn, amount, viewName);
            CheckServiceResponse(response);
            return response.FriendlyCustomerMessage;
        }


        /// <summary>
        /// ConfigureAwait(false) lets the rest of this method run off the caller's context; nothing
        /// after the await here touches UI objects.
        /// </summary>
        public async Task<QueryTransferableResourcesResponse> GetQueryTransferableResourcesAsync(string donorMsisdn, string recipientMsisdn, string viewName)
        {
            var response = await _productsService.GetQueryTransferableResourcesAsync(donorMsisdn, recipientMsisdn, viewName).ConfigureAwait(false);
            CheckServiceResponse(response);
            return response;
        }

        /// <summary>
        /// Usage comes back as access records, which the Map overload for access data sums into
        /// display totals and per-bundle entries.
        /// </summary>
        public async Task<BaseResourceModel> GetPrirodexInternetServiceUsageAsync(string serviceId, IxteRia.Mobile.Models.MADModels.Enumerations.ServiceName serviceName, string viewName)
        {
            var response = await _productsService.GetPrirodexInternetServiceUsageAsync(serviceId, serviceName, viewName).ConfigureAwait(false);
            CheckServiceResponse(response);
            return Map(response.Payload.Access);
        }

        /// <summary>
        /// Copies the four spend limit figures from the reply into a new model, with no arithmetic
        /// between them.
        /// </summary>
        public async Task<SpendLimitsModel> GetSpendLimitsAsync(string msisdn, string viewName)
        {
            var response = await _productsService.GetSpendLimitsAsync(msisdn, viewName);
            CheckServiceResponse(response);
            return new SpendLimitsModel
            {
                AdditionalSpendLimit = response.SpendLimits.AdditionalSpendLimit,
                CurrentSpendLimit = response.SpendLimits.CurrentSpendLimit,
                PermanentSpendLimit = response.SpendLimits.PermanentSpendLimit,
                UsedSpendLimit = response.SpendLimits.UsedSpendLimit
            };
        }

        /// <summary>
        /// An empty payload skips the loop and returns an empty list rather than null.
        /// </summary>
        public async Task<List<GetFreeResourceModel>> GetFreeResourcesAsync(string msisdn, string viewName)
        {
            var resources = new List<GetFreeResourceModel>();

            var response = await _productsService.GetFreeResourcesAsync(msisdn, viewName).ConfigureAwait(false);
            CheckServiceResponse(response);

            if (response.Payload.Any())
            {
                foreach (var payload in response.Payload)
                {
                    // Each payload becomes a model whose computed fields come from Helper
                    // resolvers; ExpiryDate is resolved from StartBillCycle, not EndBillCycle.
                    // GetNearestUseOrDoneResourceAsync builds the same model through EnumResolvers
                    // instead, so a change to one mapping does not reach the other.
                    resources.Add(new GetFreeResourceModel
                    {
                        Info = payload.Info,
                        Service = payload.Service,
                        SubscriberFreeResource = new SubscriberFreeResourceModel
                        {
                            EndBillCycle = payload.SubscriberFreeResource.EndBillCycle,
                            Measure = payload.SubscriberFreeResource.Measure,
                            Service = payload.SubscriberFreeResource.Service,
                            TotalAmountAndMeasure = payload.SubscriberFreeResource.TotalAmountAndMeasure,
                            StartBillCycle = payload.SubscriberFreeResource.StartBillCycle,
                            Type = payload.SubscriberFreeResource.Type,
                            TypeName = payload.SubscriberFreeResource.TypeName,
                            UsedAmountAndMeasure = payload.SubscriberFreeResource.UsedAmountAndMeasure,
                            ExpiryDate = Helper.StringToDateTimeResolver(payload.SubscriberFreeResource.StartBillCycle),
                            TotalRemainingAmount = Helper.ResourceTotalResolver(payload.SubscriberFreeResource.TotalAmount),
                            UsedAmount = Helper.UsedAmountResolver(payload.SubscriberFreeResource.UsedAmount),
                            UsageString = Helper.UsageStringResolver(payload.SubscriberFreeResource.UsedAmount),
                            IsLITVideo = Helper.LitVideoTypeResolver(payload.SubscriberFreeResource.UsedAmount),
                            IsUnlimited = Helper.UnlimitedTypeResolver(payload.SubscriberFreeResource.TotalAmount)
                        }
                    });
                }
            }

            return resources;
        }

        /// <summary>
        /// Airtime and resource transfers come in two shapes: Initiate calls, whose replies are
        /// followed by a Complete call carrying an OTP, and Public variants that return the
        /// Complete response types directly without one.
        /// </summary>
        public async Task<InitiateTransferAirtimeResponse> InitiateTransferAirtimeAsync(string requestor, string donor, string recipient,
            int amount, string viewName)
        {
            var response = await _productsService.InitiateTransferAirtimeAsync(requestor, donor, recipient, amount, viewName);
            CheckServiceResponse(response);
            return response;
        }

        public async Task<InitiateQueryTransferableResourcesResponse> InitiateQueryTransferableResourcesAsync(string requestor,
            string donor, string recipient, int amount, string viewName)
        {
            var response = await _productsService.InitiateQueryTransferableResourcesAsync(requestor, donor, recipient, amount, viewName);
            CheckServiceResponse(response);
            return response;
        }

        /// <summary>
        /// Returns a CompleteQueryTransferableResourcesResponse straight from the initiate call,
        /// with no separate OTP step in this class.
        /// </summary>
        public async Task<CompleteQueryTransferableResourcesResponse> InitiateQueryTransferableResourcesPublicAsync(string requestor,
            string donor, string recipient, int amount, string viewName)
        {
            var response = await _productsService.InitiateQueryTransferableResourcesPublicAsync(requestor, donor, recipient, amount, viewName);
            CheckServiceResponse(response);
            return response;
        }

        public async Task<CompleteTransferAirtimeResponse> InitiateTransferAirtimePublicAsync(string requestor, string donor, string recipient,
            int amount, string viewName)
        {
            var response = await _productsService.InitiateTransferAirtimePublicAsync(requestor, donor, recipient, amount, viewName);
            CheckServiceResponse(response);
            return response;
        }

        /// <summary>
        /// Data transfers take a resource and a denomination as strings instead of an integer
        /// amount, and return the completion type directly.
        /// </summary>
        public async Task<CompleteTransferDataResponse> InitiateTransferDataAsync(string donor, string recipient, string resource,
            string denomination, string viewName)
        {
            var response = await _productsService.InitiateTransferDataAsync(donor, recipient, resource, denomination, viewName);
            CheckServiceResponse(response);
            return response;
        }

        /// <summary>
        /// Finishes an initiated airtime transfer using the OTP and the MSISDN; both are forwarded
        /// unchanged.
        /// </summary>
        public async Task<CompleteTransferAirtimeResponse> CompleteTransferAirtimeAsync(string otp, string msisdn, string viewName)
        {
            var response = await _productsService.CompleteTransferAirtimeAsync(otp, msisdn, viewName);
            CheckServiceResponse(response);
            return response;
        }

        /// <summary>
        /// Data transfer completion shares the airtime completion response type.
        /// </summary>
        public async Task<CompleteTransferAirtimeResponse> CompleteTransferDataAsync(string otp, string msisdn, string viewName)
        {
            var response = await _productsService.CompleteTransferDataAsync(otp, msisdn, viewName);
            CheckServiceResponse(response);
            return response;
        }

        /// <summary>
        /// Goes through the customer service rather than the products service; the type argument
        /// selects whether the number is a billing account or a service number.
        /// </summary>
        public async Task UpdateAccountServiceFriendlyNameAsync(string type, string banOrServiceNumber, string friendlyName, string viewName)
        {
            var response = await _customerService.UpdateAccountServiceFriendlyNameAsync(type, banOrServiceNumber, friendlyName, viewName);
            CheckServiceResponse(response);

            // The two cache invalidations run only after CheckServiceResponse returns normally, so
            // a failed update leaves the cached associated services and accounts in place.
            await PrirodexCache.Invalidate(Constants.ASSOCIATED_SERVICES);
            await PrirodexCache.Invalidate(Constants.ASSOCIATED_ACCOUNTS);
        }

        /// <summary>
        /// Purely a local mapping with no service call; product and plan types are turned into
        /// enums by EnumResolvers. A null list throws when the loop starts.
        /// </summary>
        public async Task<List<MyProductItemViewModel>> GetAssociatedProductsAsync(List<GetCustomerAssociatedServicesResponse.AssociatedServices> associatedServices)
        {
            var simPlans = new List<MyProductItemViewModel>();

            foreach (var assocService in associatedServices)
            {
                simPlans.Add(new MyProductItemViewModel
                {
                    PhoneNumber = assocService.ServiceNumber,
                    FriendlyName = assocService.FriendlyName,
                    PlanName = assocService.ProductName,
                    ContactId = assocService.CrmContactId,
                    CustomerId = assocService.CrmCustomerId,
                    Source = assocService.Source,
                    ProductId = assocService.ProductId,
                    ProductType = EnumResolvers.ResolveProductType(assocService.ProductTypeIndicator),
                    PlanType = EnumResolvers.ResolvePlanType(assocService.PlanType),
                });
            }
            return simPlans;


        }

        /// <summary>
        /// Merges two shapes of fixed-line allowance from one reply into a single list, then
        /// summarises it through the minutes Map overload.
        /// </summary>
        public async Task<BaseResourceModel> GetFixedVoiceFreeResourcesAsync(string customerId, string ban, string viewName)
        {
            var response = await _productsService.GetFixedVoiceFreeResourcesAsync(customerId, ban, viewName).ConfigureAwait(false);
            CheckServiceResponse(response);

            var freeMinutesDetails = new List<IxteRia.Mobile.Models.MADModels.FixedVoiceFreeResourcesModel>();
            // Each detail list is read only when it is present and non-empty, so a reply with
            // neither list yields an empty summary rather than an exception here.
            if (response?.Payload?.FreeResourceDetail?.QuotasDetail != null && response != null)
            {
                if (response.Payload?.FreeResourceDetail?.QuotasDetail.Count > 0)
                {
                    // Quota entries are name/value pairs found by lowercased name and parsed with
                    // the invariant culture. Every listed name must be present: a missing one
                    // makes FirstOrDefault return null and reading Value throws
                    // NullReferenceException, and a non-numeric quota value makes double.Parse
                    // throw.
                    freeMinutesDetails.AddRange(response.Payload.FreeResourceDetail.QuotasDetail.Select(rawQuota =>
                        new IxteRia.Mobile.Models.MADModels.FixedVoiceFreeResourcesModel
                        {
                            PerformanceIndicator = rawQuota.PerformanceIndicator,
                            OfferName = rawQuota.QuotaDetails.FirstOrDefault(x =>
                                x.Name.ToLowerInvariant() == "offer name").Value,
                            UOM = rawQuota.QuotaDetails.FirstOrDefault(x => x.Name.ToLowerInvariant() == "uom").Value,
                            Quota = double.Parse(
                                rawQuota.QuotaDetails.FirstOrDefault(x => x.Name.ToLowerInvariant() == "quota").Value,
                                CultureInfo.InvariantCulture),
                            UtilizedQuota = double.Parse(
                                rawQuota.QuotaDetails.FirstOrDefault(x => x.Name.ToLowerInvariant() == "utilized quota")
                                    .Value, CultureInfo.InvariantCulture),
                            RemainingQuota =
                                double.Parse(
                                    rawQuota.QuotaDetails.FirstOrDefault(x => x.Name.ToLowerInvariant() == "remaining quota")
                                        .Value, CultureInfo.InvariantCulture),
                            OfferId = rawQuota.QuotaDetails
                                .FirstOrDefault(x => x.Name.ToLowerInvariant() == "offer id").Value,
                            BillingArrangement = rawQuota.QuotaDetails.FirstOrDefault(x => x.Name.ToLowerInvariant() == "billing arrangement").Value,
                            PayChannel = rawQuota.QuotaDetails.FirstOrDefault(x => x.Name.ToLowerInvariant() == "pay channel").Value,
                            ItemId = rawQuota.QuotaDetails.FirstOrDefault(x => x.Name.ToLowerInvariant() == "item id").Value,
                            Role = rawQuota.QuotaDetails.FirstOrDefault(x => x.Name.ToLowerInvariant() == "role").Value,
                            OfferInstance = rawQuota.QuotaDetails.FirstOrDefault(x => x.Name.ToLowerInvariant() == "offer instance").Value,
                            RolledQuotaFromPreviousMonth = double.Parse(rawQuota.QuotaDetails.FirstOrDefault(x => x.Name.ToLowerInvariant() == "rolled quota from previous month").Value,
                                CultureInfo.InvariantCulture),
                            AllowanceType = rawQuota.QuotaDetails.FirstOrDefault(x => x.Name.ToLowerInvariant() == "allowance type").Value,
                            SubscriberNumber = rawQuota.QuotaDetails.FirstOrDefault(x => x.Name.ToLowerInvariant() == "subscriber no").Value,
                        }));
                }
            }

            if (response?.Payload?.FreeResourceDetail?.FreeMinutesDetail != null && response != null)
            {
                if (response.Payload?.FreeResourceDetail?.FreeMinutesDetail.Count > 0)
                {
                    // Free-minutes entries are already typed, so remaining is computed here:
                    // allowed 100 and used 40 give a remaining quota of 60.
                    freeMinutesDetails.AddRange(response.Payload.FreeResourceDetail.FreeMinutesDetail.Select(rawQuota =>
                        new IxteRia.Mobile.Models.MADModels.FixedVoiceFreeResourcesModel
                        {
                            OfferName = rawQuota.PricePlanDescription,
                            UOM = rawQuota.Uom,
                            Quota = rawQuota.AllowedTotal,
                            UtilizedQuota = rawQuota.UsedTotal,
                            RemainingQuota = rawQuota.AllowedTotal - rawQuota.UsedTotal,
                            SubscriberNumber = rawQuota.Dn,
                        }));
                }
            }

            // The list may hold entries from both sources, and all of them count toward the same
            // minute totals.
            return Map(freeMinutesDetails);
        }

        /// <summary>
        /// Chooses the summary source by product type: Voice and LTE return early from their own
        /// services, and every other type reads the mobile free resources for the MSISDN. The
        /// customer, billing account and product id arguments matter only for the Voice and LTE
        /// paths.
        /// </summary>
        public async Task<MyProductItemSummary> GetNearestUseOrDoneResourceAsync(IxteRia.Mobile.Models.MADModels.Enumerations.ProductType type, string msisdn, string viewName, 
            string customerId = "", string ban = "", string productId = "")
        {

            if (type == IxteRia.Mobile.Models.MADModels.Enumerations.ProductType.Voice)
            {
                // Fixed voice totals come from GetFixedVoiceFreeResourcesAsync; IsUnlimited is
                // always false on this path.
                var response = await GetFixedVoiceFreeResourcesAsync(customerId, ban, viewName).ConfigureAwait(false);
                return new MyProductItemSummary
                {
                    Measure = "Minutes",
                    TotalAmount = response.TotalAmount,
                    RemainingAmount = response.LeftAmount,
                    UsedAmount = response.UsedAmount,
                    Count = response.Bundles.Count,
                    IsUnlimited = false
                };
            }

            if (type == IxteRia.Mobile.Models.MADModels.Enumerations.ProductType.LTE)
            {
                // LTE usage is looked up by the product's access user name, so
                // GetProductEmailAddressAsync must succeed first, and it throws when that
                // attribute is missing.
                var emailAddress = await GetProductEmailAddressAsync(productId, viewName).ConfigureAwait(false);
                var prirodexMiFiUsageModel = await GetPrirodexInternetServiceUsageAsync(emailAddress, IxteRia.Mobile.Models.MADModels.Enumerations.ServiceName.Wireless, viewName);
                return new MyProductItemSummary
                {
                    Measure = prirodexMiFiUsageModel.UnitOfMeasureForLeftAmount,
                    TotalAmount = prirodexMiFiUsageModel.TotalAmount,
                    RemainingAmount = prirodexMiFiUsageModel.LeftAmount,
                    UsedAmount = prirodexMiFiUsageModel.UsedAmount,
                    Count = prirodexMiFiUsageModel.Bundles.Count,
                    IsUnlimited = prirodexMiFiUsageModel.IsUnlimited
                };
            }


            // The free-resource request is repeated here instead of calling GetFreeResourcesAsync,
            // because this mapping uses EnumResolvers.
            var freeResourcesResponse = await _productsService.GetFreeResourcesAsync(msisdn, viewName).ConfigureAwait(false);
            CheckServiceResponse(freeResourcesResponse);

            var freeResources = new List<GetFreeResourceModel>();
            foreach (var payload in freeResourcesResponse.Payload)
            {
                freeResources.Add(new GetFreeResourceModel
                {
                    Info = payload.Info,
                    Service = payload.Service,
                    SubscriberFreeResource = new SubscriberFreeResourceModel
                    {
                        EndBillCycle = payload.SubscriberFreeResource.EndBillCycle,
                        Measure = payload.SubscriberFreeResource.Measure,
                        Service = payload.SubscriberFreeResource.Service,
                        StartBillCycle = payload.SubscriberFreeResource.StartBillCycle,
                        TotalAmountAndMeasure = payload.SubscriberFreeResource.TotalAmountAndMeasure,
                        Type = payload.SubscriberFreeResource.Type,
                        TypeName = payload.SubscriberFreeResource.TypeName,
                        UsedAmountAndMeasure = payload.SubscriberFreeResource.UsedAmountAndMeasure,
                        IsLITVideo = EnumResolvers.ResolveLitVideoType(payload.SubscriberFreeResource.UsedAmount),
                        IsUnlimited = EnumResolvers.ResolveUnlimitedType(payload.SubscriberFreeResource.TotalAmount),
                        UsageString = EnumResolvers.ResolveUsageString(payload.SubscriberFreeResource.UsedAmount),
                        UsedAmount = EnumResolvers.ResolveUsedAmount(payload.SubscriberFreeResource.UsedAmount),
                        ExpiryDate = EnumResolvers.ResolveStringToDate(payload.SubscriberFreeResource.StartBillCycle),
                        TotalRemainingAmount = EnumResolvers.ResolveTotal(payload.SubscriberFreeResource.TotalAmount),
                    }
                });
            }

            if (freeResources == null)
                return new MyProductItemSummary { HasNoResources = true };

            //Get data

            if (freeResources.Any(p => p.Service.ToUpper() == "GPRS"))
            {
                // The outer check looks at Type across all services, while the filter below also
                // requires GPRS. A GPRS service plus a listed Type on some other service gives an
                // empty list, which falls through to the checks below. The two Type lists must be kept
                // identical.
                if (freeResources.Any(p => p.SubscriberFreeResource.Type == "aggregated")
                       || freeResources.Any(p => p.SubscriberFreeResource.Type == "5022")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5002")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5029")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5119")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5044")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5118")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5150")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5127")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5164")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5163")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5162")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5081")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5045")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5174")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5175")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5177")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5080")
                        || freeResources.Any(p => p.SubscriberFreeResource.Type == "5149"))
                {
                    var freeResource = freeResources.Where(p => p.Service.ToUpper() == "GPRS"
                           && (p.SubscriberFreeResource.Type == "aggregated"
                           || p.SubscriberFreeResource.Type == "5022"
                           || p.SubscriberFreeResource.Type == "5002"
                           || p.SubscriberFreeResource.Type == "5029"
                           || p.SubscriberFreeResource.Type == "5119"
                           || p.SubscriberFreeResource.Type == "5044"
                           || p.SubscriberFreeResource.Type == "5118"
                           || p.SubscriberFreeResource.Type == "5150"
                           || p.SubscriberFreeResource.Type == "5127"
                           || p.SubscriberFreeResource.Type == "5164"
                           || p.SubscriberFreeResource.Type == "5163"
                           || p.SubscriberFreeResource.Type == "5162"
                           || p.SubscriberFreeResource.Type == "5081"
                           || p.SubscriberFreeResource.Type == "5045"
                           || p.SubscriberFreeResource.Type == "5174"
                           || p.SubscriberFreeResource.Type == "5175"
                           || p.SubscriberFreeResource.Type == "5177"
                           || p.SubscriberFreeResource.Type == "5080"
                           || p.SubscriberFreeResource.Type == "5149"))
                        .ToList();
                    // RemainingAmount and UsedAmount are summed over every matching data entry,
                    // and TotalAmount is their sum: remaining 3 and 2 with used 1 and 4 give total
                    // 10. Measure comes from the first entry only, and ExpiryDate is that entry's
                    // date only when exactly one entry matched; otherwise it is the current time.
                    if (freeResource.Count > 0)
                    return new MyProductItemSummary
                    {
                        Measure = freeResource[0].SubscriberFreeResource.Measure,
                        RemainingAmount = freeResource.Sum(p => p.SubscriberFreeResource.TotalRemainingAmount),
                        UsedAmount = freeResource.Sum(p => p.SubscriberFreeResource.UsedAmount),
                        TotalAmount = freeResource.Sum(p => p.SubscriberFreeResource.TotalRemainingAmount) + freeResource.Sum(p => p.SubscriberFreeResource.UsedAmount),
                        Count = freeResource.Count,
                        ExpiryDate = freeResource.Count == 1 ? freeResource[0].SubscriberFreeResource.ExpiryDate : DateTime.Now,
                        IsUnlimited = freeResource.Any(p => p.SubscriberFreeResource.IsUnlimited)
                    };
                }
            }

            //Get Voice
            if (freeResources.Any(p => p.Service.ToUpper() == "VOICE/VIDEO"))
            {
                // Voice is checked only when no data summary was returned, so a number with both
                // data and voice shows data.
                var callFreeResource = freeResources.Where(p => p.Service.ToUpper() == "VOICE/VIDEO").ToList();

                var remainingInMinutes = 0.0;
                var usedAmount = 0.0;
                var resourceMeasure = "MINUTES";

                // Entries whose measure is neither minutes nor seconds still count in Count below
                // but add nothing to the totals.
                var callFreeResourceMinutes = callFreeResource.Where(x => x.SubscriberFreeResource.Measure.ToUpper() == "MINUTES").ToList();
                var callFreeResourceSeconds = callFreeResource.Where(x => x.SubscriberFreeResource.Measure.ToUpper() == "SECONDS").ToList();

                if (callFreeResourceMinutes != null && callFreeResourceMinutes.Count > 0)
                {
                    remainingInMinutes = callFreeResourceMinutes.Sum(a => a.SubscriberFreeResource.TotalRemainingAmount);
                    usedAmount = callFreeResourceMinutes.Sum(a => a.SubscriberFreeResource.UsedAmount);
                }

                if (callFreeResourceSeconds != null && callFreeResourceSeconds.Count > 0)
                {
                    // Seconds are folded into minutes: 90 remaining seconds on top of 30 remaining
                    // minutes gives 31.5. The measure always reads MINUTES after this.
                    remainingInMinutes += (callFreeResourceSeconds.Sum(a => a.SubscriberFreeResource.TotalRemainingAmount) / 60);
                    usedAmount += (callFreeResourceSeconds.Sum(a => a.SubscriberFreeResource.UsedAmount) / 60);
                }

                return new MyProductItemSummary
                {
                    Measure = resourceMeasure,
                    RemainingAmount = remainingInMinutes,
                    UsedAmount = usedAmount,
                    TotalAmount = remainingInMinutes + usedAmount,
                    Count = callFreeResource.Count,
                    ExpiryDate = callFreeResource.Count == 1 ? callFreeResource[0].SubscriberFreeResource.ExpiryDate : DateTime.Now,
                    IsUnlimited = callFreeResource.Any(p => p.SubscriberFreeResource.IsUnlimited)
                };
            }

            // WLAN is reached only when neither data nor voice produced a summary, and it is
            // summed the same way as data.
            if (freeResources.Any(p => p.Service.ToUpper() == "WLAN"))
            {
                var wlanFreeResource = freeResources.Where(p => p.Service.ToUpper() == "WLAN").ToList();
                return new MyProductItemSummary
                {
                    Measure = wlanFreeResource[0].SubscriberFreeResource.Measure,
                    RemainingAmount = wlanFreeResource.Sum(p => p.SubscriberFreeResource.TotalRemainingAmount),
                    UsedAmount = wlanFreeResource.Sum(p => p.SubscriberFreeResource.UsedAmount),
                    TotalAmount = wlanFreeResource.Sum(p => p.SubscriberFreeResource.TotalRemainingAmount) + wlanFreeResource.Sum(p => p.SubscriberFreeResource.UsedAmount),
                    Count = wlanFreeResource.Count,
                    ExpiryDate = wlanFreeResource.Count == 1 ? wlanFreeResource[0].SubscriberFreeResource.ExpiryDate : DateTime.Now,
                    IsUnlimited = wlanFreeResource.Any(p => p.SubscriberFreeResource.IsUnlimited)
                };
            }

            // SMS is the last service tried; it uses the first entry's measure and the same sum
            // rules as WLAN.
            if (freeResources.Any(p => p.Service.ToUpper() == "SMS/MMS"))
            {
                var smsFreeResource = freeResources.Where(p => p.Service.ToUpper() == "SMS/MMS").ToList();
                return new MyProductItemSummary
                {
                    Measure = smsFreeResource[0].SubscriberFreeResource.Measure,
                    RemainingAmount = smsFreeResource.Sum(p => p.SubscriberFreeResource.TotalRemainingAmount),
                    UsedAmount = smsFreeResource.Sum(p => p.SubscriberFreeResource.UsedAmount),
                    TotalAmount = smsFreeResource.Sum(p => p.SubscriberFreeResource.TotalRemainingAmount) + smsFreeResource.Sum(p => p.SubscriberFreeResource.UsedAmount),
                    Count = smsFreeResource.Count,
                    ExpiryDate = smsFreeResource.Count == 1 ? smsFreeResource[0].SubscriberFreeResource.ExpiryDate : DateTime.Now,
                    IsUnlimited = smsFreeResource.Any(p => p.SubscriberFreeResource.IsUnlimited)
                };
            }
            // Reached when no entry matches any of the four services, including when the payload
            // is empty.
            return new MyProductItemSummary { HasNoResources = true };
        }

        /// <summary>
        /// The reply is checked and then dropped, so callers always receive null.
        /// </summary>
        public async Task<object> RequestSubscriberOptOutAsync(string subscriberMsisdn, string partnerMsisdn, string partnerId, string tokenId, string viewName)
        {
            var response = await _productsService.RequestSubscriberOptOutAsync(subscriberMsisdn, partnerMsisdn, partnerId, tokenId, viewName);
            CheckServiceResponse(response);
            return null;
        }

        /// <summary>
        /// Uses the customer service with the account password and returns only the PUK number from
        /// the reply.
        /// </summary>
        public async Task<string> GetPukAsync(string msisdn, string password, string viewName)
        {
            var response = await _customerService.GetPukAsync(msisdn, password, viewName);
            CheckServiceResponse(response);
            return response.Puk.PukNumber;
        }

        /// <summary>
        /// Returns just the out-of-bundle option string from the reply payload.
        /// </summary>
        public async Task<string> GetOutOfBundleBehaviour(string msisdn, string viewname)
        {
            var response = await _productsService.GetOutOfBundleBehaviourAsync(msisdn, viewname);
            CheckServiceResponse(response);
            return response.Payload.OobOption;
        }

        /// <summary>
        /// The new option is forwarded as given, and only the friendly message comes back.
        /// </summary>
        public async Task<string> SetOutOfBundleBehaviour(string msisdn, string newOOBoption, string viewname)
        {
            var response = await _productsService.SetOutOfBundleBehaviourAsync(msisdn, newOOBoption, viewname);
            CheckServiceResponse(response);
            return response.FriendlyCustomerMessage;
        }

        public async Task<SubscriptionDetailsResponse> GetSubscriptionDetailsAsync(string msisdn, string viewName)
        {
            var response = await _productsService.GetSubscriptionDetailsAsync(msisdn, viewName);
            CheckServiceResponse(response);
            return response;
        }

        /// <summary>
        /// Coverage flags all come from the first result item; an empty item list makes First throw
        /// InvalidOperationException. The reply is not passed to CheckServiceResponse.
        /// </summary>
        public async Task<CoverageDetail> CheckAddressCoverageAsync(string toAddress, LatLong latLong, string viewName)
        {
            var response = await _productsService.CheckAddressCoverageAsync(toAddress, latLong, viewName);
            var coverageDetail = new CoverageDetail
            {
                PrirodexMobile3GAvailable = StringToBool(response.Results.Items.First().Payload.TM3G),
                PrirodexLTEAvailable = StringToBool(response.Results.Items.First().Payload.TMLTE),
                PrirodexLTEAAvailable = StringToBool(response.Results.Items.First().Payload.TMLTEADV),
                FTTHAvailable = StringToBool(response.Results.Items.First().Payload.FTTHBoundary),
                DSLAvailable = StringToBool(response.Results.Items.First().Payload.DSLBoundary),
                VDSLAvailable = StringToBool(response.Results.Items.First().Payload.VDSLBoundary),
            };

            // The speed text carries the value and its unit only when DSL is available, for
            // example speed 10 with unit U gives "DSL (10U)"; otherwise it is the bare word.
            if (coverageDetail.DSLAvailable)
            {
                coverageDetail.ProductSpeed = $"DSL ({response.Results.Items.First().Payload.ProductSpeed}{response.Results.Items.First().Payload.ProductSpeedUnit})";
            }
            else
            {
                coverageDetail.ProductSpeed = "DSL";
            }

            // Fibre text follows the same rule as DSL, driven by the fibre boundary flag and the
            // fibre speed fields.
            if (coverageDetail.FTTHAvailable)
            {
                coverageDetail.FibreProductSpeed = $"Fibre ({response.Results.Items.First().Payload.FibreProductSpeed}{response.Results.Items.First().Payload.FibreProductSpeedUnit})";
            }
            else
            {
                coverageDetail.FibreProductSpeed = "Fibre";
            }

            // A positive product speed forces DSLAvailable to true even when the DSL boundary said
            // no, so the speed check wins over the boundary flag.
            if (response.Results.Items.First().Payload.ProductSpeed > 0)
            {
                coverageDetail.DSLAvailable = true;
                coverageDetail.ProductSpeed = $"DSL ({response.Results.Items.First().Payload.ProductSpeed}{response.Results.Items.First().Payload.ProductSpeedUnit})";
            }

            return coverageDetail;
        }

        /// <summary>
        /// Looks up the product's access user name, which the LTE summary path uses as the service
        /// id for internet usage.
        /// </summary>
        public async Task<string> GetProductEmailAddressAsync(string productId, string viewName)
        {
            var response = await _productsService.GetProductAsync(productId, viewName);
            CheckServiceResponse(response);

            // Two spellings of the attribute name, underscore or space, are accepted, compared in
            // lowercase.
            var emailAddress = response.Payload.FlexibleAttributes.FirstOrDefault(x => x.Name.ToLower() == "access_user_name" ||
            x.Name.ToLower() == "access user name")?.Value;

            if (string.IsNullOrEmpty(emailAddress))
            {
                // Thrown as a plain Exception rather than FriendlyPrirodexException when the
                // attribute is missing or empty.
                throw new Exception($"productId return no access user name email for product ID {productId}");
            }



            return emailAddress;
        }


        /// <summary>
        /// Returns the opt-in history reply unchecked.
        /// </summary>
        public async Task<GetDoubleOptInHistoryResponse> GetDoubleOptInHistoryAsync(string subscriberMsisdn, string viewName)
        {
            return await _productsService.GetDoubleOptInHistoryAsync(subscriberMsisdn, viewName);
        }

        /// <summary>
        /// Returns only the product payload without passing the reply to CheckServiceResponse.
        /// </summary>
        public async Task<GetProductResponse.Product> GetProductAsync(string productId, string viewName)
        {
            var response = await _productsService.GetProductAsync(productId, viewName);
            return response.Payload;
        }

        /// <summary>
        /// Returns only the eligibility payload, again without CheckServiceResponse.
        /// </summary>
        public async Task<GetISPRechargeEligibilityResponse.GetISPRechargeEligibilityPayload> GetISPRechargeEligibilityAsync(string ispAccessUserName,
            DateTime startDate, string viewName)
        {
            var response = await _productsService.GetISPRechargeEligibilityAsync(ispAccessUserName, startDate, viewName);
            return response.Payload;
        }

        /// <summary>
        /// Fetches the feasibility matrix, caches its enabled options, and returns the raw reply
        /// rather than the converted list.
        /// </summary>
        public async Task<FeasibilityMatrixResponse> GetFeasibilityMatrixAsync(string msisdn, IxteRia.Mobile.Models.MADModels.Enumerations.ProductType productType,
            IxteRia.Mobile.Models.MADModels.Enumerations.PlanType planType, string viewName)
        {
            var resp = await _productsService.GetFeasibilityMatrixAsync(msisdn, productType, planType, viewName);
            CheckServiceResponse(resp);
            var enabledOptions = new List<IxteRia.Mobile.Models.MADModels.Enumerations.FeasibilityMatrixItem>();

            // Missing options leave the list empty, and the empty list is still written to the
            // cache, replacing any earlier entry.
            if (resp?.Payload?.EnabledOptions != null)
            {
                foreach (var option in resp.Payload.EnabledOptions)
                {
                    enabledOptions.Add(option.ToFeasibilityMatrix());
                }
            }

            // Stored under PRODUCT_FEASIBILITY_MATRIX after conversion by ToFeasibilityMatrix, so
            // readers of that cache key get enum items, not raw options.
            await PrirodexCache.InsertObject(Constants.PRODUCT_FEASIBILITY_MATRIX, enabledOptions);
            return resp;
        }


        #region Private Methods

        /// <summary>
        /// Returns the used share as a whole percent, rounded down: total "200" and used "50" give
        /// Math.Floor(50 / 200 * 100) = 25. A string that fails to parse gives 0. Parsing uses the
        /// current culture.
        /// </summary>
        private int GetRemaingPercentage(string totalStr, string usedStr)
        {
            if (!double.TryParse(totalStr, out var total))
                return 0;

            if (!double.TryParse(usedStr, out var used))
                return 0;

            return (int)Math.Floor((used / total) * 100);
        }

        /// <summary>
        /// Only "yes", in any casing, counts as true; every other value is false.
        /// </summary>
        private bool StringToBool(string str) => str.ToLower() == "yes";

        /// <summary>
        /// Sums fixed-line quotas into minute totals, formats them with the data size formatter,
        /// and builds one bundle entry per quota.
        /// </summary>
        private BaseResourceModel Map(List<IxteRia.Mobile.Models.MADModels.FixedVoiceFreeResourcesModel> freeMinutesDetails)
        {
            var totalAmount = freeMinutesDetails.Sum(a => a.Quota);
            var usedAmount = freeMinutesDetails.Sum(a => a.UtilizedQuota);
            var leftAmount = totalAmount - usedAmount;
            // The unit is fixed to minutes whatever UOM the quotas carried, so all entries are
            // treated as minutes.
            var uom = "MINUTES";

            // Each bundle's PercentAvailable is 100 minus the used share: quota 300 and utilized
            // 75 give 100 - 25 = 75. Expiry text is left empty for fixed-line bundles.
            var prirodexOmniVoiceUsageModel = new BaseResourceModel
            {
                TotalAmount = _dataSizeFormatter.GetFormattedMinutesAndSeconds(totalAmount, uom),
                UsedAmount = _dataSizeFormatter.GetFormattedMinutesAndSeconds(usedAmount, uom),
                LeftAmount = _dataSizeFormatter.GetFormattedMinutesAndSeconds(leftAmount, uom),
                UnitOfMeasureForTotalAmount = "MINS",
                UnitOfMeasureForUsedAmount = "MINS",
                UnitOfMeasureForLeftAmount = "MINS",
                Bundles = new System.Collections.ObjectModel.ObservableCollection<ResourceModel.BundleModel>(freeMinutesDetails.Select(a =>
                    new ResourceModel.BundleModel
                    {
                        BundleName = a.OfferName,
                        TotalAmount = a.Quota,
                        UsedAmount = a.UtilizedQuota,
                        LeftAmount = a.RemainingQuota,
                        FriendlyExpiryDateString = "",
                        UnitOfMeasureForTotalAmount = "Minutes",
                        UnitOfMeasureForLeftAmount = "Minutes",
                        UnitOfMeasureForUsedAmount = "Minutes",
                        PercentAvailable = (int)(100 - ((a.UtilizedQuota * 100) / a.Quota))
                    }))
            };

            return prirodexOmniVoiceUsageModel;
        }

        /// <summary>
        /// Only quotas that are active and have a positive in-bundle amount count toward totals and
        /// bundles, so inactive or empty quotas are left out of the figures.
        /// </summary>
        private BaseResourceModel Map(List<PrirodexInternetServiceUsageResponse.Access> accessData)
        {
            // Each counted quota contributes its in-bundle data plus remaining top-up: in-bundle
            // 10, top-up 2 and used 4 give total 12, used 4 and left 8.
            var totalAmount = accessData.SelectMany(x => x.Quota).Where(q =>
                (!string.IsNullOrEmpty(q.ServiceStatus) && q.ServiceStatus.ToLower() == "active" &&
                 q.InbundleData > 0)).Sum(q => q.InbundleData + q.RemainingTopUp);
            var usedAmount = accessData.SelectMany(x => x.Quota).Where(q =>
                (!string.IsNullOrEmpty(q.ServiceStatus) && q.ServiceStatus.ToLower() == "active" &&
                 q.InbundleData > 0)).Sum(q => q.InbundleDataUsed);
            var leftAmount = totalAmount - usedAmount;

            var prirodexOmniVoiceUsageModel = new BaseResourceModel
            {
                TotalAmount = _dataSizeFormatter.GetFormattedDataSize(totalAmount),
                UsedAmount = _dataSizeFormatter.GetFormattedDataSize(usedAmount),
                LeftAmount = _dataSizeFormatter.GetFormattedDataSize(totalAmount - usedAmount),
                UnitOfMeasureForUsedAmount = _dataSizeFormatter.GetLargestUnitOfMeasurement(usedAmount).ToString(),
                UnitOfMeasureForLeftAmount = _dataSizeFormatter.GetLargestUnitOfMeasurement(totalAmount - usedAmount).ToString(),
            };

            // IsUnlimited looks at every quota, including inactive ones, and is true if any of
            // them is in the UNCAPPED category.
            prirodexOmniVoiceUsageModel.IsUnlimited = accessData.Any(a => a.Quota.Any(x => x.ServiceCategory.ToUpper() == "UNCAPPED"));


            // Each bundle's expiry comes from GetExpiryDate, shown as the whole days from today to
            // that date, or "Not applicable" when there is none. Uncapped bundles always show 100
            // percent available; others use in-bundle used against in-bundle data, so top-up is
            // not counted in the percentage.
            prirodexOmniVoiceUsageModel.Bundles = new System.Collections.ObjectModel.ObservableCollection<ResourceModel.BundleModel>(accessData.SelectMany(x => x.Quota).Where(q =>
                (!string.IsNullOrEmpty(q.ServiceStatus) && q.ServiceStatus.ToLower() == "active" && q.InbundleData > 0)).Select(quota =>
           new ResourceModel.BundleModel
           {
               BundleName = quota.ServiceDescription,
               ExpiryDate = GetExpiryDate(quota.QuotaExpiryDate, quota.TopUpExpiry, quota.RemainingTopUp),
               TotalAmount = _dataSizeFormatter.GetFormattedDataSize(quota.InbundleData + quota.RemainingTopUp),
               UsedAmount = _dataSizeFormatter.GetFormattedDataSize(quota.InbundleDataUsed),
               LeftAmount = _dataSizeFormatter.GetFormattedDataSize((quota.InbundleData + quota.RemainingTopUp) - quota.InbundleDataUsed),
               FriendlyExpiryDateString = GetExpiryDate(quota.QuotaExpiryDate, quota.TopUpExpiry, quota.RemainingTopUp) != null ? "Expires in " + (GetExpiryDate(quota.QuotaExpiryDate, quota.TopUpExpiry, quota.RemainingTopUp) - DateTime.Today).Value.Days.ToString() + " days" : "Not applicable",
               UnitOfMeasureForTotalAmount = _dataSizeFormatter.GetLargestUnitOfMeasurement(quota.InbundleData).ToString(),
               UnitOfMeasureForLeftAmount = _dataSizeFormatter.GetLargestUnitOfMeasurement((quota.InbundleData + quota.RemainingTopUp) - quota.InbundleDataUsed).ToString(),
               UnitOfMeasureForUsedAmount = _dataSizeFormatter.GetLargestUnitOfMeasurement(quota.InbundleDataUsed).ToString(),
               IsUnlimited = quota.ServiceCategory.ToUpper() == "UNCAPPED",
               PercentAvailable = quota.ServiceCategory.ToUpper() == "UNCAPPED" ? 100 : (int)(100 - ((quota.InbundleDataUsed * 100) / quota.InbundleData))
           }));

            // The raw numbers are kept alongside the formatted strings so callers can still
            // compare or calculate with them.
            prirodexOmniVoiceUsageModel.UnFormattedTotalAmount = totalAmount;
            prirodexOmniVoiceUsageModel.UnFormattedLeftAmount = leftAmount;
            prirodexOmniVoiceUsageModel.UnFormattedUsedAmount = usedAmount;

            return prirodexOmniVoiceUsageModel;
        }

        /// <summary>
        /// Parses a day, abbreviated month, two-digit year string with the invariant culture; any
        /// string that does not parse gives the current time instead of throwing.
        /// </summary>
        private DateTime ConvertExpiryDate(string date)
        {
            var format = "dd-MMM-yy";
            if (DateTime.TryParseExact(date.ToLower(), format, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt))
            {
                return dt;
            }
            return DateTime.Now;
        }

        /// <summary>
        /// Prefers the top-up expiry only while some top-up remains, then falls back to the quota
        /// expiry, then null. For example, remaining 0 with both dates set returns the quota
        /// expiry.
        /// </summary>
        private DateTime? GetExpiryDate(DateTime? quotaExpiry, DateTime? topUpExpiry, double remaining)
        {
            if (remaining > 0 && topUpExpiry != null)
                return topUpExpiry;
            else if (quotaExpiry != null)
                return quotaExpiry;
            return null;
        }

        #endregion
    }
}
