using System.Threading.Tasks;

namespace IxteRia.Mobile.MADManagers
{

    /// <summary>
    /// Forgot password manager related tasks including otp for updating,
    /// verifying and changing a users password.
    /// </summary>
    public interface IForgotPasswordManager
    {
        /// <summary>
        /// Gets the otp.
        /// </summary>
        Task<string> GetOTPAsync(string username, string viewName);

        /// <summary>
        /// Resends the otp.
        /// </summary>
        Task<string> ResendOTPAsync(string username, string viewName);

        /// <summary>
        /// Verifies the otp async.
        /// </summary>
        Task<string> VerifyOTPAsync(string otp, string username, string viewName);

        /// <summary>
        /// Verifies the otp async.
        /// </summary>
        Task<string> VerifyOTPAsync(string otp, string username, string password, string viewName);

        /// <summary>
        /// Changes the forgot Old Password.
        /// </summary>
        Task<string> ChangeForgotOTPAsync(string otp, string username, string password, string viewName);

        /// <summary>
        /// Changes the Password.
        /// </summary>
        Task<string> ChangePasswordAsync(string password, string newPassword1, string newPassword2, string viewName);
    }
}
