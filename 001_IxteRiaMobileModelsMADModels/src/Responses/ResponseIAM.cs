/*
 * Empty reply model with no members that does not derive from BaseResponse.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class ResponseIAM
    {
        #region Constructors
        public ResponseIAM()
        {
        }
        #endregion
    }
}
