/*
 * Registration OTP verification reply with no members beyond the inherited BaseResponse ones.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class VerifyRegistrationOTPResponse : BaseResponse
    {
        #region Constructors
        public VerifyRegistrationOTPResponse()
        {
        }
        #endregion
    }
}
