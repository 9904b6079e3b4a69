/*
 * Concrete BaseResponse with no payload, for replies that carry only result fields.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;

    public class BaseResponseEmptyPayload : BaseResponse
    {
    }
}
