/*
 * Holds one usage history for each type, data, SMS, Wi-Fi and voice, each created in the
 * constructor with its matching UsageHistoryType.
 */
using MvvmHelpers;
using IxteRia.Mobile.Models.MADModels.Enumerations;

namespace IxteRia.Mobile.Models.MADModels
{
    public class UsageHistoryTypeViewModel : BaseViewModel
    {
        public UsageHistoryTypeViewModel()
        {
            Data = new UsageHistoryDetailViewModel(UsageHistoryType.Data);
            Sms = new UsageHistoryDetailViewModel(UsageHistoryType.Sms);
            WifI = new UsageHistoryDetailViewModel(UsageHistoryType.WifI);
            Voice = new UsageHistoryDetailViewModel(UsageHistoryType.Voice);
        }

        /// <summary>
        /// These are plain auto-properties, so replacing one raises no notification to bound views.
        /// </summary>
        public UsageHistoryDetailViewModel Data { get; set; }

        public UsageHistoryDetailViewModel WifI { get; set; }

        public UsageHistoryDetailViewModel Sms { get; set; }

        public UsageHistoryDetailViewModel Voice { get; set; }
    }
}
