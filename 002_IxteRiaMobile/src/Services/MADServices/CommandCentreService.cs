/*
 * Fetches command-centre menu items and reads or changes a multi-SIM group's primary SIM. Each
 * does this by posting a body of one to three keys, run through AddParamsVersion, via the
 * inherited IHttpService. The menu URL is assembled from a base-class prefix and posted with false
 * as PostAsync's second argument. The three multi-SIM endpoints are fixed strings posted with
 * true. Each method returns the Response property of the HTTP result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Services.Base;
using IxteRia.Mobile.Services.Http;

namespace IxteRia.Mobile.Services.MADServices
{
    public class CommandCentreService : BaseService, ICommandCentreService
    {
        #region API URLS
        protected const string GET_MULTI_SIM_PRIMARY_OPTIONS = "https://apps.provider.example/eportal/eCustomer/api/getMultiSimPrimaryOptions";
        protected const string GET_MULTI_SIM_GROUP_INFO = "https://apps.provider.example/eportal/eCustomer/api/getMultiSimGroupInfo";
        protected const string SET_MULTI_SIM_PRiMARY = "https://apps.provider.example/eportal/eCustomer/api/setMultisimPrimary";
        /// <summary>
        /// Computed on every read from the inherited prefix, so a change to that prefix changes
        /// this URL too.
        /// </summary>
        protected string GET_MENU_ITEMS => ONNET_PUBLIC_HTTPS + "getMenuItems";

        #endregion

        #region Constructor
        public CommandCentreService(IHttpService HttpService) : base(HttpService)
        {
        }
        #endregion

        #region Command Centre Service
        public async Task<CommandCentreMenuItemsResponse> GetCommandCentreMenuItemsAsync(string msisdn, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            serviceData.Add("msisdn", msisdn);
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<CommandCentreMenuItemsResponse>(GET_MENU_ITEMS, false, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// This method and GetMultiSimGroupInfoAsync send the same single msisdn body and differ
        /// only in endpoint and result type.
        /// </summary>
        public async Task<GetMultiSimPrimaryOptionsResponse> GetMultiSimPrimaryOptionsAsync(string msisdn, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            serviceData.Add("msisdn", msisdn);
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<GetMultiSimPrimaryOptionsResponse>(GET_MULTI_SIM_PRIMARY_OPTIONS, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<GetMultiSimGroupInfoResponse> GetMultiSimGroupInfoAsync(string msisdn, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            serviceData.Add("msisdn", msisdn);
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<GetMultiSimGroupInfoResponse>(GET_MULTI_SIM_GROUP_INFO, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// primarySim and crmCustomerId are sent unchecked, so nulls reach the server as null
        /// values.
        /// </summary>
        public async Task<BaseResponseEmptyPayload> SetMultiSimPrimaryAsync(string msisdn, string primarySim, string crmCustomerId, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            // The msisdn argument is sent under the key "multisim", not "msisdn" as in the other
            // methods here.
            serviceData.Add("multisim", msisdn);
            serviceData.Add("primarysim", primarySim);
            serviceData.Add("crmCustomerId", crmCustomerId);
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<BaseResponseEmptyPayload>(SET_MULTI_SIM_PRiMARY, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }
        #endregion
    }
}
