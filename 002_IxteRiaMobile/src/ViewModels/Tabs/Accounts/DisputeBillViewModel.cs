/*
 * Shows the account handed over as navigation data; if that data is not an AccountResponse,
 * Account becomes null.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.Models.Account;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.Tabs.Accounts
{
    public class DisputeBillViewModel : ViewModelBase
    {
        #region Fields
        AccountResponse _account;

        #endregion

        public AccountResponse Account
        {
            get => _account;
            set
            {
                // No equality check, so every assignment notifies bound views.
                _account = value;
                OnPropertyChanged();
            }
        }

        #region Ctor
        public DisputeBillViewModel()
        {

        }
        #endregion

        #region Overrides
        public override Task InitializeAsync(object navigationData)
        {
            Account = navigationData as AccountResponse;

            return base.InitializeAsync(navigationData);
        }
        #endregion
    }
}
