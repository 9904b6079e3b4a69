/*
 * Gives the content services list three entries, each an empty string, every time InitializeAsync
 * runs; SetProperty replaces any earlier collection, so entries do not pile up across
 * initializations.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.CommandCentre.Subscription
{
    public class ContentServiceViewModel : ViewModelBase
    {
        private ObservableCollection<string> _services;

        public ObservableCollection<string> Services { get => _services; set => SetProperty(ref _services, value); }

        public override Task InitializeAsync(object navigationData)
        {
            Services = new ObservableCollection<string>();
            Services.Add("");
            Services.Add("");
            Services.Add("");
            return base.InitializeAsync(navigationData);
        }
    }
}
