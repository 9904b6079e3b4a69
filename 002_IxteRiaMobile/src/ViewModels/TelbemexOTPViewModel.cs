/*
 * Collects a four-box one-time PIN and posts it as JSON, together with the Reference of the
 * PaymentModel received as navigation data, to a provisioning endpoint. InitializeAsync has to
 * supply the PaymentModel before BuyCommand runs; without it the request body cannot be built and
 * the catch shows its alert. A true success flag in the reply opens SuccessViewModel, and a false
 * flag shows a retry message.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;
using Xamarin.Forms.StateSquid;

namespace IxteRia.Mobile.ViewModels
{
    public class TelbemexOTPViewModel : ViewModelBase
    {
        PaymentModel paymentModel;
        TelbemexProvission _session;
        string _firstInput;
        string _secondInput;
        string _thirdInput;
        string _fourthInput;

        public PaymentModel PaymentModel
        {
            get => paymentModel;

            set
            {
                paymentModel = value;
                OnPropertyChanged("PaymentModel");
            }
        }
        public TelbemexProvission Session
        {
            get => _session;

            set
            {
                _session = value;
                OnPropertyChanged("Session");
            }
        }
        public string FirstInput
        {
            get => _firstInput;

            set
            {
                _firstInput = value;
                OnPropertyChanged("FirstInput");
            }
        }
        public string SecondInput
        {
            get => _secondInput;

            set
            {
                _secondInput = value;
                OnPropertyChanged("SecondInput");
            }
        }
        public string ThirdInput
        {
            get => _thirdInput;

            set
            {
                _thirdInput = value;
                OnPropertyChanged("ThirdInput");
            }
        }
        public string FourthInput
        {
            get => _fourthInput;

            set
            {
                _fourthInput = value;
                OnPropertyChanged("FourthInput");
            }
        }

        /// <summary>
        /// These self-assignments only raise change notifications. Both values start null,
        /// PaymentModel is filled by InitializeAsync, and Session is never assigned a value in this
        /// class.
        /// </summary>
        public TelbemexOTPViewModel()
        {
            PaymentModel = paymentModel;
            Session = _session;
        }

        private async Task BuyTelbemexAsync()
        {
            // String concatenation treats null boxes as empty. For example "1", null, "3", "4"
            // gives "134", which has length 3 and is rejected below.
            string OTP = FirstInput + SecondInput + ThirdInput + FourthInput;

            // Only the combined length is checked. The code does not check that each box holds one
            // character or a digit.
            if (OTP.Length == 4)
            {
                try
                {
                    // Loading state and busy flag are set inside the try, so the finally block
                    // clears them whether the post succeeds, is refused or throws.
                    CurrentState = State.Loading;
                    IsBusy = true;

                    // serialize model
                    var postdata = JsonConvert.SerializeObject(new TelbemexProvission()
                    {
                        sessionId = PaymentModel.Reference,
                        otp = OTP
                    });

                    var client = new HttpClient();
                    // The serialized model is parsed into a JObject and written out again by
                    // ToString, which indents it but keeps the same fields.
                    var jsonSignupObject = JObject.Parse(postdata);

                    var response = await client.PostAsync("https://provisioning.example/workflow/telbemex/otp",
                            new StringContent(jsonSignupObject.ToString(), Encoding.UTF8, "application/json"));

                    // A non-success HTTP status throws HttpRequestException, which ends in the
                    // same alert as a network failure.
                    response.EnsureSuccessStatusCode();

                    //Deserialize the result.
                    var messages = JsonConvert.DeserializeObject<TelbemexProvission>(await response.Content.ReadAsStringAsync());

                    // If the body deserializes to null, reading success throws and also ends in
                    // the catch.
                    if (messages.success)
                    {
                        await NavigationService.NavigateToAsync<SuccessViewModel>();
                    }
                    else
                    {
                        // The callback is empty, so dismissing the message leaves the boxes as
                        // they are for another attempt.
                        ShowCustomMessage("Notification", "Please enter correct OTP", async () =>
                        {
                        });
                    }
                }
                catch (Exception x)
                {
                    // Every exception shows this one alert, including a missing PaymentModel, a
                    // failed request or a bad reply, and the exception object itself is not used.
                    await DialogService.ShowAlertAsync("Please Recharge", "Notification", "OK");
                }
                finally
                {
                    CurrentState = State.None;
                    IsBusy = false;
                }
            }
            else
            {
                // Length failures never enter the try, so on this path the loading state and busy
                // flag are neither set nor reset.
                ShowCustomMessage("Notification", "Incorrect OTP Pin length", async () =>
                {
                });
            }
        }

        /// <summary>
        /// Each read of BuyCommand creates a new Command that awaits one submission attempt.
        /// </summary>
        public ICommand BuyCommand => new Command(async () =>
        {
            await BuyTelbemexAsync();
        });

        public override async Task InitializeAsync(object navigationData)
        {
            // Any other type leaves the current PaymentModel unchanged, and the base
            // initialization is not called.
            var navigatedData = navigationData as PaymentModel;

            if (navigatedData != null)
            {
                PaymentModel = navigatedData;
            }
        }

        /// <summary>
        /// Back calls NavigationService.InitializeAsync, the same step as in
        /// TelbemexEmptyViewModel.
        /// </summary>
        public ICommand BackCommand => new AsyncCommand(GotoTransferData);

        private async Task GotoTransferData()
        {
            await NavigationService.InitializeAsync();
        }
    }
}
