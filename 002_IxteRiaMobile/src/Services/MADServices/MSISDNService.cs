/*
 * Reads and changes the security level of a mobile number. The lookup goes to the public endpoint.
 * The two setters ask ShouldUsePublicEndpoint which route to take, and post either to the public
 * URL with the flag false or to the protected URL with the flag true. Every request carries just
 * the msisdn plus the entries that AddParamsVersion adds.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxteRia.Mobile.Services.Base;
using IxteRia.Mobile.Services.Http;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Services.MADServices
{
	public class MSISDNService : BaseService , IMSISDNService
	{
		/// <summary>
		/// These are properties rather than constants. Each read joins the current
		/// ONNET_PUBLIC_HTTPS or ONNET_PROTECTED_HTTPS base with the operation name, so the URL
		/// follows whatever those base values hold at call time.
		/// </summary>
		protected string GET_MSISDN_SECURITY_LEVEL_PUBLIC { get { return ONNET_PUBLIC_HTTPS + "getMsisdnSecurityLevel"; } }
		protected string SET_MSISDN_SECURE_PUBLIC { get { return ONNET_PUBLIC_HTTPS + "setMsisdnSecure"; } }
		protected string SET_MSISDN_SECURE_PROTECTED { get { return ONNET_PROTECTED_HTTPS +"setMsisdnSecure"; } }
		protected string SET_MSISDN_UNSECURE_PUBLIC { get { return ONNET_PUBLIC_HTTPS +"setMsisdnNonSecure"; } }
		protected string SET_MSISDN_UNSECURE_PROTECTED { get { return ONNET_PROTECTED_HTTPS + "setMsisdnNonSecure"; } }

		public MSISDNService(IHttpService HttpService) : base(HttpService)
		{
		}

		public async Task<MSISDNSecurityLevelResponse> GetMSISDNSecurityLevelAsync(string msisdn, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			parameters.Add("msisdn", msisdn);

			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<MSISDNSecurityLevelResponse>(GET_MSISDN_SECURITY_LEVEL_PUBLIC, false, parameters, null, 0, viewName).ConfigureAwait(false);

			return response.Response;
		}

		/// <summary>
		/// All three methods return MSISDNSecurityLevelResponse, so a setter's result can be read
		/// the same way as the lookup's.
		/// </summary>
		public async Task<MSISDNSecurityLevelResponse> SetMSISDNProtectedAsync(string msisdn, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			parameters.Add("msisdn", msisdn);

			AddParamsVersion(parameters);

			// The parameters are built before the branch, so both routes send an identical body
			// and only the URL and the flag differ.
			if (ShouldUsePublicEndpoint()) {
				var response = await HttpService.PostAsync<MSISDNSecurityLevelResponse>(SET_MSISDN_SECURE_PUBLIC, false, parameters, null, 0 , viewName).ConfigureAwait(false);
				return response.Response;
			} else {
				var response = await HttpService.PostAsync<MSISDNSecurityLevelResponse>(SET_MSISDN_SECURE_PROTECTED, true, parameters, null, 0 , viewName).ConfigureAwait(false);

				return response.Response;
			}
		}

		public async Task<MSISDNSecurityLevelResponse> SetMSISDNUnprotectedAsync(string msisdn, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			parameters.Add("msisdn", msisdn);

			AddParamsVersion(parameters);

			if (ShouldUsePublicEndpoint()) {
				var response = await HttpService.PostAsync<MSISDNSecurityLevelResponse>(SET_MSISDN_UNSECURE_PUBLIC, false, parameters, null, 0 , viewName).ConfigureAwait(false);

				return response.Response;
			} else {
				var response = await HttpService.PostAsync<MSISDNSecurityLevelResponse>(SET_MSISDN_UNSECURE_PROTECTED, true, parameters, null, 0 , viewName).ConfigureAwait(false);

				return response.Response;
			}
		}
	}
}
