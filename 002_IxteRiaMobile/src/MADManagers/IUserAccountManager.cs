using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Models.MADModels;
using GetCustomerAssociatedServicesResponse = IxteRia.Mobile.Models.MADModels.Responses.GetCustomerAssociatedServicesResponse;
using MyProfileResponse = IxteRia.Mobile.Models.MADModels.Responses.MyProfileResponse;

namespace IxteRia.Mobile.MADManagers
{

    /// <summary>
    /// Interface holding session, user login and profile access methods.
    /// </summary>
    public interface IUserAccountManager
    {
		/// <summary>
		/// Synchronous, unlike every other member here.
		/// </summary>
		void DeleteCredentials();

		/// <summary>
		/// Links the account.
		/// Under the hood it checks if auth header is present then it calls this below service call.
		/// API: Registration / LinkAccountFixedLine
        /// DESC: Linking a fixed account to the current mobile account. Users chooses to continue as fixed line user or continue as mobile number user.
		/// </summary>
        Task<LinkAccountModel> LinkAccountFixedLineAsync(string username, string associationIdType, string associationId, string userTelNumber, string ban, string friendlyName, string viewName);

		/// <summary>
		/// Links the account.
		/// Under the hood it checks if auth header is present then it calls this below service call.
		/// API: Registration / LinkAccountMobile
        /// DESC: Linking a prepaid mobile account to the current mobile account. Users chooses to continue as new user mobile number or link a new user mobile number.
		/// </summary>
        Task<LinkAccountModel> LinkAccountMobileAsync(string username, string associationIdType, string associationId, string msisdn, string prirodexAccountNumber, string friendlyName, string viewName);

		/// <summary>
		/// Links the account using OTP.
		/// under the hood it checks if auth header is present then it calls this below service call.
		/// API: Registration / LinkAccountMobile via OTP
        /// DESC: Linking a prepaid mobile account to the current mobile account. Users chooses to continue as new user mobile number or link a new user mobile number.
		/// </summary>
        Task<LinkAccountModel> LinkAccountMobileOTPAsync(string username, string associationIdType, string associationId, string msisdn, string friendlyName, string viewName);

		/// <summary>
		/// Links the account using OTP.
		/// under the hood it checks if auth header is present then it calls this below service call.
		/// API: Registration / LinkAccountMobile via OTP verification.
        /// DESC: Linking a prepaid mobile account to the current mobile account. Users chooses to continue as new user mobile number or link a new user mobile number.
		/// </summary>
        Task<LinkAccountModel> LinkAccountMobileVerifyOTPAsync(string username,
                                                               string associationIdType,
                                                               string associationId,
                                                               string otp,
                                                               string msisdn,
                                                               string friendlyName,
                                                               string viewName);

	    /// <summary>
	    /// Link account business fixed line async.
        /// under the hood it checks if auth header is present then it calls this below service call.
        /// API: Registration / LinkAccountBusinessFixedLine
        /// DESC: Linking a fixed account to the current mobile account. Users chooses to continue as fixed line user or continue as mobile number user.
		/// </summary>
		Task<LinkAccountModel> LinkAccountBusinessFixedLineAsync(string username,
                                                                 string associationIdType,
                                                                 string associationId,
                                                                 string ban,
                                                                 string businessTel,
                                                                 string businessRegNumber,
                                                                 string friendlyName,
                                                                 string viewName);

        /// <summary>
        /// Logins user with username and password and gets a response if it was successeful or not.
        /// </summary>
        /// <param name="username">Users username could be email, id, MSIDSN</param>
        /// <param name="password">user passoword</param>
        Task<LoginResponse> LoginAsync(string username, string password, string viewName);

        /// <summary>
        /// Gets user profile information.
        /// </summary>
        Task<MyProfileResponse.MyProfile.MyProfileUser> GetMyProfileAsync(string viewName);

        /// <summary>
        /// Gets the credentials for username and id type using current OIM legacy service.
        /// </summary>
        Task<string> GetCredentialsAsync(string idType, string idNumber, string viewName);

        /// <summary>
        /// Gets OTP for register screen flow.
        /// </summary>
        Task GetRegistrationOTPAsync(string username, string firstname, string surname, string idType, string idNumber,
                                     string password, bool sendMeNotifications, string telephone, bool tcsAccepted, string viewName);

        /// <summary>
        /// Resends the registration otp async.
        /// </summary>
        Task<string> ResendRegistrationOTPAsync(string username, string viewName);

        /// <summary>
        /// Registers OTP for register user flow.
        /// </summary>
        Task VerifyRegistrationOTPAsync(string otp, string username, string viewName);

        /// <summary>
        /// Clears session cache and logins the user out.
        /// </summary>
        Task DeregisterAsync(string viewName);

        /// <summary>
        /// Gets the associated accounts.
        /// </summary>
        Task<List<CustomerAssociatedAccountsModel>> GetAssociatedAccountsAsync(string viewName, [CallerMemberName] string callerName = "");

        /// <summary>
        /// Gets the associated services async.
        /// </summary>
        Task<List<GetCustomerAssociatedServicesResponse.AssociatedServices>> GetAssociatedServicesAsync(string viewName, [CallerMemberName] string callerName = "");
    }
}
