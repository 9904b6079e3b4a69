/*
 * Supplies the two fixed redirect options for an out-of-bundle choice list. Choices is null until
 * InitializeAsync runs. Each call builds a new collection, so reinitializing replaces the options
 * rather than appending to them.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.CommandCentre.Manage
{
    public class OutOfBundlesRedirectViewModel : ViewModelBase
    {
        private ObservableCollection<string> _choices;

        public ObservableCollection<string> Choices { get => _choices; set { _choices = value; OnPropertyChanged(nameof(Choices)); } }
        public OutOfBundlesRedirectViewModel()
        {
        }
        public override Task InitializeAsync(object navigationData)
        {
            Choices = new ObservableCollection<string>();
            Choices.Add("Always redirect service to OOB page");
            Choices.Add("Never re-direct carry browsing using my airtime,OOb rates apply");
            return base.InitializeAsync(navigationData);
        }
    }
}
