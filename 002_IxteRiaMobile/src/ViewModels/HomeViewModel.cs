/*
 * Home screen view model with no state or behaviour beyond ViewModelBase.
 */
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels
{
    public class HomeViewModel : ViewModelBase
    {
        public HomeViewModel()
        {
        }
    }
}
