/*
 * Backs the products tab. On initialization it builds RefreshCommand and runs it. That loads the
 * customer's assigned products for the stored MSISDN and splits them into mobile and home counts
 * plus a list of names. Through IIconChange it also supplies a tab icon, with IsSelected switching
 * between the on and off files. It holds Mobile and Home flags that SetMobile and SetHome keep
 * opposite to each other. Load failures show a generic notification, and IsBusy is cleared however
 * the load ends.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.Products;
using IxteRia.Mobile.Interfaces;
using IxteRia.Mobile.Services.MADServices;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Essentials;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.Tabs.Products
{
    public class ProductsViewModel : ViewModelBase, IIconChange
    {
        private bool _mobile;
        private bool _home;
        private bool _isSelected;

        private readonly IProductsService _productsService;

        /// <summary>
        /// Held as double, though RefreshData only ever stores whole counts in them.
        /// </summary>
        private double _homeCount;

        private double _mobileCount;

        private ObservableCollection<ProductsResponse> _products;

        #region Properties

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
                // CurrentIcon has no field of its own and is computed from _isSelected, so its
                // change must be raised here as well.
                OnPropertyChanged(nameof(CurrentIcon));
            }
        }

        /// <summary>
        /// Set here only through SetMobile and SetHome, which always set it opposite to Home. Both
        /// flags start false until one of those runs.
        /// </summary>
        public bool Mobile
        {
            get => _mobile;
            set
            {
                _mobile = value;
                OnPropertyChanged(nameof(Mobile));
            }
        }

        public bool Home
        {
            get => _home;
            set
            {
                _home = value;
                OnPropertyChanged(nameof(Home));
            }
        }

        public double HomeCount
        {
            get => _homeCount;
            set
            {
                _homeCount = value;
                OnPropertyChanged(nameof(HomeCount));
            }
        }

        public double MobileCount
        {
            get => _mobileCount;
            set
            {
                _mobileCount = value;
                OnPropertyChanged(nameof(MobileCount));
            }
        }

        public ObservableCollection<ProductsResponse> Products
        {
            get => _products;
            set
            {
                _products = value;
                OnPropertyChanged(nameof(Products));
            }
        }

        #endregion Properties

        public string CurrentIcon
        {
            get
            {
                if (!_isSelected)
                    return "icon_nav_products_off.png";
                else
                    return "icon_nav_products_on.png";
            }
        }

        public ProductsViewModel(IProductsService productsService)
        {
            _productsService = productsService;
        }

        /// <summary>
        /// Loads the products assigned to this SIM's customer: the mobile ones are counted under
        /// Mobile and the rest under Home.
        /// </summary>
        public async Task RefreshData()
        {
            try
            {
                IsBusy = true;
                // The null-conditional Payload means a null response leaves products null. In that
                // case the counts and Products keep their previous values.
                var products = (await _productsService.GetCustomerAssignedProductsAsync(SettingsManager.GetMSISDN(), "ProductsViewModel"))?.Payload;
                if (products != null)
                {
                    // Compares ProductType exactly and case-sensitively with "Mobile", and every
                    // other type, including null, counts as home. Example: 7 products with 3 typed
                    // Mobile give MobileCount 3 and HomeCount 7 - 3 = 4.
                    MobileCount = products.Count(p => p.ProductType == "Mobile");
                    HomeCount = products.Count - MobileCount;
                    // Only Name is copied into each new ProductsResponse, and its other properties
                    // keep their defaults.
                    Products = new ObservableCollection<ProductsResponse>(products.Select(p => new ProductsResponse { Name = p.Name }));
                }
            }
            catch (Exception)
            {
                // Any exception from the service call or the mapping ends here with the same fixed
                // text, which does not include the exception's details.
                ShowCustomMessage("Notification", " Sorry, We seem to have hit a technical error. Please try again", null);
            }
            finally
            {
                // Runs on success, on failure and on the null-payload path alike.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Each of these three command properties returns a new Command on every read.
        /// </summary>
        public ICommand MobilePageCommand => new Command(SetMobile);

        public ICommand HomePageCommand => new Command(SetHome);

        public ICommand GotoViewUsagePageCommand => new Command(GotoViewUsagePage);

        public void GotoViewUsagePage()
        {
            // Navigation is started without being awaited, so this method returns before the page
            // opens.
            NavigationService.NavigateToAsync<ViewDetailedUsageViewModel>();
        }

        public void SetMobile()
        {
            Mobile = true;
            Home = false;
        }

        public void SetHome()
        {
            Mobile = false;
            Home = true;
        }

        public override async Task InitializeAsync(object navigationData)
        {
            // Executes the command instead of awaiting RefreshData, so this method finishes
            // without waiting for the load. It awaits nothing and ignores navigationData.
            RefreshCommand = new AsyncCommand(RefreshData);

            RefreshCommand.Execute(null);
        }
    }
}
