/*
 * Presents a fixed menu of tracking areas and opens the page type stored in the chosen entry.
 * InitializeAsync builds the list synchronously. GotoSelectedTrackCommand navigates by the entry's
 * ViewModel type, and GotoLogFaultPageCommand opens LogFaultViewModel.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Models.Enums;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.ViewModels.Track.ProblemTracking;
using Xamarin.Forms;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.ViewModels.Track.Orders;
using IxteRia.Mobile.Models.Track;

namespace IxteRia.Mobile.ViewModels.Track
{
    public class TrackViewModel : ViewModelBase
    {
        private ObservableCollection<TrackModel> _tracks;
        public ObservableCollection<TrackModel> Tracks
        {
            get => _tracks;
            set
            {
                _tracks = value;
                OnPropertyChanged(nameof(Tracks));
            }
        }

        private void LoadTracks()
        {
            // The Pending and Solved counts are literal values set here, not loaded from any
            // service. Each entry's ViewModel type is what GotoSelectedTrackCommand navigates to.
            Tracks = new ObservableCollection<TrackModel>
            {
                new TrackModel{ImageSource = "problemTrackingIcon.svg", Pending = 0, Solved = 12, TrackName="Problem Tracking & History", ViewModel = typeof(ProblemTrackingAndHistoryViewModel) },
                new TrackModel { ImageSource = "yourOrdersIcon.svg", Pending = 7, Solved = 12, TrackName="Your Orders", ViewModel = typeof(OrdersViewModel) },
                 new TrackModel { ImageSource = "appointmentsIcon.svg", Pending = 0, Solved = 8, TrackName="Appointments", ViewModel = typeof(ProblemTrackingAndHistoryViewModel) }
            };
        }

        /// <summary>
        /// Navigates to the selected track page
        /// </summary>
        public ICommand GotoSelectedTrackCommand => new AsyncCommand((o)=>{ return NavigationService.NavigateToAsync((o as TrackModel)?.ViewModel); });
        /// <summary>
        /// Builds a new command on each read, like the other expression-bodied commands.
        /// </summary>
        public ICommand GotoLogFaultPageCommand => new AsyncCommand(async () => await NavigationService.NavigateToAsync<LogFaultViewModel>());

        public override Task InitializeAsync(object navigationData)
        {
            LoadTracks();
            // Returns an already completed task and does not call the base InitializeAsync.
            return Task.CompletedTask;
        }
    }
}
