/*
 * Invoice OTP reply whose content comes only from inherited BaseResponse members.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class SendInvoiceOTPResponse : BaseResponse
    {
        #region Constructors
        public SendInvoiceOTPResponse()
        {
        }
        #endregion
    }
}
