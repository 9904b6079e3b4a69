/*
 * Contract for usage history holders: a replaceable observable collection of month view models, a
 * read-only maximum usage amount, and a settable UsageHistoryType.
 */
using System.Collections.ObjectModel;
using IxteRia.Mobile.Models.MADModels.Enumerations;
using IxteRia.Mobile.Models.MADModels;

namespace IxteRia.Mobile.Interfaces.MADInterfaces.Interfaces
{
    public interface IUsageHistoryable
    {
        double MaxUsageAmount { get; }

        ObservableCollection<UsageHistoryMonthViewModel> Months { get; set; }

        UsageHistoryType ContentType { get; set; }
    }
}
