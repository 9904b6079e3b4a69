/*
 * Holds the monthly usage entries for one usage type and exposes the largest monthly amount, for
 * scaling a chart. Both constructors start with an empty Months collection.
 */
using System.Collections.ObjectModel;
using System.Linq;
using MvvmHelpers;
using IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces;
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels
{
   public class UsageHistoryDetailViewModel : BaseViewModel, IUsageHistoryable
    {
        UsageHistoryType _contentType;

        public UsageHistoryType ContentType
        {
            get => _contentType;
            set => SetProperty(ref _contentType, value);
        }

        ObservableCollection<UsageHistoryMonthViewModel> _months;

        /// <summary>
        /// Returns 0 when Months is null. It also returns 0 when Months is empty, since
        /// DefaultIfEmpty then supplies one new month whose UsageAmount is 0. For amounts 3, 7 and
        /// 5 it returns 7.
        /// </summary>
        public double MaxUsageAmount => 
            Months?.DefaultIfEmpty(new UsageHistoryMonthViewModel())
            .Max(x => x.UsageAmount) ?? 0;

        public ObservableCollection<UsageHistoryMonthViewModel> Months
        {
            get => _months;
            set
            {
                // SetProperty returns true only when the stored collection changes, so
                // MaxUsageAmount is re-announced only then. Adding items to the collection does
                // not announce it.
                if (SetProperty(ref _months, value))
                {
                    OnPropertyChanged(nameof(MaxUsageAmount));
                }
            }
        }

        public UsageHistoryDetailViewModel()
        {
            Months = new ObservableCollection<UsageHistoryMonthViewModel>();
        }

        public UsageHistoryDetailViewModel(UsageHistoryType contentType)
        {
            ContentType = contentType;
            Months = new ObservableCollection<UsageHistoryMonthViewModel>();
        }
    }
}
