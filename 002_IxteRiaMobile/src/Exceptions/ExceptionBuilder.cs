using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.Exceptions
{
    /// <summary>
    /// Turns a reply whose resultCode says failure into the exception the managers and view models
    /// catch, and lets a good reply (or none) pass.
    /// </summary>
    public abstract class ExceptionBuilder
    {
        public abstract void BuildException(BaseResponse response);

        /// <summary>
        /// resultCode -1 and 1 are failures, as in HttpService.PostAsync, which also lets
        /// api-pwsrr-015 and api-pwsrr-002 through as answers carrying a message. A null reply is
        /// not judged here: the callers test for null themselves.
        /// </summary>
        protected static bool IsFailure(BaseResponse response)
        {
            return response != null
                && (response.ResultCode == -1 || response.ResultCode == 1)
                && response.ResultMessageCode != "api-pwsrr-015"
                && response.ResultMessageCode != "api-pwsrr-002";
        }

        /// <summary>
        /// The customer message, else the result message, else the general friendly message.
        /// </summary>
        protected static string GetMessage(BaseResponse response)
        {
            if (!string.IsNullOrEmpty(response.FriendlyCustomerMessage))
                return response.FriendlyCustomerMessage;

            return string.IsNullOrEmpty(response.ResultMessage) ? Constants.FRIENDLY_ERROR_MESSAGE : response.ResultMessage;
        }
    }
}
