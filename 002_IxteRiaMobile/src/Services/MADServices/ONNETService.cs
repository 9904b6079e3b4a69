/*
 * Calls the ONNET endpoints through the injected HTTP service. One call checks a session and, when
 * the returned secure host matches the expected one, rebuilds the base URLs kept in the base
 * class. The other call posts a session token to create a session. Its URL is read from those base
 * URLs at call time, so running the check first can change where the create request goes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Requests;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Services.Base;
using IxteRia.Mobile.Services.Http;

namespace IxteRia.Mobile.Services.MADServices
{
    public class ONNETService : BaseService, IONNETService
    {
        /// <summary>
        /// Built on each read, so it picks up any change CheckONNETSessionAsync makes to
        /// ONNET_PUBLIC_HTTPS.
        /// </summary>
        protected string CREATE_ONNET_SESSION
        {
            get => ONNET_PUBLIC_HTTPS + "createOnnetSession";
        }

        protected string CHECK_ONNET_SESSION = "http://onnet.provider.example/onnet/public/api/checkOnnet";

        public ONNETService(IHttpService HttpService) : base(HttpService) { }

        public async Task<CheckONNETSessionResponse> CheckONNETSessionAsync(string viewName)
        {
            var param = new Dictionary<string, object>();
            AddParamsVersion(param, 1);

            var response = await HttpService.PostAsync<CheckONNETSessionResponse>(CHECK_ONNET_SESSION, false, param, viewName: viewName    ).ConfigureAwait(false);
        
            // The host is adopted only when it equals ONNET_SECURE_HOST; any other value leaves
            // the existing URLs as they were.
            if (response.Response.Payload.SecureHost == ONNET_SECURE_HOST)
            {
                ONNET_BASE_HTTPS_URL = "https://" + response.Response.Payload.SecureHost;
                ONNET_PROTECTED_HTTPS = ONNET_BASE_HTTPS_URL + "/onnet/protected/api/";
                ONNET_PUBLIC_HTTPS = ONNET_BASE_HTTPS_URL + "/onnet/public/api/";
            }
            return response.Response;
        }

        public async Task<CreateONNETSessionResponse> CreateONNETSessionAsync(string sessionToken, string viewName)
        {
            var param = new Dictionary<string, object>();
            param.Add("sid", sessionToken);
            AddParamsVersion(param, 1);
            return (await HttpService.PostAsync<CreateONNETSessionResponse>(CREATE_ONNET_SESSION, false, param, viewName: viewName).ConfigureAwait(false)).Response;
        }
    }
}
