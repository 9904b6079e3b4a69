using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Models.Track.TroubleTicket;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.Track.ProblemTracking
{
    /// <summary>
    /// Problems is never filled in the shown code, so the list stays empty.
    /// </summary>
    public class ProblemTrackingAndHistoryViewModel : ViewModelBase
    {
        private ObservableCollection<TroubleTicketResponse> _problems;
        public ObservableCollection<TroubleTicketResponse> Problems
        {
            get => _problems;
            set
            {
                _problems = value;
                OnPropertyChanged(nameof(Problems));
            }
        }
        /// <summary>
        /// The tapped item is forwarded untyped; the details page keeps it only if it is a
        /// TroubleTicketResponse.
        /// </summary>
        public ICommand GoToProblemTrackingHistoryDetailsPageCommand => new AsyncCommand((problem) => NavigationService.NavigateToAsync<ProblemTrackingAndHistoryDetailsViewModel>(problem));
        

        public override async Task InitializeAsync(object navigationData)
        {
           
        }
    }
}
