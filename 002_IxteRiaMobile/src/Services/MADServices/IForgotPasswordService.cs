/*
 * Contract for password recovery with an OTP: request, resend and verify an OTP for a username,
 * then change the password with it. It also covers a direct change from the current password to a
 * new one entered twice.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Models.Http;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Services.MADServices
{
    public interface IForgotPasswordService
    {
        Task<SendForgotPasswordOTPResponse> GetOTPAsync(string username, string viewName);
        Task<ResendForgotPasswordOTPResponse> ResendOTPAsync(string username, string viewName);
        Task<VerifyForgotPasswordOTPResponse> VerifyOTPAsync(string otp, string username, string viewName);
        /// <summary>
        /// This overload also sends a password along with the OTP and username.
        /// </summary>
        Task<VerifyForgotPasswordOTPResponse> VerifyOTPAsync(string otp, string username, string password, string viewName);
        Task<ChangeForgotPasswordOTPResponse> ChangeForgotOTPAsync(string otp, string username, string password, string viewName);
        Task<ChangePasswordResponse> ChangePasswordAsync(string password, string newPassword1, string newPassword2, string viewName);
    }
}
