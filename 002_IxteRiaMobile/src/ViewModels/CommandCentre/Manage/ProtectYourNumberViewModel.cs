/*
 * Empty view model; any page bound to it relies only on what ViewModelBase supplies.
 */
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.CommandCentre.Manage
{
    public class ProtectYourNumberViewModel : ViewModelBase
    {
        public ProtectYourNumberViewModel()
        {
        }
    }
}
