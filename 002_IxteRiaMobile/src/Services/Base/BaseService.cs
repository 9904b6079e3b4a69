using System.Collections.Generic;
using IxteRia.Mobile.Services.Http;

namespace IxteRia.Mobile.Services.Base
{
    /// <summary>
    /// Base of the back-end services: the shared base URLs, the HTTP service they post through and
    /// the version parameter every call carries.
    /// </summary>
    public abstract class BaseService
    {
        /// <summary>
        /// The ONNET bases start on the secure gateway and are set again from the checkOnnet reply's
        /// secureHost only when it names that gateway, as the reply comes over plain HTTP; services
        /// read them when they are constructed.
        /// </summary>
        public const string ONNET_SECURE_HOST = "secure-gateway.example";
        public static string ONNET_BASE_HTTPS_URL { get; set; } = "https://" + ONNET_SECURE_HOST;
        public static string ONNET_PUBLIC_HTTPS { get; set; } = ONNET_BASE_HTTPS_URL + "/onnet/public/api/";
        public static string ONNET_PROTECTED_HTTPS { get; set; } = ONNET_BASE_HTTPS_URL + "/onnet/protected/api/";

        /// <summary>
        /// Host of the sign-in (token) endpoints.
        /// </summary>
        public static string OAM_VIRTUAL_HOST { get; } = "https://apps.provider.example";

        protected BaseService(IHttpService httpService)
        {
            HttpService = httpService;
        }

        protected IHttpService HttpService { get; }

        /// <summary>
        /// Adds the API version the endpoint expects under the key "version".
        /// </summary>
        protected void AddParamsVersion(Dictionary<string, object> parameters, int version = 1)
        {
            parameters["version"] = version;
        }

        /// <summary>
        /// The public endpoints are used while no user has signed in; the protected ones need the
        /// user token.
        /// </summary>
        protected bool ShouldUsePublicEndpoint()
        {
            return string.IsNullOrEmpty(AppSettings.UserToken);
        }
    }
}
