/*
 * Drives login, registration and account-linking calls against the login/register, customer and
 * account services, mapping each payload to an app model after the inherited CheckServiceResponse
 * has seen the response. Login is a two-step chain: a client registration handle, cached in
 * AppSettings and reused while the same username logs in again, is sent with the credentials to
 * obtain a user token. That token is also stored in AppSettings and, when non-empty, marks the
 * user as logged in through the settings manager. The link methods differ only in the association
 * type constant and the request fields they fill, and all post through the same account-service
 * call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Requests;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Exceptions;
using IxteRia.Mobile.Managers.Settings;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Services.MADServices;

namespace IxteRia.Mobile.MADManagers
{
    public class UserAccountManager : BaseManager, IUserAccountManager
    {
        /// <summary>
        /// Association type values sent in LinkAccountRequest.AssociationType; each link method
        /// picks one, and the mobile OTP flow sends mobile on its first request and mobileOTP on
        /// the verification.
        /// </summary>
        private const string LINK_ACCOUNT_TYPE_FIXEDLINE = "fixedLineResidential";
        private const string LINK_ACCOUNT_TYPE_MOBILE = "mobile";
        private const string LINK_ACCOUNT_TYPE_MOBILE_OTP = "mobileOTP";
        private const string LINK_ACCOUNT_TYPE_FIXEDLINE_BUSINESS = "fixedLineBusiness";

        private readonly ILoginRegisterService _loginRegisterService;
        private readonly ICustomerService _customerService;
        private readonly IAccountService _accountService;
        private readonly ISettingsManager _settingsManager;

        public UserAccountManager(ILoginRegisterService loginRegisterService,
                                  ICustomerService customerService,
                                  IAccountService accountService,
                                  ISettingsManager settingsManager)
        {
            _loginRegisterService = loginRegisterService;
            _customerService = customerService;
            _accountService = accountService;
            _settingsManager = settingsManager;
        }

        public async Task<LoginResponse> LoginAsync(string username, string password, string viewName)
        {
            // The handle must be obtained before the token request because it is passed into it.
            var clientRegistrationHandle = await GetClientRegistrationHandleAsync(username, password);
            var userToken = await GetUserTokenAsync(username, password, clientRegistrationHandle);
            // An empty or null token leaves the logged-in flag unchanged rather than clearing it,
            // and the returned LoginResponse has no fields set here in either case.
            if(!string.IsNullOrEmpty(userToken))
                _settingsManager.SetIsLoggedIn(true);
            return new LoginResponse();
        }

        private async Task<string> GetClientRegistrationHandleAsync(string username, string password)
        {

            // A different username invalidates the cached handle: last user "a" then a login as
            // "b" clears it and forces a fresh request, while logging in as "a" again keeps it.
            if (_settingsManager.GetLastUsername() != username)
                AppSettings.ClientRegistrationHandle = string.Empty;

            // A non-empty cached handle skips the service call, so repeated logins by one user
            // make only the token request.
            if (!string.IsNullOrEmpty(AppSettings.ClientRegistrationHandle))
                return AppSettings.ClientRegistrationHandle;
            try
            {
               
                var response = await _loginRegisterService.GetClientRegistrationHandleAsync(username, password);


                // The handle and username are saved only after the call returns, so a failed
                // request leaves the last username as it was and the cache empty if it was just
                // cleared.
                AppSettings.ClientRegistrationHandle = response;

                _settingsManager.SetLastUsername(username);

                return response;
            }
            catch (AccountLockedException ex)
            {
                throw ex;
            }
        }

        private async Task<string> GetUserTokenAsync(string username, string password, string clientRegistrationHandle)
        {
            // Cleared before the request so that if the call throws, no token from an earlier
            // login stays in AppSettings.
            AppSettings.UserToken = string.Empty;

            // ConfigureAwait(false) means the UserToken assignment below may run off the caller's
            // synchronization context.
            var response = await _loginRegisterService.GetUserTokenAsync(username, password, clientRegistrationHandle).ConfigureAwait(false);
             
            AppSettings.UserToken = response;

            return response;
        }

        public async Task<MyProfileResponse.MyProfile.MyProfileUser> GetMyProfileAsync(string viewName)
        {
            var response = await _loginRegisterService.GetMyProfileAsync(viewName);
            CheckServiceResponse(response);            

            return response.Payload.User;
        }

        public async Task<string> GetCredentialsAsync(string idType, string idNumber, string viewName)
        {
            var response = await _loginRegisterService.GetCredentialsAsync(idType, idNumber, viewName);

            CheckServiceResponse(response);

            // Only the first address is returned; the list is indexed directly, so the payload
            // must hold at least one entry.
            return response.Payload.Addresses[0];
        }

        public async Task GetRegistrationOTPAsync(string username, string firstname, string surname, string idType,
            string idNumber, string password, bool sendMeNotifications, string telephone, bool tcsAccepted, string viewName)
        {
            var response = await
                _loginRegisterService.GetRegistrationOTPAsync(username, firstname, surname, idType, idNumber,
                    password, sendMeNotifications, telephone, tcsAccepted, viewName);

            CheckServiceResponse(response);
        }

        public async Task<string> ResendRegistrationOTPAsync(string username, string viewName)
        {
            var response = await _loginRegisterService.ResendRegistrationOTPAsync(username, viewName);
            CheckServiceResponse(response);
            // Returns the service's customer-facing message rather than any payload field.
            return response.FriendlyCustomerMessage;
        }

        public async Task VerifyRegistrationOTPAsync(string otp, string username, string viewName)
        {
            var response = await _loginRegisterService.VerifyRegistrationOTPAsync(otp, username, viewName);


            CheckServiceResponse(response);
        }

        public async Task DeregisterAsync(string viewName)
        {
            var response = await _loginRegisterService.DeregisterAsync(viewName);
            CheckServiceResponse(response);
        }

        public async Task<List<CustomerAssociatedAccountsModel>> GetAssociatedAccountsAsync(string viewName, [CallerMemberName] string callerName = "")
        {
            var response = await _customerService.GetCustomerAssociatedAccountsAsync(viewName);
            CheckServiceResponse(response);

            var accountList = new List<CustomerAssociatedAccountsModel>();

            // Each associated account in the payload is wrapped in a
            // CustomerAssociatedAccountsModel, keeping the service's order.
            foreach (var associatedAccount in response.Payload)
            {
                accountList.Add(new CustomerAssociatedAccountsModel(associatedAccount));
            }

            return accountList;
        }

        public async Task<List<GetCustomerAssociatedServicesResponse.AssociatedServices>> GetAssociatedServicesAsync(string viewName, [CallerMemberName] string callerName = "")
        {
            var response = await _customerService.GetCustomerAssociatedServicesAsync(viewName);
            CheckServiceResponse(response);

            // Services are returned as the raw payload list without mapping, unlike the accounts
            // above.
            return response.Payload;
        }

        public async Task<LinkAccountModel> LinkAccountFixedLineAsync(string username, string associationIdType, string associationId, string userTelNumber,  string ban, string friendlyName, string viewName)
        {
            // Fixed-line residential links identify the line through Dn and the billing account
            // through BAN.
            var linkAccountRequest = new LinkAccountRequest
            {
                AssociationType = LINK_ACCOUNT_TYPE_FIXEDLINE,
                Username = username,
                AssociationIdType = associationIdType,
                AssociationId = associationId,
                Dn = userTelNumber,
                BAN = ban,
                FriendlyName = friendlyName
            };

            var response = await _accountService.PostLinkAccountAsync(linkAccountRequest, viewName);
            CheckServiceResponse(response);

            // Only the payload's Result reaches the caller; every link method uses this same
            // mapping.
            return new LinkAccountModel {Result = response.Payload.Result};
        }

        public async Task<LinkAccountModel> LinkAccountMobileAsync(string username, string associationIdType, string associationId, string msisdn,
            string prirodexAccountNumber, string friendlyName, string viewName)
        {
            // Mobile links carry the MSISDN and prirodex account number in place of Dn and BAN.
            var linkAccountRequest = new LinkAccountRequest
            {
                AssociationType = LINK_ACCOUNT_TYPE_MOBILE,
                Username = username,
                AssociationIdType = associationIdType,
                AssociationId = associationId,
                MSISDN = msisdn,
                PrirodexAccountNumber = prirodexAccountNumber,
                FriendlyName = friendlyName
            };

            var response = await _accountService.PostLinkAccountAsync(linkAccountRequest, viewName);
            CheckServiceResponse(response);

            return new LinkAccountModel { Result = response.Payload.Result };
        }

        /// <summary>
        /// Uses the plain mobile association type with no prirodex account number, while the verify
        /// step below uses the mobileOTP type.
        /// </summary>
        public async Task<LinkAccountModel> LinkAccountMobileOTPAsync(string username, string associationIdType, string associationId, string msisdn, string friendlyName, string viewName)
        {
            var linkAccountRequest = new LinkAccountRequest
            {
                AssociationType = LINK_ACCOUNT_TYPE_MOBILE,
                Username = username,
                AssociationIdType = associationIdType,
                AssociationId = associationId,
                MSISDN = msisdn,
                FriendlyName = friendlyName
            };

            var response = await _accountService.PostLinkAccountAsync(linkAccountRequest, viewName);
            CheckServiceResponse(response);

            return new LinkAccountModel { Result = response.Payload.Result };
            
        }

        public async Task<LinkAccountModel> LinkAccountMobileVerifyOTPAsync(string username, string associationIdType, string associationId, string otp, string msisdn, string friendlyName, string viewName)
        {
            // Second step of the OTP flow: the same identity fields as LinkAccountMobileOTPAsync
            // plus the OTP, sent under the mobileOTP type.
            var linkAccountRequest = new LinkAccountRequest
            {
                AssociationType = LINK_ACCOUNT_TYPE_MOBILE_OTP,
                Username = username,
                AssociationIdType = associationIdType,
                AssociationId = associationId,
                MSISDN = msisdn,
                OTP = otp,
                FriendlyName = friendlyName
            };

            var response = await _accountService.PostLinkAccountAsync(linkAccountRequest, viewName);
            CheckServiceResponse(response);

            return new LinkAccountModel { Result = response.Payload.Result };
        }

        public async Task<LinkAccountModel> LinkAccountBusinessFixedLineAsync(string username, string associationIdType, string associationId, string ban, 
            string businessTel, string businessRegNumber, string friendlyName, string viewName)
        {
            // Business links send the business telephone as Dn together with BAN and the business
            // registration number.
            var linkAccountRequest = new LinkAccountRequest
            {
                AssociationType = LINK_ACCOUNT_TYPE_FIXEDLINE_BUSINESS,
                Username = username,
                AssociationIdType = associationIdType,
                AssociationId = associationId,
                BAN = ban,
                BusinessRegNumber = businessRegNumber,
                Dn = businessTel
            };

            var response = await _accountService.PostLinkAccountAsync(linkAccountRequest, viewName);
            CheckServiceResponse(response);

            return new LinkAccountModel { Result = response.Payload.Result };
        }

        public void DeleteCredentials()
        {
        }
    }
}
