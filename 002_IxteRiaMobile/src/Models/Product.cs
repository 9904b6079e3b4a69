using MvvmHelpers;

namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// A Mo'Nice bundle: Key is sent to provision it, Productt is its text.
    /// </summary>
    public class Product : ObservableObject
    {
        public string Key { get; set; }

        public string Productt { get; set; }

        /// <summary>
        /// Only the "No Bundles available" placeholder is disabled.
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
