/*
 * Handles a bundle payment for a PaymentModel received through navigation. It either opens a card
 * payment web page or buys the bundle directly through the products manager. InitializeAsync fills
 * two payment options and stores the incoming model. ChangeSelectedPaymentMethodCommand copies the
 * tapped option's name into PaymentMethodChoosen, and PaymentCommand compares that name with the
 * card label to choose its path. On the direct path, a zero result code leads to a success screen
 * that gets a copy of the model; any other outcome shows a message, and closing it goes back one
 * page. Both paths read PaymentModel, so InitializeAsync must have received one before the command
 * runs.
 */
using StateSquid = Xamarin.Forms.StateSquid;
using Microsoft.AppCenter.Analytics;
using System;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Managers.Settings;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Models.MADModels.Responses;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.Views;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels
{
    public class PaymentViewModel : ViewModelBase
    {
        /// <summary>
        /// Used only for the direct bundle purchase in PaymentCommand.
        /// </summary>
        private readonly IProductsManager _productsManager;
        private string _payment;
        private ObservableCollection<PrepaidModel> _paymentMethods;
        /// <summary>
        /// Holds the model passed in by InitializeAsync. PaymentCommand reads its Reference on both
        /// paths and its bundle fields when it builds the success copy.
        /// </summary>
        private PaymentModel paymentModel;
        private PrepaidModel _selectedBundleType;
        private PrepaidModel _selectedBundle;
        private string _paymentMethod;

        public PaymentViewModel(IProductsManager productsManager)
        {
            _productsManager = productsManager;
        }

        public string Payment
        {
            get { return _payment; }
            set
            {
                _payment = value;
                OnPropertyChanged("Payment");
            }
        }
        public ObservableCollection<PrepaidModel> PaymentMethods
        {
            get { return _paymentMethods; }
            set
            {
                SetProperty(ref _paymentMethods, value);
            }
        }
        public PaymentModel PaymentModel
        {
            get
            {
                return paymentModel;
            }
            set
            {
                paymentModel = value;
                OnPropertyChanged("PaymentModel");
            }
        }

        private void PaymentMethod()
        {
            Payment = PaymentModel.Bundle;
        }

        public PrepaidModel SelectedBundleType
        {
            get { return _selectedBundleType; }
            set
            {
                SetProperty(ref _selectedBundleType, value);
            }
        }
        public PrepaidModel SelectedBundle
        {
            get { return _selectedBundle; }
            set
            {
                SetProperty(ref _selectedBundle, value);
            }
        }
        public string PaymentMethodChoosen
        {
            get { return _paymentMethod; }
            set
            {
                SetProperty(ref _paymentMethod, value);
            }
        }

        /// <summary>
        /// Reads Name from the parameter, so it expects a non-null item. The name stored here is
        /// what PaymentCommand compares when it picks its path.
        /// </summary>
        public ICommand ChangeSelectedPaymentMethodCommand => new Xamarin.Forms.Command<PrepaidModel>((PrepaidModel selectedBundle) =>
        {
            SelectedBundle = selectedBundle;
            PaymentMethodChoosen = SelectedBundle.Name;
        });

        public ICommand PaymentCommand => new Command(async () =>
        {
            CurrentState = StateSquid.State.Loading;
            IsBusy = true;

            // Exact, case-sensitive match against the second option's Name from InitializeAsync.
            // PaymentMethodChoosen stays null until an option is tapped, so the purchase path runs
            // even though Airtime is shown as selected.
            if (PaymentMethodChoosen == "Credit/Debit Card")
            {
                // The card path clears the busy and loading state before the web page opens.
                CurrentState = StateSquid.State.None;
                IsBusy = false;
                // With a number of 123 and a reference of AB1, the query part becomes
                // msisdn=123&spCode=AB1.
                string msisdn = "msisdn=" + SettingsManager.GetMSISDN() + "&";
                string spCode = "spCode=" + PaymentModel.Reference;
                var url = $"https://apps.operator.example/fascis/public/bp/prepaidApp?{msisdn}{spCode}";
                await NavigationService.NavigateToAsync<DataWebViewModel>(url);
            }
            else
            {
                try
                {
                    // Passes this class's name as the third argument. A throw from this call, or
                    // from reading Reference on a null PaymentModel, lands in the catch below.
                    PurchaseBundleResponse response = await _productsManager.PurchaseBundleAsync(SettingsManager.GetMSISDN(), PaymentModel.Reference, nameof(PaymentViewModel));

                    if (response != null)
                    {
                        if (response.ResultCode == 0)
                        {
                            CurrentState = StateSquid.State.None;
                            IsBusy = false;

                            // A new local that shadows the field. The success screen gets the
                            // bundle type, bundle and amount from the incoming model and the
                            // number fresh from settings; Reference is not copied.
                            PaymentModel paymentModel = new PaymentModel();

                            paymentModel.BundleType = PaymentModel.BundleType;
                            paymentModel.Bundle = PaymentModel.Bundle;
                            paymentModel.MobileNumber = SettingsManager.GetMSISDN();
                            paymentModel.Amount = PaymentModel.Amount;

                            await GotoSuccess(paymentModel);
                        }
                        else
                        {
                            CurrentState = StateSquid.State.None;
                            IsBusy = false;
                            if (response.ResultMessageCode.ToLower().Contains("api-pb-010"))
                            {


                            }
                            else
                            {
                                var responseText = response.ResultCode;
                            }
                            // Whatever the result code, the response's customer message is shown,
                            // and closing it navigates back one page.
                            ShowCustomMessage("Notification", response.FriendlyCustomerMessage, async () =>
                            {
                                await NavigationService.NavigateBackAsync();
                            });
                        }
                    }
                    else
                    {
                        CurrentState = StateSquid.State.None;
                        IsBusy = false;
                        // A null response gets a fixed message and the same back navigation.
                        ShowCustomMessage("Notification", "The payment could not be completed. Please try again.", async () =>
                        {
                            await NavigationService.NavigateBackAsync();
                        });
                    }

                }
                catch (Exception ex)
                {
                    CurrentState = StateSquid.State.None;
                    IsBusy = false;
                    // Shows the exception's own message to the user.
                    ShowCustomMessage("Notification", ex.Message, async () =>
                    {
                        await NavigationService.NavigateBackAsync();
                    });
                }

            }

            // Tracked after every path that returns normally, failures included, because the catch
            // does not rethrow.
            Analytics.TrackEvent("Payment Command");

        });

        /// <summary>
        /// Back resets navigation to the app's start instead of popping one page.
        /// </summary>
        public ICommand BackCommand => new Utils.AsyncCommand(GotoTransferData);
        private async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }

        private async Task GotoSuccess(PaymentModel paymentModel)
        {
            await NavigationService.NavigateToAsync<BundlesSuccessViewModel>(paymentModel);
        }

        public override async Task InitializeAsync(object navigationData)
        {
            // Rebuilt on each navigation to this screen, so the choices start over with Airtime
            // marked as selected.
            PaymentMethods = new ObservableCollection<PrepaidModel>
            {
                new PrepaidModel { Name = "Airtime", IsSelected = true, ShowLine = true},
                new PrepaidModel { Name = "Credit/Debit Card",IsSelected = false, ShowLine = false }
            };

            // Any other navigation data leaves PaymentModel as it was.
            if (navigationData is PaymentModel paymentModel)
            {
                PaymentModel = paymentModel;
            }
        }
    }
}
