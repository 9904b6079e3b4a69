/*
 * Links an account by turning a LinkAccountRequest into a key/value body and posting it through
 * the IHttpService inherited from BaseService to one fixed link-account endpoint. The body always
 * carries four required keys and carries each optional key only when its value is set.
 * AddParamsVersion is then called with version 1, and the single POST's Response property is
 * returned.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Requests;
using IxteRia.Mobile.Models.MADModels.Responses;
using System.Collections.Generic;
using IxteRia.Mobile.Services.Base;
using IxteRia.Mobile.Services.Http;

namespace IxteRia.Mobile.Services.MADServices
{
    public class AccountService : BaseService, IAccountService
    {

        #region API URLS
        protected const string POST_LINK_ACCOUNT_FIXEDLINE = "https://apps.provider.example/eportal/eCustomer/api/linkAccount";
        #endregion

        #region Constructor
        public AccountService(IHttpService HttpService) : base(HttpService)
        {

        }
        #endregion


        #region AccountService

        /// <summary>
        /// All extra metadata around the account association Audit Trail MetaData
        /// </summary>
        /// <param name="request">Add Account request</param>
        /// <param name="viewName">Name of the view triggering the call</param>
        public async Task<LinkAccountResponse> PostLinkAccountAsync(LinkAccountRequest request, string viewName)
        {
            // Keys are the wire names the endpoint receives. Dictionary.Add throws on a repeated
            // key, so each name may appear only once. The four required keys are added
            // unconditionally, so a null property is still sent as a null value.
            var serviceData = new Dictionary<string, object>();

            //REQUIRED
            serviceData.Add("associationType", request.AssociationType);
            serviceData.Add("username", request.Username);
            serviceData.Add("associationIdType", request.AssociationIdType);
            serviceData.Add("associationId", request.AssociationId);

            //OPTIONAL
            if (!string.IsNullOrEmpty(request.Dn))
            {
                serviceData.Add("dn", request.Dn);
            }
            // Optional values are skipped when null or empty, so an empty string is never sent.
            // For example, a request with only Dn and OTP set yields the four required keys plus
            // dn and otp.
            if (!string.IsNullOrEmpty(request.BAN))
            {
                serviceData.Add("ban", request.BAN);
            }
            if (!string.IsNullOrEmpty(request.BusinessRegNumber))
            {
                serviceData.Add("businessRegNumber", request.BusinessRegNumber);
            }
            if (!string.IsNullOrEmpty(request.OTP))
            {
                serviceData.Add("otp", request.OTP);
            }
            if (!string.IsNullOrEmpty(request.MSISDN))
            {
                serviceData.Add("msisdn", request.MSISDN);
            }
            if (!string.IsNullOrEmpty(request.PrirodexAccountNumber))
            {
                serviceData.Add("prirodexAccountNumber", request.PrirodexAccountNumber);
            }
            if (!string.IsNullOrEmpty(request.FriendlyName))
            {
                serviceData.Add("friendlyName", request.FriendlyName);
            }

            // Called after every field is in place, so it sees the finished body.
            AddParamsVersion(serviceData, 1);

            // ConfigureAwait(false) lets the method resume on any thread, so callers that touch UI
            // must marshal back themselves.
            var response = await HttpService.PostAsync<LinkAccountResponse>(POST_LINK_ACCOUNT_FIXEDLINE, true, serviceData, viewName: viewName).ConfigureAwait(false);
            return response.Response;
        }
        #endregion
    }
}
