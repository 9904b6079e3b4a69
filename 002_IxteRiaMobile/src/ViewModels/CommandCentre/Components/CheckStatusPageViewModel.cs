using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.CommandCentre.Components
{
    /// <summary>
    /// View model of CheckStatusPopupPage, with no state of its own.
    /// </summary>
    public class CheckStatusPageViewModel : ViewModelBase
    {
    }
}
