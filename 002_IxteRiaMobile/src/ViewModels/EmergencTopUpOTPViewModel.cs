/*
 * Drives the emergency top-up OTP screen. The user fills four input fields; BuyCommand joins them
 * and posts them, with the payment reference as session id, to a validation service. When the
 * service reports success, the products manager is asked for an advance before the success screen
 * opens. InitializeAsync has to run first, because it stores the PaymentModel that both BuyCommand
 * and PaymentCommand read, and it fills the two payment method choices. PaymentCommand either
 * opens the card payment page in DataWebViewModel or buys the bundle through the products manager,
 * depending on the option picked with ChangeSelectedPaymentMethodCommand.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using IxteRia.Mobile.Views;
using Xamarin.Forms;
using Xamarin.Forms.StateSquid;
using System.Web;
using IxteRia.Mobile.Models.MADModels.Responses;
using Microsoft.AppCenter.Analytics;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IxteRia.Mobile.ViewModels
{
    public class EmergencTopUpOTPViewModel : ViewModelBase
    {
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
        /// Session is not filled from any response in this view model; only the constructor touches
        /// it.
        /// </summary>
        private EmergencyInitiate _session;
        public EmergencyInitiate Session
        {
            get { return _session; }
            set
            {
                _session = value;
                OnPropertyChanged("Session");
            }

        }
        /// <summary>
        /// Assigns Session its own backing field, so this only raises a change notification for the
        /// current value. _productsManager is set only by the other constructor.
        /// </summary>
        public EmergencTopUpOTPViewModel()
        {
            Session = _session;
        }
        /// <summary>
        /// Passes the given model as navigation data to the success screen.
        /// </summary>
        async Task GotoTransferData(PaymentModel paymentModel)
        {
            await NavigationService.NavigateToAsync<EmergencyTopUpSuccessViewModel>(paymentModel);
        }
        /// <summary>
        /// The paymentModel argument is only forwarded to the success screen. The session reference
        /// and TypeOption come from the PaymentModel property set in InitializeAsync.
        /// </summary>
        async Task BuyTelbemexAsync(PaymentModel paymentModel)
        {
            // String concatenation treats a null field as empty, so inputs "1", null, "3", "4"
            // give "134" and fail the length check. Fields "12", "", "3", "4" give "1234" and
            // pass, because only the total length is checked.
            var otp = FirstInput + SecondInput + ThirdInput + FourthInput;
           

            if (otp.Length == 4)
            {

                try
                {
                   
                    // Loading is set before the request and cleared in finally, so every outcome
                    // inside the try, thrown exceptions included, returns the screen to idle.
                    CurrentState = Xamarin.Forms.StateSquid.State.Loading;
                    IsBusy = true;
                  
               
                        EmergencyInitiate emergencyOTP = new EmergencyInitiate
                        {
                            sessionId = PaymentModel.Reference,
                            otp = otp
                        };


                        // The object is serialized, parsed into a JObject and written out again,
                        // so the posted body carries the same fields as the serialized
                        // EmergencyInitiate.
                        string jsonification = JsonConvert.SerializeObject(emergencyOTP);
                        var client = new HttpClient();
                        JObject jsonObject = JObject.Parse(jsonification);
                        // A new HttpClient is made for each attempt. EnsureSuccessStatusCode turns
                        // a non-success status into an exception, which the catch below reports as
                        // a timeout and answers by re-initializing navigation.
                        var response = await client.PostAsync("https://validation.carrier.example/workflow/otp/validate",
                            new StringContent(jsonObject.ToString(), Encoding.UTF8, "application/json"));
                        response.EnsureSuccessStatusCode();
                        var responseText = await response.Content.ReadAsStringAsync();
                        // If the reply body is the JSON literal null, responseContent is null and
                        // the next check throws into the catch.
                        var responseContent = JsonConvert.DeserializeObject<EmergencyOTP>(responseText);




                        if (responseContent.success == true)
                        {
                            // int.Parse throws on a null or non-numeric TypeOption; that exception
                            // also ends in the timeout message.
                            int indicator= int.Parse(PaymentModel.TypeOption);

                            // referenceThree and referenceFour from the validation reply become
                            // the advance amount and refresh id for getAdvanceAsync, and the
                            // notification message is passed as null.
                            string AdvanceDataAmount = responseContent.referenceThree;

                            string RefreshID = responseContent.referenceFour;

                            string NotificationMessage = null;
                            PurchaseAdvanceResponse response2 = await _productsManager.getAdvanceAsync(SettingsManager.GetMSISDN(), indicator, AdvanceDataAmount, RefreshID, NotificationMessage, "EmergencyTopUpViewModel");
                            // Only a non-null response with a zero result code counts as success.
                            if ((response2 != null) && (response2.ResultCode == 0))
                            {

                                // The model passed on here is the one built by BuyCommand, which
                                // carries only BundleTitle.
                                await NavigationService.NavigateToAsync<EmergencyTopUpSuccessViewModel>(paymentModel);

                            }
                            else
                            {
                                // A rejected advance re-initializes navigation once the message is
                                // dismissed.
                                ShowCustomMessage(
                                      "Notification",
                                      "Your purchace was UnSuccessful",
                                      async () =>
                                      {
                                          await NavigationService.InitializeAsync();
                                      }
                                      );
                            }

                        }
                        else if (responseContent.success == false)
                        {
                            // A rejected OTP keeps the user on this screen (the callback is
                            // empty), so the fields can be corrected and submitted again.
                            ShowCustomMessage(
                                "Notification",
                                "please enter a valid OTP",
                                async () =>
                                {

                                }


                                );
                        }
                    

                }
                catch (Exception ex)
                {
                     // Every exception in the try, whether network, HTTP status, parsing or the
                     // advance call, shows the same timeout text.
                     ShowCustomMessage(
                           "Notification",
                           "Connection timed out please try again",
                           async () =>
                           {
                               await NavigationService.InitializeAsync();
                           }
                           );
                }
                finally
                {
                    CurrentState = Xamarin.Forms.StateSquid.State.None;
                    IsBusy = false;
                }

            }
            else
            {
                // Reached when the joined fields do not total four characters. No request is sent
                // and the user stays on the screen.
                ShowCustomMessage(
              "Notification",
              "Incorrect OTP Pin length",
              async () =>
              {

              }


              );
            }
           
         


        }

        /// <summary>
        /// Builds a fresh PaymentModel holding only BundleTitle from the current one. The success
        /// screen therefore gets the title but not Reference or the other fields.
        /// </summary>
        public ICommand BuyCommand => new Command((async () =>
        {
            var paymentModel = new PaymentModel();
            paymentModel.BundleTitle = PaymentModel.BundleTitle;
            await BuyTelbemexAsync(paymentModel);
        }));

        public override async Task InitializeAsync(object navigationData)
        {
         

            // Both options are rebuilt on each initialization, with Airtime flagged as selected.
            // PaymentMethodChoosen is not set here, so it stays null until the user picks an
            // option, and PaymentCommand then takes the non-card branch.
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

            // Only PaymentModel navigation data replaces the stored model; anything else keeps the
            // previous one.
            if (navigationData is PaymentModel model)
            {
                PaymentModel = model;
            }
        }

        private readonly IProductsManager _productsManager;

        /// <summary>
        /// Loading is shown before the branch. The card branch clears it before navigating, because
        /// the purchase happens on the web page and not here.
        /// </summary>
        public ICommand PaymentCommand => new Command(async () =>
        {
            CurrentState = Xamarin.Forms.StateSquid.State.Loading;
            IsBusy = true;
            if (PaymentMethodChoosen == "Credit/Debit Card")
            {
                CurrentState = Xamarin.Forms.StateSquid.State.None;
                IsBusy = false;
                // With MSISDN 123 and reference X9, the query becomes msisdn=123&spCode=X9. The
                // values are appended as they are.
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
                    PurchaseBundleResponse response = await _productsManager.PurchaseBundleAsync(SettingsManager.GetMSISDN(), PaymentModel.Reference, "PaymentViewModel");
                    // A null response or a non-zero code shows a failure message.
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
                        // A null response falls back to a fixed failure text. Otherwise the
                        // service's own FriendlyCustomerMessage is shown.
                        ShowCustomMessage(
                            "Notification",
                            response?.FriendlyCustomerMessage ?? "Your purchace was UnSuccessful",
                            async () =>
                            {
                                await NavigationService.InitializeAsync();
                            }
                            );
                    }
                }
                catch (Exception ex)
                {
                    CurrentState = Xamarin.Forms.StateSquid.State.None;
                    IsBusy = false;
                    // The exception text is shown to the user, and dismissing it goes back one
                    // page instead of re-initializing navigation.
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
            // Runs after either branch finishes, so card and airtime payments are both tracked
            // under one event name.
            Analytics.TrackEvent("Payment Command");
        });

        public string PaymentMethodChoosen
        {
            get => _paymentMethod;
            set => SetProperty(ref _paymentMethod, value);
        }

        /// <summary>
        /// Stores the tapped option and copies its Name into PaymentMethodChoosen, which
        /// PaymentCommand compares with the literal "Credit/Debit Card". The IsSelected flags in
        /// PaymentMethods are left unchanged.
        /// </summary>
        public ICommand ChangeSelectedPaymentMethodCommand => new Command<PrepaidModel>((selectedBundle =>
        {
            SelectedBundle = selectedBundle;
            PaymentMethodChoosen = SelectedBundle.Name;
        }));


        /// <summary>
        /// Copies the current PaymentModel's Bundle into Payment; PaymentModel must already be set.
        /// </summary>
        private void PaymentMethod()
        {
            Payment = PaymentModel.Bundle;
        }

        /// <summary>
        /// Receives the products manager used by both the advance request and the bundle purchase.
        /// </summary>
        public EmergencTopUpOTPViewModel(IProductsManager productsManager)
        {
            _productsManager = productsManager;
        }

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
        public PrepaidModel SelectedBundleType
        {
            get => _selectedBundleType;
            set => SetProperty(ref _selectedBundleType, value);
        }
        public PrepaidModel SelectedBundle
        {
            get => _selectedBundle;
            set => SetProperty(ref _selectedBundle, value);
        }

        /// <summary>
        /// Backing fields for the four OTP fields and the chosen payment method name.
        /// </summary>
        string _firstInput, _secondInput, _thirdInput, _fourthInput, _paymentMethod;
        PrepaidModel _selectedBundleType, _selectedBundle;



        /// <summary>
        /// Each OTP field raises its own change notification; the fields are read only when
        /// BuyCommand joins them.
        /// </summary>
        public string FirstInput
        {
            get { return _firstInput; }
            set { _firstInput = value; OnPropertyChanged("FirstInput"); }
        }
        public string SecondInput
        {
            get { return _secondInput; }
            set { _secondInput = value; OnPropertyChanged("SecondInput"); }
        }
        public string ThirdInput
        {
            get { return _thirdInput; }
            set { _thirdInput = value; OnPropertyChanged("ThirdInput"); }
        }
        public string FourthInput
        {
            get { return _fourthInput; }
            set { _fourthInput = value; OnPropertyChanged("FourthInput"); }
        }


        /// <summary>
        /// Each read creates a new command that re-initializes navigation.
        /// </summary>
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);

        async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }

    }
}
