/*
 * Backs the emergency top-up success screen, which receives a PaymentModel through navigation and
 * offers the same two payment methods as the OTP screen. The user picks a method with
 * ChangeSelectedPaymentMethodCommand. PaymentCommand then either opens the card payment page in
 * DataWebViewModel, using the MSISDN and payment reference, or buys the bundle through the
 * products manager and reports the result. InitializeAsync has to run before PaymentCommand,
 * because the command reads PaymentModel.Reference.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.Views;
using Xamarin.Forms;
using IxteRia.Mobile.Models.MADModels.Responses;
using Xamarin.Forms.StateSquid;
using System.Collections.ObjectModel;

namespace IxteRia.Mobile.ViewModels
{
    public class EmergencyTopUpSuccessViewModel : ViewModelBase
    {
        private readonly IProductsManager _productsManager;
        /// <summary>
        /// Payment is filled only by PaymentMethod, from the current PaymentModel's Bundle.
        /// </summary>
        private string _payment;
        public string Payment
        {
            get => _payment;
            set { _payment = value; OnPropertyChanged("Payment"); }
        }

        private ObservableCollection<PrepaidModel> _paymentMethods;
        public ObservableCollection<PrepaidModel> PaymentMethods
        {
            get => _paymentMethods;
            set => SetProperty(ref _paymentMethods, value);
        }
        private PaymentModel paymentModel;
        public PaymentModel PaymentModel
        {
            get { return paymentModel; }
            set
            {
                paymentModel = value;
                OnPropertyChanged("PaymentModel");
            }

        }
        /// <summary>
        /// Receives the products manager used by the airtime purchase in PaymentCommand.
        /// </summary>
        public EmergencyTopUpSuccessViewModel(IProductsManager productsManager)
        {
            _productsManager = productsManager;
        }


        /// <summary>
        /// Each read creates a new command that re-initializes navigation.
        /// </summary>
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);

        async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }

        public override async Task InitializeAsync(object navigationData)
        {
          
            // Both options are rebuilt on each initialization, with Airtime flagged as selected.
            // PaymentMethodChoosen stays null until the user picks an option, so PaymentCommand
            // takes the non-card branch by default.
            PaymentMethods = new ObservableCollection<PrepaidModel>
                {
                    new PrepaidModel()
                    {
                        Name = "Airtime",
                        IsSelected = true,
                        ShowLine = true
                    },
                    new PrepaidModel()
                    {
                        Name = "Credit/Debit Card",
                        IsSelected = false,
                        ShowLine = false
                    }
                };

            // Only PaymentModel navigation data replaces the stored model; from the OTP screen it
            // carries just BundleTitle.
            if (navigationData is PaymentModel model)
            {
                PaymentModel = model;
            }

        }
        /// <summary>
        /// Reads PaymentModel.Bundle, so PaymentModel must already be set.
        /// </summary>
        void PaymentMethod()
        {
            Payment = PaymentModel.Bundle;
        }
        public PrepaidModel SelectedBundleType
        {
            get => _selectedBundleType;
            set => SetProperty(ref _selectedBundleType, value);
        }
        PrepaidModel _selectedBundleType, _selectedBundle;

        public PrepaidModel SelectedBundle
        {
            get => _selectedBundle;
            set => SetProperty(ref _selectedBundle, value);
        }
        public string PaymentMethodChoosen
        {
            get => _paymentMethod;
            set => SetProperty(ref _paymentMethod, value);
        }

        string _paymentMethod;

        /// <summary>
        /// Stores the tapped option and copies its Name into PaymentMethodChoosen. The IsSelected
        /// flags in PaymentMethods stay unchanged.
        /// </summary>
        public ICommand ChangeSelectedPaymentMethodCommand => new Command<PrepaidModel>((selectedBundle =>
        {
            SelectedBundle = selectedBundle;
            PaymentMethodChoosen = SelectedBundle.Name;
        }));

        /// <summary>
        /// The loading state is set before the payment branch; on the card path it is cleared
        /// before the web page opens.
        /// </summary>
        public ICommand PaymentCommand => new Command(async () =>
        {

            CurrentState = Xamarin.Forms.StateSquid.State.Loading;
            IsBusy = true;
            if (PaymentMethodChoosen == "Credit/Debit Card")
            {
                CurrentState = Xamarin.Forms.StateSquid.State.None;
                IsBusy = false;
                // With MSISDN 123 and reference X9, the query becomes msisdn=123&spCode=X9,
                // appended to the card page address.
                var msisdnQuery = "msisdn=" + SettingsManager.GetMSISDN() + "&";
                var spCodeQuery = "spCode=" + PaymentModel.Reference;


                var cardPageUrl = "https://apps.carrier.example/fascis/public/bp/prepaidApp?" + msisdnQuery + spCodeQuery;
                await NavigationService.NavigateToAsync<DataWebViewModel>(cardPageUrl);
            }
            else
            {
                try
                {
                    // The literal "PaymentViewModel" is passed as the caller name to the products
                    // manager.
                    PurchaseBundleResponse response = await _productsManager.PurchaseBundleAsync(SettingsManager.GetMSISDN(),
                   PaymentModel.Reference, "PaymentViewModel");
                    // A non-null response with result code 0 shows the customer message and returns
                    // home; any other response clears the busy state and goes back.
                    if ((response != null) && (response.ResultCode == 0))
                    {
                        CurrentState = Xamarin.Forms.StateSquid.State.None;
                        IsBusy = false;
                        ShowCustomMessage(
                            "Notification",
                            response.FriendlyCustomerMessage,
                            async () =>
                            {
                                await NavigationService.InitializeAsync();
                            }
                            );
                    }
                    else
                    {
                        CurrentState = Xamarin.Forms.StateSquid.State.None;
                        IsBusy = false;
                        // A null response falls back to a fixed failure text; otherwise the
                        // service's FriendlyCustomerMessage is shown.
                        ShowCustomMessage(
                            "Notification",
                            response?.FriendlyCustomerMessage ?? "Your purchace was UnSuccessful",
                            async () =>
                            {
                                await NavigationService.NavigateBackAsync();
                            }
                            );
                    }
                }
                catch (Exception ex)
                {
                    CurrentState = Xamarin.Forms.StateSquid.State.None;
                    IsBusy = false;
                    // The exception text is shown, and dismissing it goes back one page.
                    ShowCustomMessage(
                        "Notification",
                        ex.Message,
                        async () =>
                        {
                            await NavigationService.NavigateBackAsync();
                        }
                        );
                }
            }


        });
    }
}
