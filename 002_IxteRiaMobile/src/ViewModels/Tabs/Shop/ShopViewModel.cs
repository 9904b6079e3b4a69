using IxteRia.Mobile.Models;
using IxteRia.Mobile.Models.Cms;
using IxteRia.Mobile.Repository.Cms;
using IxteRia.Mobile.Constants;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Interfaces;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.ViewModels.HeaderViewModels;
using IxteRia.Mobile.Views.Tabs.Products.Family;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.Tabs.Shop
{
    /// <summary>
    /// Shop tab; its icon stays the same whether or not the tab is selected.
    /// </summary>
    public class ShopViewModel : ViewModelBase, IIconChange
    {
        private string _pdfUrl;

        /// <summary>
        /// Plain auto-property, so setting it raises no change notification.
        /// </summary>
        public bool IsSelected { get; set; }

        public string CurrentIcon => "icon_shop_white.png";

        public string PDFUrl { get => _pdfUrl; set => SetProperty(ref _pdfUrl, value); }

        public ShopViewModel()
        {
        }

    }
}
