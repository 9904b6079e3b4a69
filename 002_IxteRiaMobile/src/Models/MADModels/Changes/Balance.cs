/*
 * Holds one balance entry read from JSON, with the camelCase JSON names mapped by JsonProperty.
 * Only Description, BalanceAmount and ShowExpiry go through SetProperty and raise change
 * notification; the auto-properties change without notifying bindings.
 */
using System;
using MvvmHelpers;
using Newtonsoft.Json;

namespace IxteRia.Mobile.Models.MADModels.Changes
{
    public class Balance : BaseViewModel
    {
        private string _description;
        private double _balanceAmount;
        private bool _showExpiry;

        [JsonProperty(PropertyName = "accountType")]
        public string AccountType { get; set; }
        [JsonProperty(PropertyName = "description")]
        public string Description
        {
            get { return _description; }
            // SetProperty stores the value and raises PropertyChanged only when it differs from
            // the current one, so assigning the same text again does nothing for bindings.
            set { SetProperty(ref _description, value, nameof(Description)); }
        }
        [JsonProperty(PropertyName = "balanceAmount")]
        public double BalanceAmount
        {
            get { return _balanceAmount; }
            set { SetProperty(ref _balanceAmount, value, nameof(BalanceAmount)); }
        }
        [JsonProperty(PropertyName = "balanceDate")]
        public DateTime? BalanceDate { get; set; }

        [JsonProperty(PropertyName = "showExpiry")]
        public bool ShowExpiry
        {
            get { return _showExpiry; }
            set { SetProperty(ref _showExpiry, value, nameof(ShowExpiry)); }
        }

        [JsonProperty(PropertyName = "rank")]
        public int Rank { get; set; }

        [JsonProperty(PropertyName = "tooltipTitle")]
        public string ToolTipTitle { get; set; }

        [JsonProperty(PropertyName = "tooltipValue")]
        public string ToolTipValue { get; set; }

    }
}
