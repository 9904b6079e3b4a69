/*
 * Displays an account passed in as navigation data. It offers navigation to the EFT page and to
 * payment history, and passes no data to either.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using IxteRia.Mobile.Models.Account;
using IxteRia.Mobile.Repository;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.Tabs.Accounts
{
    public class AccountDetailsViewModel : ViewModelBase
    {
        #region Fields
        AccountResponse _account;

        #endregion

        /// <summary>
        /// The setter raises OnPropertyChanged on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public AccountResponse Account
        {
            get => _account;
            set
            {
                _account = value;
                OnPropertyChanged();
            }
        }

        #region Ctor
        public AccountDetailsViewModel()
        {

        }
        #endregion

        #region Commands
        /// <summary>
        /// Both commands are rebuilt on each read and wrap a method that only navigates.
        /// </summary>
        public ICommand GotoEFTPageCommand => new AsyncCommand(GotoEFT);
        public ICommand GotoPaymentHistoryPageCommand => new AsyncCommand(GotoPaymentHistory);
        #endregion

        #region Methods
        async Task GotoEFT()
        {
            await NavigationService.NavigateToAsync<EftViewModel>();
        }
        async Task GotoPaymentHistory()
        {
            await NavigationService.NavigateToAsync<PaymentHistory.PaymentHistoryViewModel>();
        }
        #endregion

        #region Overrides
        public override Task InitializeAsync(object navigationData)
        {
            // The empty AccountResponse is replaced on the next line, and that line yields null
            // when navigationData is not an AccountResponse.
            Account = new AccountResponse();
            Account = navigationData as AccountResponse;

            return base.InitializeAsync(navigationData);
        }
        #endregion
    }
}
