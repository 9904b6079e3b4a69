/*
 * Voucher redemption reply carrying only what BaseResponse defines, with no extra fields.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class RedeemVoucherResponse : BaseResponse
    {
        #region Constructors
        public RedeemVoucherResponse()
        {
        }
        #endregion
    }
}
