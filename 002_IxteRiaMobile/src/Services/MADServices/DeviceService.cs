/*
 * Looks up device details for a phone number and checks an app version. Each call posts a small
 * body, run through AddParamsVersion with version 1, via the inherited IHttpService and returns
 * the result's Response property. The two msisdn lookups share one body shape and pass true as
 * PostAsync's second argument. The version check posts appName and os with false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Requests;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Services.Base;
using IxteRia.Mobile.Services.Http;

namespace IxteRia.Mobile.Services.MADServices
{
    public class DeviceService : BaseService, IDeviceService
    {

        #region API URLS
        protected const string GET_IMEI = "https://apps.provider.example/eportal/eCustomer/api/getIMEI";
        protected const string GET_DEVICE_MODEL = "https://apps.provider.example/jaguar/protected/api/getModelDevice";
        protected const string ODA_VERSION = "https://apps.provider.example/jaguar/public/api/odaVersion";
        #endregion

        #region Constructor
        public DeviceService(IHttpService HttpService) : base(HttpService)
        {

        }
        #endregion

        #region DeviceService
        public async Task<GetIMEIResponse> GetIMEINumberAsync(string msisdn, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            serviceData.Add("msisdn", msisdn);
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<GetIMEIResponse>(GET_IMEI, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        /// <summary>
        /// Same single-key msisdn body as GetIMEINumberAsync; only the endpoint and result type
        /// differ.
        /// </summary>
        public async Task<GetDeviceAndModelResponse> GetDeviceAndModelAsync(string msisdn, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            serviceData.Add("msisdn", msisdn);
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<GetDeviceAndModelResponse>(GET_DEVICE_MODEL, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }

        public async Task<OdaVersionResponse> OdaVersionAsync(string appName, string os, string viewName)
        {
            var serviceData = new Dictionary<string, object>();
            serviceData.Add("appName", appName);
            // appName and os go out as given, null included, since Dictionary values may be null.
            serviceData.Add("os", os);
            AddParamsVersion(serviceData, 1);
            var response = await HttpService.PostAsync<OdaVersionResponse>(ODA_VERSION, false, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }
        #endregion
    }
}
