/*
 * Device reply read as payload.deviceInfo, giving make and model strings; a missing deviceInfo
 * leaves DeviceInfo null, so callers check both levels.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;

    public class GetDeviceAndModelResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public DeviceAndModelPayload Payload { get; set; }

        public class DeviceAndModelPayload
        {
            [JsonProperty("deviceInfo")]
            public DeviceInfo DeviceInfo { get; set; }
        }

        public class DeviceInfo
        {
            [JsonProperty("model")]
            public string Model { get; set; }

            [JsonProperty("make")]
            public string Make { get; set; }
        }
    }
}
