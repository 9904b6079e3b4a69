using System;
using System.Collections.Generic;
using IxteRia.Mobile.Models.MADModels.Responses;
using MvvmHelpers;
using Xamarin.Forms;

namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// One selectable entry of the top-up, bundle, payment-method and roaming lists.
    /// </summary>
    public class PrepaidModel : ObservableObject
    {
        public string Name { get; set; }

        public string Title { get; set; }

        public string Subtitle { get; set; }

        public string Icon { get; set; }

        public Color Color { get; set; }

        public double Amount { get; set; }

        public double TotalAmount { get; set; }

        public string Reference { get; set; }

        public string HuaweiRef { get; set; }

        public string Denomination { get; set; }

        public string Value { get; set; }

        public string Action { get; set; }

        public string BundleDescription { get; set; }

        public GetEligibleBundlesResponse.BundleType BundleType { get; set; }

        public List<GetEligibleBundlesResponse.Bundle> Bundles { get; set; }

        public Type ViewModelType { get; set; }

        /// <summary>
        /// Only the last entry of a list sets this false, so the separator shows by default.
        /// </summary>
        public bool ShowLine { get; set; } = true;

        /// <summary>
        /// The radio-button text: the name, followed by the price when there is one, e.g. "25 MB (R7.30)".
        /// </summary>
        public string Description => Amount > 0 ? $"{Name} (R{Amount:F2})" : Name;

        bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        bool _showOther;
        public bool ShowOther
        {
            get => _showOther;
            set => SetProperty(ref _showOther, value);
        }
    }
}
