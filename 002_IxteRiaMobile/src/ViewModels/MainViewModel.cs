/*
 * On initialization, navigates straight to DashboardViewModel2. The single navigation task is
 * wrapped in Task.WhenAll, so initialization completes when that navigation does.
 */
using System.Threading.Tasks;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.ViewModels.Tabs.Dashboard;

namespace IxteRia.Mobile.ViewModels
{
    public class MainViewModel : ViewModelBase
    {
        public override Task InitializeAsync(object navigationData)
        {
            return Task.WhenAll(new[]
            {
                NavigationService.NavigateToAsync<DashboardViewModel2>()
            });
        }
    }
}
