/*
 * Collects a one-time PIN typed into six boxes and uses it to complete an airtime transfer for the
 * stored MSISDN. NextCommand runs AirtimeTransferAsync, which joins the boxes, checks the length
 * and calls the products manager. On success it navigates to the airtime success screen; otherwise
 * it shows a message whose callback resets navigation through NavigationService.InitializeAsync.
 * The busy flag and loading state are set for the call and cleared in finally.
 */
using StateSquid = Xamarin.Forms.StateSquid;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.MADManagers;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels
{
    public class AirtimeTransferOTPViewModel: ViewModelBase
    {
		private readonly IProductsManager _productManager;

		public AirtimeTransferOTPViewModel(IProductsManager productManager)
		{
			_productManager = productManager;
		}

		/// <summary>
		/// Each box is bound on its own, and AirtimeTransferAsync joins the six values in order.
		/// </summary>
		string _firstInput;
		public string FirstInput { get => _firstInput;
			set { _firstInput = value;
				OnPropertyChanged(nameof(FirstInput));
			}
		}

		string _secondInput;
		public string SecondInput
		{
			get => _secondInput;
			set
			{
				_secondInput = value;
				OnPropertyChanged(nameof(SecondInput));
			}
		}

		string _thirdInput;
		public string ThirdInput
		{
			get => _thirdInput;
			set
			{
				_thirdInput = value;
				OnPropertyChanged(nameof(ThirdInput));
			}
		}

		string _fourthInput;
		public string FourthInput
		{
			get => _fourthInput;
			set
			{
				_fourthInput = value;
				OnPropertyChanged(nameof(FourthInput));
			}
		}

		string _fifthInput;
		public string FifthInput
		{
			get => _fifthInput;
			set
			{
				_fifthInput = value;
				OnPropertyChanged(nameof(FifthInput));
			}
		}

		string _sixthInput;
		public string SixthInput
		{
			get => _sixthInput;
			set
			{
				_sixthInput = value;
				OnPropertyChanged(nameof(SixthInput));
			}
		}

		async Task AirtimeTransferAsync()
        { 
	    		
				// An unset box joins as empty text, so "1","2","3","4","5" with a null sixth box
				// give "12345", which has length 5 and brings up the length message. The check
				// counts total characters, not characters per box.
				string otpPin = FirstInput + SecondInput + ThirdInput + FourthInput + FifthInput + SixthInput;

				if(otpPin.Length == 6)
				{
					try
					{
						CurrentState = StateSquid.State.Loading;
						IsBusy = true;
					Console.WriteLine(" OTP PIN ENTERED");
					Console.WriteLine(" MSISDN   " + SettingsManager.GetMSISDN());
					var isTransferred = await _productManager.CompleteTransferAirtimeAsync(otpPin, SettingsManager.GetMSISDN(), "AirtimeTransferOTPViewModel");
							// A false TransferAirtime is shown to the user as a failure.
							if (isTransferred.Payload.TransferAirtime)
							{
								IsBusy = false;
								CurrentState = StateSquid.State.None;
								await NavigationService.NavigateToAsync<AirtimeTransferSuccessViewMode>();
							}
							else
							{
								ShowCustomMessage("Notification", "Transfer Failed", async () =>
								{
									await NavigationService.InitializeAsync();
								});
							}
					}
					catch (Exception)
					{
						// Any exception thrown in the try, whether from the manager call or from
						// reading its Payload, is reported as an incorrect OTP.
						ShowCustomMessage("Notification", "The OTP entered is incorrect", async () =>
						{
							await NavigationService.InitializeAsync();
						});
					}
					finally
					{
						// This also runs after the navigation or the message, so the loading state
						// and busy flag are cleared once the call ends.
						CurrentState = StateSquid.State.None;
						IsBusy = false;
					}
				}
				else
				{
					ShowCustomMessage("Notification", "Incorrect OTP Pin length", async () =>
					{
						await NavigationService.InitializeAsync();
					});
				}
		}


		public ICommand NextCommand => new Command(async () =>
        {
			var PaymentModel = new PaymentModel {

				BundleTitle = "Airtime Transferred",
				Name = "airtime"
			};

			await AirtimeTransferAsync();
        });


		public ICommand BackCommand => new AsyncCommand(GotoTransferData);

		async Task GotoTransferData()
		{
			await NavigationService.InitializeAsync();
		}

	}
}
