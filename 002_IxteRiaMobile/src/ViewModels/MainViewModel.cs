using System.Threading.Tasks;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.ViewModels.Tabs.Activation;
using IxteRia.Mobile.ViewModels.Tabs.Communicate;
using IxteRia.Mobile.ViewModels.Tabs.Connected;
using IxteRia.Mobile.ViewModels.Tabs.Dashboard;
using IxteRia.Mobile.ViewModels.Tabs.Entertain;
using IxteRia.Mobile.ViewModels.Tabs.Profile;
using IxteRia.Mobile.ViewModels.Tabs.Upgrade;

namespace IxteRia.Mobile.ViewModels
{
    /// <summary>
    /// Main container that opens the dashboard as soon as it is initialised.
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        public override Task InitializeAsync(object navigationData)
        {
            // WhenAll over a single task behaves like awaiting that task, and more tab navigations
            // could be added to the array.
            return Task.WhenAll(new[]
            {
                NavigationService.NavigateToAsync<DashboardViewModel2>()
            });
        }
    }
}
