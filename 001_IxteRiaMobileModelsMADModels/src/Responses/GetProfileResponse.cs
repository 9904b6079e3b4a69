/*
 * Wraps a single MyProfileResponse object, with no base class and no JSON attributes.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetProfileResponse
    {        public MyProfileResponse MyProfileResponse { get; set; }
    }
}
