using System.Collections.Generic;
using MvvmHelpers;

namespace IxteRia.Mobile.Models
{
    /// <summary>
    /// A Mo'Nice deal group and its bundles; also a tab of the deals screen.
    /// </summary>
    public class ProductList : ObservableObject
    {
        public string ProductGroup { get; set; }

        public List<Product> Products { get; set; }

        /// <summary>
        /// Only the "No Offers Available" placeholder is disabled.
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
