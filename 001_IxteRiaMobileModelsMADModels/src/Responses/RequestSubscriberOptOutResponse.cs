/*
 * Subscriber opt-out reply model that adds nothing to the inherited BaseResponse members.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class RequestSubscriberOptOutResponse : BaseResponse
    {
        #region Constructors
        public RequestSubscriberOptOutResponse()
        {
        }
        #endregion
    }
}
