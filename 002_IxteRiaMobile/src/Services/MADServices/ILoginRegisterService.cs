/*
 * Contract for sign-in and the account lifecycle: login, profile, credential recovery by id,
 * registration through an OTP that can be resent and must be verified, and deregistration.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Validations;

namespace IxteRia.Mobile.Services.MADServices
{
    public interface ILoginRegisterService
    {
        Task<LoginResponse> LoginAsync(string username, string password, string viewName);
        Task<MyProfileResponse> GetMyProfileAsync(string viewName);
        Task<ForgotCredentialsResponse> GetCredentialsAsync(string idType, string idNumber, string viewName);
        Task<SendRegistrationOTPResponse> GetRegistrationOTPAsync(string username, string firstname, string surname, string idType, string idNumber, string password, bool sendMeNotifications, string telephone, bool tcsAccepted, string viewName);
        Task<ResendRegistrationOTPResponse> ResendRegistrationOTPAsync(string username, string viewName);
        Task<VerifyRegistrationOTPResponse> VerifyRegistrationOTPAsync(string otp, string username, string viewName);
        Task<DeregisterResponse> DeregisterAsync(string viewName);

        /// <summary>
        /// These two calls return plain strings and take no viewName. GetUserTokenAsync needs a
        /// clientRegistrationHandle, the kind of value GetClientRegistrationHandleAsync returns, so
        /// the handle call runs first.
        /// </summary>
        Task<string> GetClientRegistrationHandleAsync(string username, string password);
        Task<string> GetUserTokenAsync(string username, string password, string clientRegistrationHandle);
    }
}
