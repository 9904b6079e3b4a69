using IxteRia.Mobile.Models.MobileAppDashboard;

namespace IxteRia.Mobile.ViewModels.Base.CommandCentre.Aggregate
{
    /// <summary>
    /// View model of AggregateTrafficView: the command-centre service the page was opened with.
    /// </summary>
    public class AggregateTrafficViewModel : ViewModelBase
    {
        public CommandCentreServiceDataModel MobileCommandCentreServiceInfo { get; set; }
    }
}
