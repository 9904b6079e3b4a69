/*
 * Wraps the password-recovery and password-change calls to the identity endpoints. Every method
 * builds a fresh key/value dictionary, lets the base class append its shared entries through
 * AddParamsVersion, posts it with HttpService.PostAsync and returns only the Response property of
 * the result. The public recovery endpoints are posted with the flag false, and only
 * ChangePasswordAsync, which targets the user path, passes true. No state is held between calls,
 * so the OTP, username and password must be supplied again at each step.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxteRia.Mobile.Services.Base;
using IxteRia.Mobile.Services.Http;
using IxteRia.Mobile.Models.MADModels.Responses;
using Xamarin.Essentials;

namespace IxteRia.Mobile.Services.MADServices
{
	public class ForgotPasswordService : BaseService , IForgotPasswordService
	{
		protected const string SEND_FORGOT_PWD_OTP = "https://apps.carrier.example/iam/public/api/sendForgotOTP";
		protected const string RESEND_FORGOT_PWD_OTP = "https://apps.carrier.example/iam/public/api/resendOTP";
		protected const string VERIFY_FORGOT_PWD_OTP = "https://apps.carrier.example/iam/public/api/verifyForgotOTP";
		protected const string CHANGE_FORGOT_PWD_OTP = "https://apps.carrier.example/iam/public/api/changeForgotOTP";
		protected const string CHANGE_PWD = "https://apps.carrier.example/iam/user/api/changePassword";

		public ForgotPasswordService(IHttpService HttpService) : base(HttpService)
		{
		}

		public async Task<SendForgotPasswordOTPResponse> GetOTPAsync(string username, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			parameters.Add("username", username);
			// The channel value is the device platform, as the registration service
			// sends DeviceInfo.Platform under the same key.
			parameters.Add("channel", DeviceInfo.Platform);

			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<SendForgotPasswordOTPResponse>(SEND_FORGOT_PWD_OTP, false, parameters, null, 0, viewName).ConfigureAwait(false);

			// Only the inner Response is returned, and anything else on the wrapper that PostAsync
			// gives back is discarded here.
			return response.Response;
		}

		public async Task<ResendForgotPasswordOTPResponse> ResendOTPAsync(string username, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			// "forgot" selects the recovery flow on the shared resend URL, which the registration
			// service also posts to with "register".
			parameters.Add("usecase", "forgot");
			parameters.Add("username", username);

			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<ResendForgotPasswordOTPResponse>(RESEND_FORGOT_PWD_OTP, false, parameters, null, 0, viewName).ConfigureAwait(false);

			return response.Response;
		}

		public async Task<VerifyForgotPasswordOTPResponse> VerifyOTPAsync(string otp, string username, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			parameters.Add("otp", otp);
			parameters.Add("username", username);

			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<VerifyForgotPasswordOTPResponse>(VERIFY_FORGOT_PWD_OTP, false, parameters, null, 0, viewName).ConfigureAwait(false);

			return response.Response;
		}

		/// <summary>
		/// This overload adds the password and posts to the same verify endpoint. Both overloads
		/// return VerifyForgotPasswordOTPResponse, so callers pick one by whether a password is
		/// known at verification time.
		/// </summary>
		public async Task<VerifyForgotPasswordOTPResponse> VerifyOTPAsync(string otp, string username, string password, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			parameters.Add("otp", otp);
			parameters.Add("username", username);
			parameters.Add("password", password);

			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<VerifyForgotPasswordOTPResponse>(VERIFY_FORGOT_PWD_OTP, false, parameters, null, 0, viewName).ConfigureAwait(false);

			return response.Response;
		}

		/// <summary>
		/// Sends the same three keys as the four-argument VerifyOTPAsync but to the change
		/// endpoint, and returns a ChangeForgotPasswordOTPResponse.
		/// </summary>
		public async Task<ChangeForgotPasswordOTPResponse> ChangeForgotOTPAsync(string otp, string username, string password, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			parameters.Add("otp", otp);
			parameters.Add("username", username);
			parameters.Add("password", password);

			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<ChangeForgotPasswordOTPResponse>(CHANGE_FORGOT_PWD_OTP, false, parameters, null, 0, viewName).ConfigureAwait(false);

			return response.Response;
		}

		/// <summary>
		/// Takes the current password and the new one twice. Both new values go out as newPassword
		/// and newPassword2 with no local equality check, so any match rule rests with the caller
		/// or the server.
		/// </summary>
		public async Task<ChangePasswordResponse> ChangePasswordAsync(string password, string newPassword1, string newPassword2, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			parameters.Add("password", password);
			parameters.Add("newPassword", newPassword1);
			parameters.Add("newPassword2", newPassword2);

			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<ChangePasswordResponse>(CHANGE_PWD, true, parameters, null, 0, viewName).ConfigureAwait(false);

			return response.Response;
		}
	}
}
