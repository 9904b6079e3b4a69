/*
 * Bindable model for usage data: amounts and their units of measure, an unlimited flag, a usage
 * history and a bundle collection. Each settable property goes through MvvmHelpers SetProperty, so
 * bound views are told of changes. ContainsLimitedBundles is computed from Bundles on every read,
 * which is why the Bundles setter raises a change notice for it too.
 */
using MvvmHelpers;
using System.Collections.ObjectModel;
using System.Linq;
using IxteRia.Mobile.Models.MADModels;
using IxteRia.Mobile.Models.MADModels.ResourceModel;

namespace ZentaNo.Models
{
    public class BaseResourceModel : BaseViewModel
    {

        #region privateFields
        ObservableCollection<BundleModel> _bundles;
        UsageHistoryDetailViewModel _usageHistory;
        double _totalAmount;
        double _usedAmount;
        double _leftAmount;
        string _unitOfMeasureForTotalAmount;
        string _unitOfMeasureForUsedAmount;
        string _unitOfMeasureForLeftAmount;
        bool _IsUnlimited;
        /// <summary>
        /// The UnFormatted values are stored separately from the amounts above; nothing in this
        /// class derives one from the other.
        /// </summary>
        double _unFormattedUsedAmount;
        double _unFormattedLeftAmount;
        double _unFormattedTotalAmount;
        #endregion

        #region Properties
        public ObservableCollection<BundleModel> Bundles
        {
            get => _bundles; set
            {
                SetProperty(ref _bundles, value);
                // Raised on every assignment, even of the same collection. Adding or removing
                // items inside the collection does not refresh ContainsLimitedBundles.
                OnPropertyChanged(nameof(ContainsLimitedBundles));
            }
        }
        public UsageHistoryDetailViewModel UsageHistory { get => _usageHistory; set => SetProperty(ref _usageHistory, value); }
        public double TotalAmount { get => _totalAmount; set => SetProperty(ref _totalAmount, value); }
        public double UsedAmount { get => _usedAmount; set => SetProperty(ref _usedAmount, value); }
        public double LeftAmount { get => _leftAmount; set => SetProperty(ref _leftAmount, value); }
        public string UnitOfMeasureForTotalAmount { get => _unitOfMeasureForTotalAmount; set => SetProperty(ref _unitOfMeasureForTotalAmount, value); }
        public string UnitOfMeasureForUsedAmount { get => _unitOfMeasureForUsedAmount; set => SetProperty(ref _unitOfMeasureForUsedAmount, value); }
        public string UnitOfMeasureForLeftAmount { get => _unitOfMeasureForLeftAmount; set => SetProperty(ref _unitOfMeasureForLeftAmount, value); }
        public bool IsUnlimited { get => _IsUnlimited; set => SetProperty(ref _IsUnlimited, value); }
        public double UnFormattedUsedAmount { get => _unFormattedUsedAmount; set => SetProperty(ref _unFormattedUsedAmount, value); }
        public double UnFormattedLeftAmount { get => _unFormattedLeftAmount; set => SetProperty(ref _unFormattedLeftAmount, value); }
        public double UnFormattedTotalAmount { get => _unFormattedTotalAmount; set => SetProperty(ref _unFormattedTotalAmount, value); }
        #endregion

        #region GetterProperties
        public bool ContainsLimitedBundles
        {
            get
            {
                // A missing collection counts as containing limited bundles.
                if (Bundles == null)
                    return true;

                // An empty collection gives false. Any single bundle whose IsUnlimited is false
                // makes the result true, regardless of this model's own IsUnlimited.
                return Bundles.Count(x => !x.IsUnlimited) > 0;
            }
        }
        #endregion
    }
}
