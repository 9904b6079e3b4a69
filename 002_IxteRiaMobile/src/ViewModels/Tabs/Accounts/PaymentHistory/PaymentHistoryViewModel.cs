/*
 * Lists payment entries as plain strings and opens the details page on request. InitializeAsync
 * fills the list with two fixed strings and does not call the base InitializeAsync.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.Tabs.Accounts.PaymentHistory
{
    public class PaymentHistoryViewModel : ViewModelBase
    {
        #region Fields
        ObservableCollection<string> _payments;

        #endregion

        public ObservableCollection<string> Payments
        {
            get => _payments;
            set
            {
                _payments = value;
                OnPropertyChanged();
            }
        }

        #region Ctor
        public PaymentHistoryViewModel()
        {
        }
        #endregion

        #region Commands

        /// <summary>
        /// Navigates without passing the chosen payment, so the details page receives no data.
        /// </summary>
        public ICommand GotoPaymentHistoryDetailsPageCommand => new AsyncCommand(GotoPaymentHistoryDetails);

        #endregion

        #region Overrides
        public override Task InitializeAsync(object navigationData)
        {
            // A new collection is created on every initialisation, replacing any previous list and
            // raising OnPropertyChanged through the setter.
            Payments = new ObservableCollection<string>
            {
                "jj",
                "kk"
            };

            return Task.CompletedTask;
        }
        #endregion

        #region Methods
        async Task GotoPaymentHistoryDetails()
        {
            await NavigationService.NavigateToAsync<PaymentHistoryDetailsViewModel>();
        }
        #endregion
    }
}
