/*
 * Lets the user pick a date range and loads their emergency top-up loan history for it from the
 * products manager. The constructor starts both dates on today, allows picks back to six months
 * ago and shows only the date picker. ViewCommand formats the dates and calls the history service.
 * It then shows the service message on a -1 code, swaps the picker for a loan list, or moves to
 * the empty-history screen. Visibility reveals the action button once the user interacts.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;
using IxteRia.Mobile.Utils;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Models.MADModels.Responses;

namespace IxteRia.Mobile.ViewModels
{
    public class EmergencyTopUpHistoryViewModel : ViewModelBase
    {
        private readonly IProductsManager _productsManager;
      
        public ObservableCollection<PrepaidModel> LoansInfo
        {
            get => _loansInfo;
            set => SetProperty(ref _loansInfo, value);

        }
        ObservableCollection<PrepaidModel> _loansInfo;

        public EmergencyTopUpHistoryViewModel(IProductsManager productsManager)
        {
            _productsManager = productsManager;
            EndDate = DateTime.Today;
            StartDate = DateTime.Today;
            // AddMonths(-6) keeps the day of the month where it exists and clamps to the last day
            // of a shorter target month.
            MinDate = DateTime.Today.AddMonths(-6);
            DatePickerView = true;
            DetailsView = false;
            EmptyView = false;
            ButtonVisibility = false;
            // Sent from the constructor, so only subscribers registered before this view model is
            // built receive "setFocus".
            MessagingCenter.Instance.Send<EmergencyTopUpHistoryViewModel>(this, "setFocus");
        }

        public DateTime StartDate
        {
            get => _startDate;
            set => SetProperty(ref _startDate, value);
        }

        public double TotalRemaining
        {
            get => _totalRemaining;
            set => SetProperty(ref _totalRemaining, value);
        }

        public double Outstanding
        {
            get => _outstanding;
            set => SetProperty(ref _outstanding, value);
        }

        public double VoiceBalance
        {
            get => _voiceBalance;
            set => SetProperty(ref _voiceBalance, value);
        }

        public bool DatePickerView
        {
            get => _datePickerView;
            set => SetProperty(ref _datePickerView, value);
        }

        public bool DetailsView
        {
            get => _detailsView;
            set => SetProperty(ref _detailsView, value);
        }

        public bool ButtonVisibility
        {
            get => _buttonVisibility;
            set => SetProperty(ref _buttonVisibility, value);
        }

        public bool EmptyView
        {
            get => _emptyView;
            set => SetProperty(ref _emptyView, value);
        }

        public string Loan
        {
            get => _loan;
            set => SetProperty(ref _loan, value);
        }

        public string Repayment
        {
            get => _repayment;
            set => SetProperty(ref _repayment, value);
        }

        public string DataBalance
        {
            get => _dataBalance;
            set => SetProperty(ref _dataBalance, value);
        }

        public string ProductBalance
        {
            get => _productBalance;
            set => SetProperty(ref _productBalance, value);
        }

        public string Result
        {
            get => _result;
            set => SetProperty(ref _result, value);
        }
        double _totalRemaining, _outstanding, _voiceBalance;
        DateTime _startDate;
        bool _datePickerView, _detailsView, _buttonVisibility, _emptyView;
        string _loan, _repayment, _dataBalance, _productBalance, _result;
        private DateTime _endDate;

        public DateTime EndDate
        {
            get => _endDate;
            set => SetProperty(ref _endDate, value);
        }
        public DateTime MinDate
        {
            get => _minDate;
            set => SetProperty(ref _minDate, value);
        }
        DateTime _minDate;
        /// <summary>
        /// A new command is created on each read. It only sets ButtonVisibility to true; nothing in
        /// this view model sets it back to false.
        /// </summary>
        public ICommand Visibility => new AsyncCommand(VisibleButton);
        async Task VisibleButton()
        {
            ButtonVisibility = true;
        }

        /// <summary>
        /// Each read creates a new command that re-initializes navigation.
        /// </summary>
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);

        async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }

        public ICommand ViewCommand => new AsyncCommand(GotoViewData);

        async Task GotoViewData()
        {
            // Busy and Loading are set before the request and cleared on every return path below.
            IsBusy = true;
            CurrentState = Xamarin.Forms.StateSquid.State.Loading;
            // Both dates use yyyy-MM-dd with the invariant culture, so the request text does not
            // follow the device's calendar or digits. StartDate is not compared with EndDate here.
            var endAt = EndDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            var startAt = StartDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            var response = await _productsManager.EmergencyTopUpHistoryAsync(SettingsManager.GetMSISDN(), startAt, endAt, "EmergencyTopUpHistoryViewModel");
            // A null response only clears the busy state: no message is shown and the date picker
            // stays visible.
            if (response != null)
            {
                // A -1 code shows the service's message and re-initializes navigation when it is
                // dismissed. CurrentState is cleared after this block.
                if (response.ResultCode == -1)
                {
                    ShowCustomMessage("Notification",
                       response.ResultMessage,
                       async () =>
                       {
                           await NavigationService.InitializeAsync();
                       }
                       );
                    IsBusy = false;
                }
                else
                {
                    // These switch the screen to details before the content check, so the
                    // empty-history path also leaves DetailsView true on this view model.
                    DatePickerView = false;
                    EmptyView = false;
                    DetailsView = true;

                    // The loan list is filled when a voice balance or an outstanding amount
                    // is above zero or Loans holds entries; otherwise the user goes to the
                    // empty-history screen.
                    if (response.Payload.VoiceBalance > 0 || response.Payload.OutstandingAmount > 0 || response.Payload.Loans?.Any() == true)
                    {
                        Result = response.ResultMessage;
                        var myCollection = new List<PrepaidModel>();

                        foreach (var productitem in response.Payload.Loans)
                        {
                            // Each loan maps NameOfPurchase to Name, TotalRepaymentAmount to
                            // Amount and PaidAmount to TotalAmount.
                            var item = new PrepaidModel
                            {
                                Name = productitem.NameOfPurchase,
                                Amount = productitem.TotalRepaymentAmount,
                                TotalAmount = productitem.PaidAmount
                            };

                            myCollection.Add(item);
                        }
                        // The whole collection is replaced, so the list refreshes through one
                        // property change rather than per item.
                        LoansInfo = new ObservableCollection<PrepaidModel>(myCollection);
                        IsBusy = false;
                        CurrentState = Xamarin.Forms.StateSquid.State.None;
                    }
                    else
                    {
                        IsBusy = false;
                        CurrentState = Xamarin.Forms.StateSquid.State.None;
                        // Busy and Loading are cleared before navigating, so the spinner does not
                        // stay on while the empty screen loads.
                        await NavigationService.NavigateToAsync<EmptyHistoryViewModel>();
                    }
                }
                // Repeats the reset for every non-null path, including the -1 branch, which
                // cleared only IsBusy.
                IsBusy = false;
                CurrentState = Xamarin.Forms.StateSquid.State.None;
            }
            else
            {

                IsBusy = false;
                CurrentState = Xamarin.Forms.StateSquid.State.None;

            }
        }

    }
}
