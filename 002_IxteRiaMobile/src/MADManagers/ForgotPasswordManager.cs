/*
 * Handles one-time-code and password flows by forwarding each call to the forgot-password service.
 * Each method passes the result to CheckServiceResponse and returns the response's
 * FriendlyCustomerMessage. The methods share no state beyond the injected service, so no order
 * between requesting, resending and verifying a code, or changing a password, is enforced here.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Services.MADServices;


namespace IxteRia.Mobile.MADManagers
{
    public class ForgotPasswordManager : BaseManager, IForgotPasswordManager
    {
        private readonly IForgotPasswordService _forgotPasswordService;

        public ForgotPasswordManager(IForgotPasswordService forgotPasswordService)
        {
            _forgotPasswordService = forgotPasswordService;
        }

        public async Task<string> GetOTPAsync(string username, string viewName)
        {
            var result = await _forgotPasswordService.GetOTPAsync(username, viewName);
            CheckServiceResponse(result);

            return result.FriendlyCustomerMessage;
        }

        public async Task<string> ResendOTPAsync(string username, string viewName)
        {
            var result = await _forgotPasswordService.ResendOTPAsync(username, viewName);
            CheckServiceResponse(result);
            return result.FriendlyCustomerMessage;
        }

        /// <summary>
        /// Verifies a code for a user without a password; the overload below also sends a password
        /// with the code.
        /// </summary>
        public async Task<string> VerifyOTPAsync(string otp, string username, string viewName)
        {
            var result = await _forgotPasswordService.VerifyOTPAsync(otp, username, viewName);
            CheckServiceResponse(result);
            return result.FriendlyCustomerMessage;
        }

        public async Task<string> VerifyOTPAsync(string otp, string username, string password, string viewName)
        {
            var result = await _forgotPasswordService.VerifyOTPAsync(otp, username, password, viewName);
            CheckServiceResponse(result);

            return result.FriendlyCustomerMessage;
        }


        /// <summary>
        /// Sends code, username and new password together in one call, so the code is checked and
        /// the password set by the service in a single request.
        /// </summary>
        public async Task<string> ChangeForgotOTPAsync(string otp, string username, string password, string viewName)
        {
            var result = await _forgotPasswordService.ChangeForgotOTPAsync(otp, username, password, viewName);
            CheckServiceResponse(result);

            return result.FriendlyCustomerMessage;
        }
        /// <summary>
        /// Both copies of the new password go to the service unchanged; no comparison between them
        /// is made here.
        /// </summary>
        public async Task<string> ChangePasswordAsync(string password, string newPassword1, string newPassword2, string viewName)
        {
            var result = await _forgotPasswordService.ChangePasswordAsync(password, newPassword1, newPassword2, viewName);
            CheckServiceResponse(result);

            return result.FriendlyCustomerMessage;
        }

    }
}
