/*
 * Maps a reply whose payload is a JSON array, with one entry per customer id and an integer
 * maximum credit limit. Payload is a list, so it may hold several customers, and it stays null
 * when the key is absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class MaxCreditSpendLimitResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public List<MaxCreditSpendLimitDetail> Payload { get; set; }

        public class MaxCreditSpendLimitDetail
        {
            [JsonProperty("customerId")]
            public string CustomerId { get; set; }

            [JsonProperty("maxCreditLimit")]
            public int MaxCreditLimit { get; set; }

        }
    }
}
