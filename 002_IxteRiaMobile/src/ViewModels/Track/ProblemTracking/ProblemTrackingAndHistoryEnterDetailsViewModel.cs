using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using IxteRia.Mobile.Models.Track;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;

namespace IxteRia.Mobile.ViewModels.Track.ProblemTracking
{
    public class ProblemTrackingAndHistoryEnterDetailsViewModel : ViewModelBase
    {
        

        private ProblemTrackingHistoryModel _problem;
        public ProblemTrackingHistoryModel Problem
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
            // The empty instance is replaced at once; data that is not a
            // ProblemTrackingHistoryModel leaves Problem null.
            Problem = new ProblemTrackingHistoryModel();
            Problem = navigationData as ProblemTrackingHistoryModel;
           
            return base.InitializeAsync(navigationData);
        }
    }

   
}
