/*
 * Handles sign-in, profile, registration and deregistration. Sign-in is a two-step token exchange.
 * GetClientRegistrationHandleAsync trades the username and password for a client registration
 * handle and returns it as a Base64 credential. GetUserTokenAsync must then be called with that
 * credential to obtain the user token. Both send a hand-built JSON body through
 * HttpService.GetTokenAsync. The other methods build a parameter dictionary, call
 * AddParamsVersion, post and return the Response part.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using IxteRia.Mobile.Exceptions;
using IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces;
using IxteRia.Mobile.Managers.Settings;
using IxteRia.Mobile.Services.Base;
using IxteRia.Mobile.Services.Http;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace IxteRia.Mobile.Services.MADServices
{
	public class LoginRegisterService : BaseService , ILoginRegisterService
	{
		protected const string GET_PROFILE = "https://apps.carrier.example/iam/user/api/viewProfileDetails";
		protected const string GET_FORGOT_CREDS = "https://apps.carrier.example/iam/public/api/forgotCredentials";
		protected const string SEND_REGISTRATION_OTP = "https://apps.carrier.example/iam/public/api/sendRegistrationOTP";
		protected const string RESEND_REGISTRATION_OTP = "https://apps.carrier.example/iam/public/api/resendOTP";
		protected const string VERIFY_REGISTRATION_OTP = "https://apps.carrier.example/iam/public/api/verifyRegistrationOTP";
		protected const string DEREGISTER = "https://apps.carrier.example/iam/user/api/deregister";

		/// <summary>
		/// Field initializers cannot read instance members, so OAM_VIRTUAL_HOST is a static or
		/// constant base member, and these URLs are fixed when each instance is created.
		/// </summary>
		protected string GET_CLIENT_REGISTRATION_HANDLE = OAM_VIRTUAL_HOST + "/oic_rest/rest/mobileoamauthentication/register";
		protected string GET_USER_TOKEN = OAM_VIRTUAL_HOST + "/oic_rest/rest/mobileoamauthentication/authenticate";

		public LoginRegisterService(IHttpService HttpService) : base(HttpService)
		{
		}
		public async Task<LoginResponse> LoginAsync(string username, string password, string viewName)
		{
			return new LoginResponse();
		}

		public async Task<string> GetClientRegistrationHandleAsync(string username, string password)
		{
			try
			{
				var headers = new Dictionary<string, string>();
				headers.Add("X-IDAAS-SERVICEDOMAIN", "MobileServiceDomain");

				// The operating-system name and version for the device profile come from the
				// platform service resolved through DependencyService.
				var deviceInfoService = DependencyService.Resolve<IDeviceInfoService>();
				// The body is concatenated rather than serialized. Username and password pass
				// through JsonEscape, so a quote or backslash in them cannot end the JSON string
				// early. The token type requested is CLIENTREGHANDLE.
				var jsonInput = "{\"X-Idaas-Rest-Subject-Type\":\"USERCREDENTIAL\",\"X-Idaas-Rest-Subject-Username\":\"" + JsonEscape(username) + "\",\"X-Idaas-Rest-Subject-Password\":\"" + JsonEscape(password) + "\",\"X-Idaas-Rest-New-Token-Type-To-Create\":\"CLIENTREGHANDLE\",\"deviceProfile\":{\"oracle:idm:claims:client:sdkversion\":\"11.1.2.0.0\",\"oracle:idm:claims:client:ostype\":\"" + deviceInfoService.OperatingSystem + "\",\"oracle:idm:claims:client:osversion\":\"" + deviceInfoService.OperatingSystemVersion + "\",\"hardwareIds\":{}},\"clientId\":\"Prirodex\"}";

				var response = await HttpService.GetTokenAsync<GetClientRegistrationHandleResponse>(GET_CLIENT_REGISTRATION_HANDLE, jsonInput, headers).ConfigureAwait(false);

				// The handle is returned as Base64 of "Prirodex:<handle>", ready for the cred
				// value in GetUserTokenAsync's authorization header.
				return Convert.ToBase64String(Encoding.UTF8.GetBytes("Prirodex:" + response.ClientRegistrationHandle));
			}
			catch (UnauthorizedException uEx)
			{
				// Credential failures are rethrown to the caller, and so are account-locked
				// failures in the next clause. Any other exception returns an empty string, so
				// callers must treat "" as failure.
				throw uEx;
			}
			catch (AccountLockedException aEx)
			{
				throw aEx;
			}
			catch (Exception e)
			{
				return "";
			}
		}

		public async Task<string> GetUserTokenAsync(string username, string password, string clientRegistrationHandle)
		{
			try {
				// The cred value must be the Base64 string from GetClientRegistrationHandleAsync,
				// so that call has to succeed first. An empty handle still produces this header
				// with cred="".
				var headers = new Dictionary<string, string>
				{
					{ "X-IDAAS-SERVICEDOMAIN" , "MobileServiceDomain" },
					{ "X-Idaas-Rest-Authorization", "UIDPASSWORD cred=\"" + clientRegistrationHandle + "\"" }
				};

				// This is the same body as the registration step, except that the token type is
				// USERTOKEN and the operating-system fields come from Xamarin.Essentials
				// DeviceInfo.
				var jsonInput = "{\"X-Idaas-Rest-Subject-Type\":\"USERCREDENTIAL\",\"X-Idaas-Rest-Subject-Username\":\"" + JsonEscape(username) +"\",\"X-Idaas-Rest-Subject-Password\":\"" + JsonEscape(password) +"\",\"X-Idaas-Rest-New-Token-Type-To-Create\":\"USERTOKEN\",\"deviceProfile\":{\"oracle:idm:claims:client:sdkversion\":\"11.1.2.0.0\",\"oracle:idm:claims:client:ostype\":\"" + DeviceInfo.Platform.ToString() +"\",\"oracle:idm:claims:client:osversion\":\"" + DeviceInfo.VersionString +"\",\"hardwareIds\":{}},\"clientId\":\"Prirodex\"}";

				var response = await HttpService.GetTokenAsync<GetUserTokenResponse>(GET_USER_TOKEN, jsonInput, headers).ConfigureAwait(false);

				return response.UserToken;
			} catch (UnauthorizedException uEx) {
				// Only UnauthorizedException is rethrown here. Every other exception,
				// account-locked included, falls to the general catch and yields an empty token.
				throw uEx;
			} catch (Exception e) {
				return "";
			}
		}

		/// <summary>
		/// Produces the inside of a JSON string literal. JsonConvert.ToString returns the value
		/// quoted and escaped, and the outer quotes are cut off. For input a"b the library returns
		/// "a\"b" and the result is a\"b. Null and empty are returned unchanged, and concatenating
		/// null adds nothing to the body.
		/// </summary>
		private static string JsonEscape(string value)
		{
			if (string.IsNullOrEmpty(value))
				return value;

			var quoted = JsonConvert.ToString(value);
			return quoted.Substring(1, quoted.Length - 2);
		}

		public async Task<MyProfileResponse> GetMyProfileAsync(string viewName)
		{
			var parameters = new Dictionary<string, object>();

			AddParamsVersion(parameters);

			// Profile and deregister are the user-path calls posted with the flag true, while the
			// other calls in this class pass false.
			var response = await HttpService.PostAsync<MyProfileResponse>(GET_PROFILE, true, parameters, null, 0 , viewName).ConfigureAwait(false);

			return response.Response;
		}

		public async Task<ForgotCredentialsResponse> GetCredentialsAsync(string idType, string idNumber, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			parameters.Add("idType", idType);
			parameters.Add("idNumber", idNumber);
			parameters.Add("channel", DeviceInfo.Platform);

			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<ForgotCredentialsResponse>(GET_FORGOT_CREDS, false, parameters, null , 0 , viewName).ConfigureAwait(false);

			return response.Response;
		}

		public async Task<SendRegistrationOTPResponse> GetRegistrationOTPAsync(string username, string firstname, string surname, string idType, string idNumber, string password, bool sendMeNotifications, string telephone,
			bool tcsAccepted ,string viewName)
		{
			// Registration sends the full form in one request, including the password and the bool
			// flags for notifications and accepted terms. VerifyRegistrationOTPAsync later sends
			// only the otp and username.
			var parameters = new Dictionary<string, object>();
			parameters.Add("username", username);
			parameters.Add("firstname", firstname);
			parameters.Add("surname", surname);
			parameters.Add("idtype", idType);
			parameters.Add("idnumber", idNumber);
			parameters.Add("password", password);
			parameters.Add("notifications", sendMeNotifications);
			parameters.Add("notificationContactNumber", telephone);
			parameters.Add("tc", tcsAccepted);
			parameters.Add("channel", DeviceInfo.Platform);


			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<SendRegistrationOTPResponse>(SEND_REGISTRATION_OTP, false, parameters, null, 0 , viewName).ConfigureAwait(false);

			return response.Response;
		}

		public async Task<ResendRegistrationOTPResponse> ResendRegistrationOTPAsync(string username, string viewName)
		{
			var parameters = new Dictionary<string, object>();
			// "register" selects this flow on the resend URL, which ForgotPasswordService also
			// uses with usecase "forgot".
			parameters.Add("usecase", "register");
			parameters.Add("username", username);

			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<ResendRegistrationOTPResponse>(RESEND_REGISTRATION_OTP, false, parameters, null, 0, viewName).ConfigureAwait(false);

			return response.Response;
		}

		public async Task<VerifyRegistrationOTPResponse> VerifyRegistrationOTPAsync(string otp, string username , string viewName)
		{
			var parameters = new Dictionary<string, object>();
			parameters.Add("otp", otp);
			parameters.Add("username", username);

			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<VerifyRegistrationOTPResponse>(VERIFY_REGISTRATION_OTP, false, parameters, null , 0, viewName).ConfigureAwait(false);

			return response.Response;
		}

		public async Task<DeregisterResponse> DeregisterAsync(string viewName)
		{
			var parameters = new Dictionary<string, object>();
			// application is fixed to "All", and callers have no per-application choice.
			parameters.Add("application", "All");

			AddParamsVersion(parameters);

			var response = await HttpService.PostAsync<DeregisterResponse>(DEREGISTER, true, parameters, null, 0, viewName).ConfigureAwait(false);

			return response.Response;
		}
	}
}
