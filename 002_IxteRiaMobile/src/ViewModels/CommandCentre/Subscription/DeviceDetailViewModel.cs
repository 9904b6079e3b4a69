/*
 * Empty view model; bindings rely only on what ViewModelBase supplies.
 */
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.CommandCentre.Subscription
{
    public class DeviceDetailViewModel : ViewModelBase
    {
        public DeviceDetailViewModel()
        {
        }
    }
}
