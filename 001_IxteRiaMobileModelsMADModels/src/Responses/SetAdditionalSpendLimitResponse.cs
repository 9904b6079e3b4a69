/*
 * Additional spend limit reply that declares nothing beyond the inherited BaseResponse members.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class SetAdditionalSpendLimitResponse: BaseResponse
    {
        #region Constructors
        public SetAdditionalSpendLimitResponse()
        {
        }
        #endregion
    }
}
