/*
 * Holds a PUK reply: the payload key fills UserPuk, whose puk key is read into PukNumber as a
 * string.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetPukResponse : BaseResponse
    {
        public class UserPuk
        {
            [JsonProperty("puk")]
            public string PukNumber { get; set; }
        }

        [JsonProperty("payload")]
        public UserPuk Puk { get; set; }
    }
}
