/*
 * Deregistration reply model that adds no members beyond those inherited from BaseResponse.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class DeregisterResponse : BaseResponse
    {
        #region Constructors
        public DeregisterResponse()
        {
        }
        #endregion
    }
}
