/*
 * Feasibility reply listing enabled option strings plus a count.
 */
namespace IxteRia.Mobile.Models.MADModels.Responses
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class FeasibilityMatrixResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public FeasibilityMatrixPayload Payload { get; set; }

        public class FeasibilityMatrixPayload
        {
            [JsonProperty("enabledOptions")]
            public List<string> EnabledOptions { get; set; }

            /// <summary>
            /// A separate public field defaulting to 0; it is not computed from EnabledOptions, so
            /// the two may disagree.
            /// </summary>
            [JsonProperty("numberOfEnabledOptions")]
            public int NumberOfEnabledOptions = 0;
        }
    }
}
