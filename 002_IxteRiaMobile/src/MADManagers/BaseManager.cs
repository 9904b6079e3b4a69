/*
 * Gives managers a shared response check that picks an exception builder from the response's
 * runtime type and passes the response to it, plus a cookie-container accessor.
 */
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.Exceptions;
using IxteRia.Mobile.Services;
using MvvmHelpers;
using System.Net;

namespace IxteRia.Mobile.MADManagers
{
	/// <seealso cref="MvvmHelpers.BaseViewModel" />
	public abstract class BaseManager : BaseViewModel
    {

		protected void CheckServiceResponse<T>(T response) where T : BaseResponse
        {
            ExceptionBuilder exceptionBuilder = null;
			
            // The match is on the exact type, so a subclass of MyProfileLoginResponse, or a null
            // response, goes to BaseResponseExceptionBuilder.
            if (response != null && response.GetType() == typeof(MyProfileLoginResponse))
            {
                exceptionBuilder = new UserProfileExceptionBuilder();
			}
            else
            {
                exceptionBuilder = new BaseResponseExceptionBuilder();
			}

			exceptionBuilder?.BuildException(response);
        }

		/// <summary>
		/// Returns null on every call.
		/// </summary>
		protected CookieContainer GetCookieContainerFromCache()
        {
            return null;
        }
    }
}
