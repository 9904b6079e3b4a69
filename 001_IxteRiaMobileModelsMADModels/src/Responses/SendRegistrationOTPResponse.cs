/*
 * Registration OTP send reply that adds no fields beyond what BaseResponse supplies.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class SendRegistrationOTPResponse : BaseResponse
    {
        #region Constructors
        public SendRegistrationOTPResponse()
        {
        }
        #endregion
    }
}
