/*
 * Forgot-password OTP change reply carrying only BaseResponse's result fields.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;

    public class ChangeForgotPasswordOTPResponse : BaseResponse
    {

    }
}
