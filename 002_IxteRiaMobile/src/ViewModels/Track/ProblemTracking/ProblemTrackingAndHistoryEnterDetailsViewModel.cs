/*
 * Receives a trouble ticket through navigation and exposes it as Problem, raising PropertyChanged
 * on each assignment; it has no commands.
 */
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.Track;
using IxteRia.Mobile.Models.Track.TroubleTicket;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.Track.ProblemTracking
{
    public class ProblemTrackingAndHistoryEnterDetailsViewModel : ViewModelBase
    {
        

        private TroubleTicketResponse _problem;
        public TroubleTicketResponse Problem
        {
            get => _problem;
            set
            {
                _problem = value;
                OnPropertyChanged(nameof(Problem));
            }
        }

        public override Task InitializeAsync(object navigationData)
        {
            Problem = new TroubleTicketResponse();
            // The empty instance from the line above is replaced at once; a navigation value that
            // is not a ticket leaves Problem null.
            Problem = navigationData as TroubleTicketResponse;
           
            return base.InitializeAsync(navigationData);
        }
    }

   
}
