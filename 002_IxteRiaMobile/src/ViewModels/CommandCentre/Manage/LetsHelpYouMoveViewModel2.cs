/*
 * Shows a map centred on a fixed default position with one pin, and forwards to
 * LetsHelpYouMoveViewModel3. InitializeAsync adds the pin to the existing collection instead of
 * replacing it, so each initialization of the same instance adds another pin at the same spot.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms.Maps;

namespace IxteRia.Mobile.ViewModels.CommandCentre.Manage
{
    internal class LetsHelpYouMoveViewModel2 : ViewModelBase
    {
        private Position _myPosition = new Position(-25.8594173, 28.1883176);
        public Position MyPosition
        {
            get => _myPosition;
            set
            {
                _myPosition = value;
                OnPropertyChanged(nameof(MyPosition));
            }
        }

        private ObservableCollection<Pin> _pinCollection = new ObservableCollection<Pin>();
        public ObservableCollection<Pin> PinCollection
        {
            get => _pinCollection;
            set
            {
                _pinCollection = value;
                OnPropertyChanged(nameof(PinCollection));
            }
        }

        public LetsHelpYouMoveViewModel2()
        {
        }

        public ICommand GotoProceedWithMovePageCommand => new AsyncCommand(GotoProceedWithTheMove);
        private async Task GotoProceedWithTheMove()
        {
            await NavigationService.NavigateToAsync<LetsHelpYouMoveViewModel3>();
        }

        public override Task InitializeAsync(object navigationData)
        {
            // The pin takes MyPosition as it stands at initialization, which is the default
            // coordinates unless something set MyPosition earlier; navigationData is not read
            // here, only passed to the base.
            PinCollection.Add(new Pin { Position = MyPosition, Type = PinType.SearchResult, Label = "I'm a Pin" });
            return base.InitializeAsync(navigationData);
        }
    }
}
