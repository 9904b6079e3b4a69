/*
 * Fetches the customer's support cases for the stored MSISDN through the orders manager and turns
 * each into a TroubleTicketResponse for the list. Tapping an entry navigates to
 * ProblemTrackingAndHistoryDetailsViewModel with that entry as navigation data.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models.Enums;
using IxteRia.Mobile.Models.Track.TroubleTicket;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels.Track.ProblemTracking
{
    /// <summary>
    /// Lists the support cases logged for this SIM: open ones as pending, resolved ones as solved.
    /// </summary>
    public class ProblemTrackingAndHistoryViewModel : ViewModelBase
    {
        private readonly IOrdersManager _ordersManager;

        public ProblemTrackingAndHistoryViewModel(IOrdersManager ordersManager)
        {
            _ordersManager = ordersManager;
        }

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
        /// The command parameter is forwarded unchanged as the navigation data, so the details page
        /// receives whatever object the list passed on tap.
        /// </summary>
        public ICommand GoToProblemTrackingHistoryDetailsPageCommand => new AsyncCommand((problem) => NavigationService.NavigateToAsync<ProblemTrackingAndHistoryDetailsViewModel>(problem));
        

        public override async Task InitializeAsync(object navigationData)
        {
            try
            {
                IsBusy = true;
                var cases = await _ordersManager.GetCustomerCasesDetailFromMsisdnAsync(SettingsManager.GetMSISDN(), "ProblemTrackingAndHistoryViewModel");
                // Each case keeps its order. The state is Solved when Status.IsPositive is true
                // and Pending otherwise, while the friendly status text goes into Status.
                Problems = new ObservableCollection<TroubleTicketResponse>(cases.Cases.Select(c => new TroubleTicketResponse
                {
                    Id = c.CaseReference,
                    Name = c.CaseTitle,
                    Description = c.CommentInfo,
                    Status = c.CaseFriendlyStatus,
                    ProblemState = c.Status.IsPositive ? ProblemState.Solved : ProblemState.Pending
                }));
            }
            catch (Exception ex)
            {
                // Any failure, including a null response, shows the exception message, and
                // dismissing it resets navigation. Problems keeps its earlier value.
                ShowCustomMessage("Notification", ex.Message, async () => await NavigationService.InitializeAsync());
            }
            finally
            {
                // Cleared on both paths.
                IsBusy = false;
            }
        }
    }
}
