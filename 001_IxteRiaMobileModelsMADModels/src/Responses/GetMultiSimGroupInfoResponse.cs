/*
 * Holds a multi-SIM group reply whose payload is a JSON array of members, each with a number, a
 * primary flag and a status.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetMultiSimGroupInfoResponse : BaseResponse
    {
        public class MultiSimGroupInfo
        {
            [JsonProperty("msisdn")]
            public string Msisdn { get; set; }

            /// <summary>
            /// The primary flag is kept as a string, so callers compare it as text, not as a bool.
            /// </summary>
            [JsonProperty("isPrimary")]
            public string IsPrimary { get; set; }

            [JsonProperty("status")]
            public string Status { get; set; }

        }

        [JsonProperty("payload")]
        public List<MultiSimGroupInfo> Payload { get; set; }
    }
}
