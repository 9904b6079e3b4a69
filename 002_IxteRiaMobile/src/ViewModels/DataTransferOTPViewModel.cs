/*
 * Collects a one-time PIN typed into six boxes and uses it to complete a data transfer for the
 * stored MSISDN. NextCommand runs AirtimeTransferAsync, which joins the boxes, checks the length
 * and calls CompleteTransferDataAsync. A successful response navigates to
 * DataTransferSuccessViewModel. Every other outcome shows a message whose callback resets
 * navigation through NavigationService.InitializeAsync. There is no finally block, so the busy
 * flag and loading state change only where the branches set them.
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
    public class DataTransferOTPViewModel: BasePrepaidViewModel
    {
		private readonly IProductsManager _productManager;

		public DataTransferOTPViewModel(IProductsManager productManager)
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

			// An unset box joins as empty text: "9","8","7" with the other boxes null give "987",
			// length 3, so the length message appears and the manager is never called.
			var otpPin = FirstInput + SecondInput + ThirdInput + FourthInput + FifthInput + SixthInput;

			if(otpPin.Length == 6)
			{
				try
				{
					
					IsBusy = true;
					CurrentState = StateSquid.State.Loading;
					var isTransferred = await _productManager.CompleteTransferDataAsync(otpPin, SettingsManager.GetMSISDN(), "AirtimeTransferOTPViewModel");
					// A null response or a false TransferAirtime shows "Transfer Failed"; otherwise
					// it goes to the success screen.
					if (isTransferred != null)
					{
						if (isTransferred.Payload.TransferAirtime)
						{
							IsBusy = true;
							CurrentState = StateSquid.State.None;
							await NavigationService.NavigateToAsync<DataTransferSuccessViewModel>();
						}
						else
						{
							IsBusy = true;
							CurrentState = StateSquid.State.None;
							ShowCustomMessage("Notification", "Transfer Failed", async () =>
							{
								await NavigationService.InitializeAsync();
							});
						}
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
					// Any exception from the call, or from reading Payload, is reported as an
					// incorrect OTP, whatever its cause.
					ShowCustomMessage("Notification", "The OTP entered is incorrect", async () =>
					{
						await NavigationService.InitializeAsync();
					});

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

		/// <summary>
		/// Each read of this property creates a new Command that only awaits AirtimeTransferAsync.
		/// </summary>
		public ICommand NextCommand => new Command(async () =>
		{
			await AirtimeTransferAsync();
		});

		/// <summary>
		/// Back leaves the OTP screen by resetting navigation through
		/// NavigationService.InitializeAsync.
		/// </summary>
		public ICommand BackCommand => new AsyncCommand(GotoTransferData);

		async Task GotoTransferData()
		{
			await NavigationService.InitializeAsync();
		}

	}
}
