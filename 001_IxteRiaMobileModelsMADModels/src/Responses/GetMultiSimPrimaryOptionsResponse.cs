/*
 * Holds the multi-SIM primary-options reply, whose payload is a JSON array of entries with a
 * number, a primary flag and a status.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetMultiSimPrimaryOptionsResponse : BaseResponse
    {
        public class MultiSimPrimaryOptions
        {
            [JsonProperty("msisdn")]
            public string Msisdn { get; set; }

            /// <summary>
            /// This flag is a bool, unlike the string IsPrimary in GetMultiSimGroupInfoResponse,
            /// and an absent key reads as false.
            /// </summary>
            [JsonProperty("isPrimary")]
            public bool IsPrimary { get; set; }

            [JsonProperty("status")]
            public string Status { get; set; }
        }

        [JsonProperty("payload")]
        public List<MultiSimPrimaryOptions> Payload { get; set; }
    }
}
