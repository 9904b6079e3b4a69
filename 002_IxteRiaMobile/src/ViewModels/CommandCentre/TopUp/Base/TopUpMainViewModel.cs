/*
 * Lists the four top-up options for the prepaid main page, built once in the constructor. Each
 * entry pairs an icon file and a display name with the view model type for that option; for
 * example, Emergency Top Up maps to RedeemVoucherViewModel.
 */
using System.Collections.ObjectModel;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.CommandCentre.TopUp.Base
{
    public class TopUpMainViewModel : BasePrepaidViewModel
    {
        public TopUpMainViewModel()
        {
            Prepaids = new ObservableCollection<PrepaidModel>
            {
                new PrepaidModel{Icon="topUpIcon.svg", Name = "Emergency Top Up", ViewModelType = typeof(RedeemVoucherViewModel) },
                new PrepaidModel{Icon="icon_topup_freeme.png", Name = "FreeMe Bundles", ViewModelType = typeof(FreeMeBundlesViewModel) },
                new PrepaidModel{Icon="smsIcon.svg", Name = "SMS/MMS", ViewModelType = typeof(SMSMMSBundlesViewModel) },
                new PrepaidModel{Icon="litIcon.svg", Name = "Lit Bundles", ViewModelType = typeof(LITBundlesViewModel) },
            };
        }
    }
}
