/*
 * Backs the airtime transfer success screen. It keeps a PaymentModel when one arrives as
 * navigation data, and BackCommand and MoreCommand both leave by resetting navigation through
 * NavigationService.InitializeAsync.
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
	public class AirtimeTransferSuccessViewMode : BasePrepaidViewModel
	{
		PaymentModel paymentModel;
		public PaymentModel PaymentModel{get => paymentModel; 
			set
			{
				paymentModel = value;
				OnPropertyChanged(nameof(PaymentModel));
			}
		}

		public ICommand BackCommand => new AsyncCommand(NavigateBack);

		public ICommand MoreCommand => new Command(async () =>
		{
			await NavigateBack();
		});


		/// <summary>
		/// Any other navigation data, or none, leaves PaymentModel unchanged.
		/// </summary>
		public override async Task InitializeAsync(object navigationData)
		{
			if (navigationData is PaymentModel payment)
			{
				PaymentModel = payment;
			}
		}

		async Task NavigateBack()
		{
			await NavigationService.InitializeAsync();
		}

	}
}
