/*
 * Drives a place search on a map page. Typing into Place fetches autocomplete predictions from
 * IGoogleService into Places. Choosing one through SelectedPlace geocodes its text with
 * Xamarin.Essentials and moves MyPosition, with a single pin, to the first match. Both reactions
 * are started from inside property setters, which execute the commands directly, so setting Place
 * or SelectedPlace from code also triggers the lookups. GotoCheckCoveragePageCommand navigates on
 * to LetsHelpYouMoveViewModel2 without passing the chosen position.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Services.Google;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.Models.Google;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace IxteRia.Mobile.ViewModels.CommandCentre.Manage
{

    public class LetsHelpYouMoveViewModel1 : ViewModelBase
    {
        private readonly IGoogleService _googleService;

        /// <summary>
        /// Fixed starting centre, used until a geocoded place replaces it;
        /// LetsHelpYouMoveViewModel2 starts from the same coordinates on its own rather than
        /// receiving this value.
        /// </summary>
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
                // LoadMarker assigns a whole new collection rather than clearing this one, so the
                // change notification makes the bound map rebind to exactly one pin per lookup.
                _pinCollection = value;
                OnPropertyChanged(nameof(PinCollection));
            }
        }

        private string _place;
        public string Place
        {
            get => _place;
            set
            {
                _place = value;
                OnPropertyChanged(nameof(Place));
                // Null or empty text, e.g. a cleared search box, skips the lookup and leaves the
                // previous predictions in Places.
                if (!string.IsNullOrEmpty(_place))
                    LoadPlacesCommand.Execute(_place);
            }
        }

        private object _selectedPlace;
        public object SelectedPlace
        {
            get => _selectedPlace;
            set
            {
                _selectedPlace = value;
                OnPropertyChanged(nameof(SelectedPlace));
                // The object's ToString() text is used as the address, so whatever the picker
                // binds must render its address there; null or empty text adds no marker.
                if (_selectedPlace != null && !string.IsNullOrEmpty(_selectedPlace.ToString()))
                    AddMarkerCommand.Execute(_selectedPlace.ToString());
            }
        }

        private ObservableCollection<Prediction> _places;
        public ObservableCollection<Prediction> Places
        {
            get => _places;
            set
            {
                _places = value;
                OnPropertyChanged(nameof(Places));
            }
        }

        public LetsHelpYouMoveViewModel1(IGoogleService googleService)
        {
            _googleService = googleService;
            // Created here so LoadPlaces can Clear and Add without a null check.
            Places = new ObservableCollection<Prediction>();
        }

        /// <summary>
        /// Expression-bodied, so each read builds a new Command; Execute returns once the async
        /// lookup first yields, so the setters that call it do not wait for results.
        /// </summary>
        public ICommand LoadPlacesCommand => new Command<string>(async (s) => await LoadPlaces(s));
        public ICommand AddMarkerCommand => new Command<string>(async (s) => await LoadMarker(s));

        private async Task LoadPlaces(string query)
        {
            try
            {
                var nearbyPlaces = await _googleService.GetNearbyPlaces(query);
                // A null response keeps the old predictions; a non-null one fully replaces them,
                // in the order the service returns them.
                if (nearbyPlaces != null)
                {
                    Places.Clear();
                    foreach (var result in nearbyPlaces.Predictions)
                    {
                        Places.Add(result);
                    }
                }
            }
            catch (Exception exception)
            {
                // Search failures are only logged; Places stays as it was and the user sees no
                // message.
                Console.WriteLine(exception);
            }
        }

        private async Task LoadMarker(string address)
        {
            try
            {
                this.IsBusy = true;
                // Only the first geocoding result is used; an empty result leaves the position and
                // pins unchanged and shows no message.
                var locations = (await Geocoding.GetLocationsAsync(address)).ToList();
                if (locations.Any())
                {
                    this.MyPosition = new Position(locations[0].Latitude, locations[0].Longitude);
                    this.PinCollection = new ObservableCollection<Pin>
                        {
                            new Pin
                            {
                                Address = address, Position = MyPosition, Label = address, Type = PinType.Place
                            }
                        };
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                // Any geocoding or pin failure shows a modal error; IsBusy is still cleared by the
                // finally block.
                await NavigationService.NavigateToPopupAsync<ExtendedDialogControlViewModel>(
                    new ModalPopup("Error", "Unable to determine location. Please try again"), false);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        public ICommand GotoCheckCoveragePageCommand => new AsyncCommand(GotoCheckCoverage);
        private async Task GotoCheckCoverage()
        {
            await NavigationService.NavigateToAsync<LetsHelpYouMoveViewModel2>();
        }
    }
}
