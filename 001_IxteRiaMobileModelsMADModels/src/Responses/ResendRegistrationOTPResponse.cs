/*
 * Reply to resending a registration OTP, relying entirely on inherited BaseResponse members.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class ResendRegistrationOTPResponse : BaseResponse
    {
        #region Constructors
        public ResendRegistrationOTPResponse()
        {
        }
        #endregion
    }
}
