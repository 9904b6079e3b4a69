/*
 * Empty view model; bindings rely only on what ViewModelBase supplies.
 */
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.CommandCentre.Manage
{
    public class ManageMultiSimViewModel : ViewModelBase
    {
        public ManageMultiSimViewModel()
        {
        }
    }
}
