/*
 * Base for top-up pages. It holds three fixed picker lists (payment methods, bundle types and
 * bundle labels) and the three strings the user picks from them. NextCommand sends those picks,
 * plus Title, to TopUpConfirmationViewModel in a TopUpNavigationModel. The lists are created in
 * InitializeAsync, so they stay null until navigation initializes the page, while derived pages
 * set Title in their constructors. Selected serves subclasses that replace the pickers with
 * PrepaidModel radio lists.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.CommandCentre.TopUp.Base
{
    public class BaseTopupViewModel : ViewModelBase
    {
        private ObservableCollection<string> _paymentMethods;
        private ObservableCollection<string> _bundleTypes;
        private ObservableCollection<string> _bundles;
        /// <summary>
        /// Bound picker selections; each stays null until the user picks, and NextCommand forwards
        /// them as they are, null included.
        /// </summary>
        private string _paymentMethod;
        private string _bundleType;
        private string _bundle;

        public ObservableCollection<string> PaymentMethods
        {
            get => _paymentMethods;
            set
            {
                _paymentMethods = value;
                OnPropertyChanged(nameof(PaymentMethods));
            }
        }

        public ObservableCollection<string> BundleTypes
        {
            get => _bundleTypes;
            set
            {
                _bundleTypes = value;
                OnPropertyChanged(nameof(BundleTypes));
            }
        }

        public ObservableCollection<string> Bundles
        {
            get => _bundles;
            set
            {
                _bundles = value;
                OnPropertyChanged(nameof(Bundles));
            }
        }

        public string PaymentMethod
        {
            get => _paymentMethod;
            set
            {
                _paymentMethod = value;
                OnPropertyChanged(nameof(PaymentMethod));
            }
        }

        public string BundleType
        {
            get => _bundleType;
            set
            {
                _bundleType = value;
                OnPropertyChanged(nameof(BundleType));
            }
        }

        public string Bundle
        {
            get => _bundle;
            set
            {
                _bundle = value;
                OnPropertyChanged(nameof(Bundle));
            }
        }

        /// <summary>
        /// Reads the selections when executed, so the confirmation gets the latest picks; the
        /// argument order is bundle, bundle type, payment method, then title.
        /// </summary>
        public ICommand NextCommand => new Command(async () => await NavigationService.NavigateToAsync<TopUpConfirmationViewModel>(new TopUpNavigationModel(Bundle, BundleType, PaymentMethod, Title)));

        /// <summary>
        /// The text of the ticked item of a radio list, or null when none is ticked.
        /// </summary>
        protected static string Selected(IEnumerable<PrepaidModel> items) => items?.FirstOrDefault(i => i.IsSelected)?.Description;

        /// <summary>
        /// Rebuilds all three lists on each initialization, replacing earlier ones; bundle prices
        /// exist only inside the label text, and nothing here parses them.
        /// </summary>
        public override Task InitializeAsync(object navigationData)
        {
            PaymentMethods = new ObservableCollection<string>{
                "Add to bill",
                "Credit card payment"
            };

            BundleTypes = new ObservableCollection<string>{
                "Once Off",
                "Monthly",
                "Weekend"
            };

            Bundles = new ObservableCollection<string>{
                "25 MB (R7.30)",
                "50 MB (R14.65)",
                "100 MB (R29.25)",
                "250 MB (R39.50)",
                "500 MB (69.60)",
                "1 GB + 1 GB (R100.00)"
            };
            return base.InitializeAsync(navigationData);
        }
    }
}
