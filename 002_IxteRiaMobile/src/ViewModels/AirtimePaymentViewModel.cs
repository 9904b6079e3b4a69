/*
 * Shows an airtime purchase for the PaymentModel passed in at navigation. On Buy, it opens a web
 * view on a prepaid URL built from that model's mobile number and amount. InitializeAsync must
 * receive a PaymentModel before BuyCommand runs, because the command reads PaymentModel without a
 * null check.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using IxteRia.Mobile.Models;
using IxteRia.Mobile.Utils;
using IxteRia.Mobile.ViewModels.Base;
using Xamarin.Forms;

namespace IxteRia.Mobile.ViewModels
{
	public partial class AirtimePaymentViewModel : ViewModelBase
	{
		PaymentModel paymentModel;
		public PaymentModel PaymentModel { get => paymentModel;
			set
			{
				paymentModel = value;
				OnPropertyChanged(nameof(PaymentModel));
			}
		}

		Color _color;
		public Color Color
		{
			get => _color;
			set { SetProperty(ref _color, value); }
		}


		Color _colorText;
		public Color ColorText
		{
			get => _colorText;
			set { SetProperty(ref _colorText, value); }
		}

        public AirtimePaymentViewModel()
        {
			Color = Color.FromHex("#05C3DE");
            ColorText = Color.FromHex("#FFFFFF");
		}

		/// <summary>
		/// Each read of this property creates a new Command. It swaps the two colours set in the
		/// constructor and then builds the query string, appending "00" to the amount's text:
		/// MobileNumber "555" and Amount 50 give "msisdn=555&amp;amount=5000".
		/// </summary>
		public ICommand BuyCommand => new Command(async () =>
		{
			Color = Color.FromHex("#FFFFFF");
			ColorText = Color.FromHex("#05C3DE");
			string msisdn = "msisdn=" + PaymentModel.MobileNumber + "&";
			string amount = "amount=" + PaymentModel.Amount.ToString() + "00";

			string url = "https://apps.prirodex.example/fascis/public/air/prepaidApp?" + msisdn + amount;
            await NavigationService.NavigateToAsync<WebViewModel1>(url);
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Airtime Payment Command");

        });

		public ICommand BackCommand => new AsyncCommand(GotoTransferData);

		async Task GotoTransferData()
		{
			await NavigationService.InitializeAsync();
		}

		public override async Task InitializeAsync(object navigationData)
        {
			if (navigationData is PaymentModel payment)
			{
				PaymentModel = payment;
			}
        }
    }
}
