/*
 * Adds nothing to ViewModelBase; the payment history list navigates here without data.
 */
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.Tabs.Accounts.PaymentHistory
{
    public class PaymentHistoryDetailsViewModel : ViewModelBase
    {
        public PaymentHistoryDetailsViewModel()
        {

        }
    }
}
