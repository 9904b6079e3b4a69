/*
 * Adds nothing to ViewModelBase: an empty constructor and no members.
 */
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.CommandCentre.Manage
{
    public class ViewPUKViewModel : ViewModelBase
    {
        public ViewPUKViewModel()
        {
        }
    }
}
