using MvvmHelpers;

namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// One emergency top-up amount or bundle the subscriber may take, as shown in the amounts list.
    /// </summary>
    public class EligiblePurchases : ObservableObject
    {
        /// <summary>
        /// The radio-button text, e.g. "R10" or "1GB (R10)".
        /// </summary>
        public string amount { get; set; }

        public string bundleTitle { get; set; }

        public string bundleName { get; set; }

        public string bundleSize { get; set; }

        /// <summary>
        /// The period code as text: "1" airtime, "2" data, "3" product.
        /// </summary>
        public string period { get; set; }

        /// <summary>
        /// AIRTIME, DATA or PRODUCT.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Only the "No Amounts available" placeholder is disabled.
        /// </summary>
        public bool IsTab { get; set; } = true;

        public bool IsPressed { get; set; }

        bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
