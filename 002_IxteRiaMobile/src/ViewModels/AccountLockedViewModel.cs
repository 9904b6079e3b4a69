/*
 * View model with no members beyond an empty constructor, so all its behaviour comes from
 * ViewModelBase.
 */
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels
{
    public class AccountLockedViewModel : ViewModelBase
    {

        public AccountLockedViewModel()
        {
        }

    }
}
