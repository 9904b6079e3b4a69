/*
 * Holds a version check reply: a force-upgrade flag, a version string, a description and a link.
 */
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class OdaVersionResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public TestResult Payload { get; set; }

        public class TestResult
        {
            [JsonProperty("forceUpgrade")]
            public bool ForceUpgrade { get; set; }

            /// <summary>
            /// Version is a string, so comparing it to an installed version needs parsing. In
            /// ordinal string comparison "10.0" sorts before "9.0".
            /// </summary>
            [JsonProperty("version")]
            public string Version { get; set; }

            [JsonProperty("description")]
            public string Description { get; set; }

            /// <summary>
            /// IosUrl binds to the plain "url" key.
            /// </summary>
            [JsonProperty("url")]
            public string IosUrl { get; set; }
        }
    }
}
