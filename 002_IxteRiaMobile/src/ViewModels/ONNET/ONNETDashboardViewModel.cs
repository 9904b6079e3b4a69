/*
 * Adds no state or behaviour beyond ViewModelBase and an empty constructor.
 */
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.ONNET
{
    public class ONNETDashboardViewModel : ViewModelBase
    {
        public ONNETDashboardViewModel()
        {

        }
    }
}
