/*
 * Maps a balance reply from JSON: the response holds a payload with an account identifier, a
 * status and a list of balance entries. Each entry is read through explicit key names into the
 * nested Balance type. The types are nested, so outside code names them as
 * GetBalanceResponse.Balance.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Responses
{
    public class GetBalanceResponse : BaseResponse
    {
        [JsonProperty("payload")]
        public GetBalancePayload Payload { get; set; }

        public class GetBalancePayload
        {
            [JsonProperty(PropertyName = "msisdn")]
            public string MSISDN { get; set; }

            [JsonProperty(PropertyName = "status")]
            public string Status { get; set; }

            [JsonProperty(PropertyName = "balances")]
            public List<Balance> Balances { get; set; }
        }

        public class Balance
        {
            private string _description;
            private double _balanceAmount;
            private bool _showExpiry;

            [JsonProperty(PropertyName = "accountType")]
            public string AccountType { get; set; }

            [JsonProperty(PropertyName = "description")]
            public string Description { get; set; }

            [JsonProperty(PropertyName = "balanceAmount")]
            public double BalanceAmount { get; set; }

            /// <summary>
            /// Nullable, so a null or absent date stays null instead of becoming DateTime.MinValue.
            /// </summary>
            [JsonProperty(PropertyName = "balanceDate")]
            public DateTime? BalanceDate { get; set; }

            [JsonProperty(PropertyName = "showExpiry")]
            public bool ShowExpiry { get; set; }

            /// <summary>
            /// Plain int: a missing key leaves 0, and a JSON null throws during deserialization.
            /// </summary>
            [JsonProperty(PropertyName = "rank")]
            public int Rank { get; set; }

            [JsonProperty(PropertyName = "tooltipTitle")]
            public string ToolTipTitle { get; set; }

            [JsonProperty(PropertyName = "tooltipValue")]
            public string ToolTipValue { get; set; }
        }
    }
}
