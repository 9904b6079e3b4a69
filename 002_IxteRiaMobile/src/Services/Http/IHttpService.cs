/*
 * Contract for the app's HTTP layer. Generic GET and POST wrap their results in HttpResponse<T>,
 * while the token call returns the parsed body directly. Three calls keyed by msisdn return plain
 * subscriber, balance and free-resource response models.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.Http;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Services.Http
{
    public interface IHttpService
    {
        Task<HttpResponse<T>> GetAsync<T>(string url, bool protectedResource, Dictionary<string, object> parameters = null, Dictionary<string, string> customHeaders = null, int attemptNumber = 0);
        /// <summary>
        /// Unlike GET, POST requires T to have a parameterless constructor and tags the call with
        /// viewName, which defaults to "unknown"; attemptNumber defaults to 0 on both.
        /// </summary>
        Task<HttpResponse<T>> PostAsync<T>(string url, bool protectedResource, Dictionary<string, object> postData = null, Dictionary<string, string> customHeaders = null, int attemptNumber = 0, string viewName = "unknown") where T : new();
        Task<T> GetTokenAsync<T>(string url, string parameters, Dictionary<string, string> headerValues);
		Task<SubscriptionDetailsResponse> getSubscriberONNET(string msisdn);
		Task<GetBalanceResponse> getBalanceONNET(string msisdn);
		Task<GetFreeResourcesResponse> getFreeResourcesONNET(string msisdn);
		Task<HttpResponse<T>> getUserONNETInfo<T>(string url, string msisdn, string viewName) where T : new();


	}
}
