/*
 * Gives the shop tab a fixed icon and a bindable PDFUrl that nothing here sets.
 */
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Helpers;
using IxteRia.Mobile.Interfaces;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.Tabs.Shop
{
    public class ShopViewModel : ViewModelBase, IIconChange
    {
        private string _pdfUrl;

        /// <summary>
        /// IsSelected is a plain auto-property that raises no change. CurrentIcon ignores it, so
        /// the icon never switches.
        /// </summary>
        public bool IsSelected { get; set; }

        public string CurrentIcon => "icon_shop_white.png";

        public string PDFUrl { get => _pdfUrl; set => SetProperty(ref _pdfUrl, value); }

        public ShopViewModel()
        {
        }

    }
}
