/*
 * Permanent spend limit reply that relies solely on inherited BaseResponse members.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class SetPermanentSpendLimitResponse : BaseResponse
    {
        #region Constructors
        public SetPermanentSpendLimitResponse()
        {
        }
        #endregion
    }
}
